/*
 * Adds a test area of random readings: it takes FillPartDlg's lower and upper rebound limits and,
 * on OK, hands 16 random readings within them to UpdateCurPart.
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
