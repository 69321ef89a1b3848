/*
 * Enters three carbonation depths for every test area of a part: one row per area with its three
 * depths (0 to the maximum carbonation depth in mm; an empty cell is a depth not measured). OK
 * checks each depth against that range and writes the depths into the part's areas.
 */
using System;
using System.Windows.Forms;
using DataModule;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class CarbForm : DevExpress.XtraEditors.XtraForm
    {
        private CPartData Part;
        private double MaxCarb;

        public CarbForm(CPartData part, double maxCarb)
        {
            InitializeComponent();
            Part = part;
            MaxCarb = maxCarb;
            labelTip.Text = string.Format("碳化深度范围: 0 - {0:N1} mm", maxCarb);
            for (int i = 0; i < part.AreaCount; i++)
            {
                CAreaData area = part.GetArea(i);
                object[] values = new object[4];
                values[0] = i + 1;
                for (int j = 0; j < 3; j++)
                    values[j + 1] = area.GetCarbDataAt(j) < 0 ? "" : area.GetCarbDataAt(j).ToString("N1");
                carbGrid.Rows.Add(values);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            carbGrid.EndEdit();
            double[,] carbs = new double[Part.AreaCount, 3];
            for (int i = 0; i < Part.AreaCount; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    string text = Convert.ToString(carbGrid.Rows[i].Cells[j + 1].Value);
                    double value = -1;
                    if (!string.IsNullOrEmpty(text) && (!double.TryParse(text, out value) || value < 0 || value > MaxCarb))
                    {
                        XtraMessageBox.Show(string.Format("测区{0}的碳化深度超出范围: 0 - {1:N1} mm", i + 1, MaxCarb), "输入碳化深度");
                        return;
                    }
                    carbs[i, j] = value;
                }
            }
            for (int i = 0; i < Part.AreaCount; i++)
            {
                CAreaData area = Part.GetArea(i);
                area.CarbCount = 3;
                area.ClearCarb();
                for (int j = 0; j < 3; j++)
                    area.SetCarbDataAt(j, carbs[i, j]);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
