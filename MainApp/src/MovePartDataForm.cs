/*
 * Moving parts: the user picks the target project from those in the database.
 */
using System;
using System.Data;
using DataBaseModule;

namespace MainApp
{
    public class MovePartDataForm : ListSelectDlg
    {
        public Database MyDB { private get; set; }
        public string OpenPrjName { private get; set; }
        public string ProjectName { get; private set; }

        public MovePartDataForm()
        {
            Text = "移动构件";
            labelTitle.Text = "移动到工程:";
        }

        protected override void ListSelectDlg_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            new DatabaseControl(MyDB).QueryProject(null, table);
            // The open project is not a target: only the other projects are listed.
            foreach (DataRow row in table.Rows)
                if (row[0].ToString() != OpenPrjName)
                    PrjList.Items.Add(row[0].ToString());
        }

        protected override void Accept(int index)
        {
            ProjectName = PrjList.Items[index].ToString();
        }
    }
}
