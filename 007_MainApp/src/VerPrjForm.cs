/*
 * 旧版数据文件（.ela）含有多个工程时，选择要导入的一个。
 */
using System.Collections.Generic;
using VersionModule;

namespace MainApp
{
    public class VerPrjForm : ListSelectDlg
    {
        private List<STRUCTPROJECT> Projects = new List<STRUCTPROJECT>();

        public STRUCTPROJECT PrjInfo { get; private set; }

        public VerPrjForm(string prjName)
        {
            Text = "选择工程";
            labelTitle.Text = "文件：" + prjName;
        }

        public void Init(List<STRUCTPROJECT> projects)
        {
            Projects = projects;
            PrjList.Items.Clear();
            foreach (STRUCTPROJECT prj in projects)
                PrjList.Items.Add(prj.Prj_Name);
            if (PrjList.Items.Count > 0)
                PrjList.SelectedIndex = 0;
        }

        protected override void Accept(int index)
        {
            PrjInfo = Projects[index];
        }
    }
}
