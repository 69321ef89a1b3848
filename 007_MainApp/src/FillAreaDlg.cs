/*
 * 随机添加测区：沿用 FillPartDlg 的回弹值上下限输入，确定后生成 16 个该范围内的随机回弹值交给 UpdateCurPart。
 */
using System;
using System.Windows.Forms;

namespace MainApp
{
    public class FillAreaDlg : FillPartDlg
    {
        public delegate void UpdatePart(int[] datas);
        public UpdatePart UpdateCurPart;

        public FillAreaDlg()
        {
            Text = "随机添加测区";
            FormClosed += FillAreaDlg_FormClosed;
        }

        private void FillAreaDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK || UpdateCurPart == null)
                return;
            Random rd = new Random();
            int[] datas = new int[16];
            for (int i = 0; i < datas.Length; i++)
                datas[i] = rd.Next(ValueUp, ValueDown);
            UpdateCurPart(datas);
        }
    }
}
