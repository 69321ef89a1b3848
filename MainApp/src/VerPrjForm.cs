/*
 * Picks the project to import when an old data file (.ela) holds several projects.
 */
using System.Collections.Generic;
using VersionModule;

namespace MainApp
{
    public class VerPrjForm : ListSelectDlg
    {
        /// <summary>
        /// Replaced by Init. Its order matches the names added to PrjList.
        /// </summary>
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
            // Selecting the first entry means accepting without a click picks the first project.
            // An empty list leaves nothing selected.
            if (PrjList.Items.Count > 0)
                PrjList.SelectedIndex = 0;
        }

        protected override void Accept(int index)
        {
            // index is a PrjList position. Because Init added names in list order, the same index
            // picks the matching project.
            PrjInfo = Projects[index];
        }
    }
}
