/*
 * Builds the member-list and layout behaviour of the part form from grid views, the current part
 * and the project specification. Export walks gridView2's visible columns and rows and writes them
 * as tab-separated text with a header. The carbonation handlers change areas of m_curPart, either
 * by copying the focused area's readings forward or through CarbForm, and then call
 * ReCalPart(true, 2) to refresh. UpdateParFormtshow first restores one default layout and then
 * applies changes for the chosen template index, so each call starts from the same base.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DataModule;
using DataProcessModule;
using System.Management;

namespace MainApp
{
    public partial class PartForm : Form
    {
        #region MyMethod
        //--------------------------------------Export Data-->1.0
        private void FileExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			// The save dialog can change the process working directory, so it is captured here and
			// set back at the end.
			string curpath = System.IO.Directory.GetCurrentDirectory();
			SaveFileDialog saveFileView = new SaveFileDialog();
            saveFileView.Filter = "Excel文件|*.xls";
            saveFileView.RestoreDirectory = true;
            saveFileView.FileName = MyPrj.PrjName;

            if (DialogResult.OK == saveFileView.ShowDialog())
            {
                // FileMode.Create truncates an existing file, so the export always replaces the
                // file's whole content.
                System.IO.FileStream fs = System.IO.File.Open(saveFileView.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                // The output is plain text with tabs, not a binary workbook; the .xls name and
                // GB2312 encoding let a spreadsheet program open it with the Chinese captions
                // intact.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));
                string strtest = "工程名称\t" + MyPrj.PrjName + "\n";
                sw.Write(strtest);
                // The two lines above are followed by a blank line, which separates the project
                // summary from the table.
                strtest = "构件总数\t" + MyPrj.PartCount.ToString() + "\n\n";
                sw.Write(strtest);
				strtest = "";

                // Only visible columns are written, and in their displayed order, so the export
                // matches whatever layout UpdateParFormtshow last applied.
                for (int i = 0; i < gridView2.VisibleColumns.Count; i++)
                {
                    strtest = strtest + gridView2.GetVisibleColumn(i).GetTextCaption() + "\t";
                }
                strtest += "\n";
                sw.Write(strtest);
                strtest = "";
                // Each row becomes one line whose cell values are joined in the same column order
                // as the captions, with a trailing tab; a null cell concatenates as empty text.
                // For example, 2 visible columns and 3 rows give one caption line and 3 data lines
                // after the header block.
                for (int i = 0; i < gridView2.RowCount; i++)
                {
                    for (int j = 0; j < gridView2.VisibleColumns.Count; j++)
                    {
                        strtest = strtest + gridView2.GetRowCellValue(i, gridView2.GetVisibleColumn(j)) + "\t";
                    }
                    strtest += "\n";
                    sw.Write(strtest);
                    strtest = "";
                }
                sw.Close();
            }
			System.IO.Directory.SetCurrentDirectory(curpath);
        }
        #endregion

        #region MyImageCopy
        private void barButton_CopyCar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The focused row handle is used directly as the area index, so grid rows are taken to
            // match the part's areas in order.
            int focusIndex = gridView1.FocusedRowHandle;
            if (m_curPart == null || focusIndex < 0)
                return;
            CAreaData temrA = m_curPart.GetArea(focusIndex);
            // Copying starts at the area after the focused one; the focused area and the ones
            // before it are left unchanged.
            focusIndex++;
            // If the focused area has carbonation input, its readings are copied forward to every
            // later area; otherwise every later area has its carbonation cleared. For example,
            // with 5 areas and row 2 focused, areas 3 and 4 are changed.
            if (temrA.IsInputCarb)
            {
                ISpecification spc = MyPrj.GetMySpec();
                while (focusIndex < m_curPart.AreaCount)
                {
                    CAreaData tempA1 = m_curPart.GetArea(focusIndex);
					// Clearing first removes earlier readings before the new average, count and
					// values are written.
					tempA1.ClearCarb();
                    tempA1.CarbAveVal = temrA.CarbAveVal;
                    // The reading count comes from the project specification, not from the source
                    // area, and the loop copies that many readings by position.
                    tempA1.CarbCount = spc.CarbCount;
                    for (int i = 0; i < tempA1.CarbCount; i++)
                    {
                        tempA1.SetCarbDataAt(i, temrA.GetCarbDataAt(i));
                    }
                    focusIndex++;
                }
            }
            else
            {
                while (focusIndex < m_curPart.AreaCount)
                {
                    CAreaData tempA1 = m_curPart.GetArea(focusIndex);
                    tempA1.ClearCarb();
                    focusIndex++;
                }
            }
            // Runs in both branches, so the part is recalculated after any copy or clear.
            ReCalPart(true, 2);
        }

        private void barButton_threeCarb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Does nothing when no part is loaded.
            if (m_curPart == null)
                return;
            CSpecification specification = (CSpecification)MyPrj.GetMySpec();
            // The specification's limit is the default; a curve table for the part's calculation
            // mode, when one exists, replaces it with its own maximum.
            double MaxCarb = specification.MaxCarb;
            CCurveTable cT = specification.GetCurveTable(m_curPart.CalMode);
            if (cT != null)
                MaxCarb = cT.MaxCarbVal;

            CarbForm cfrom = new CarbForm(m_curPart,MaxCarb);
            // The part is recalculated only when the dialog is confirmed; cancelling leaves the
            // results as they were.
            if (cfrom.ShowDialog() == DialogResult.OK)
            {
                ReCalPart(true, 2);
            }
            cfrom.Dispose();
        }

        private void barButtonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies the member list grid's contents to the clipboard in the grid view's own
            // format.
            gridView2.CopyToClipboard();
        }

        #endregion

        public void UpdateParFormtshow(int index)
        {
            // A negative index is ignored and keeps the current layout and _partPrintIndex.
            if (index < 0)
                return;
            _partPrintIndex = index;
            // Every call first resets fn1 to fn11 to visible at positions 1 to 11, so a template's
            // reordering and hiding never carry over into the next call.
            gridView2.Columns["fn1"].VisibleIndex = 1;

            gridView2.Columns["fn1"].Visible = true;
            gridView2.Columns["fn2"].VisibleIndex = 2;
            gridView2.Columns["fn2"].Visible = true;
            gridView2.Columns["fn3"].VisibleIndex = 3;
            gridView2.Columns["fn3"].Visible = true;
            gridView2.Columns["fn4"].VisibleIndex = 4;
            gridView2.Columns["fn4"].Visible = true;
            gridView2.Columns["fn5"].VisibleIndex = 5;
            gridView2.Columns["fn5"].Visible = true;
            gridView2.Columns["fn6"].VisibleIndex = 6;
            gridView2.Columns["fn6"].Visible = true;
            gridView2.Columns["fn7"].VisibleIndex = 7;
            gridView2.Columns["fn7"].Visible = true;
            gridView2.Columns["fn8"].VisibleIndex = 8;
            gridView2.Columns["fn8"].Visible = true;
            gridView2.Columns["fn9"].VisibleIndex = 9;
            gridView2.Columns["fn9"].Visible = true;
            gridView2.Columns["fn10"].VisibleIndex = 10;
            gridView2.Columns["fn10"].Visible = true;
            gridView2.Columns["fn11"].VisibleIndex = 11;
            gridView2.Columns["fn11"].Visible = true;


            // Default sizes: the grid takes four fifths of the bottom panel's width, and the top
            // panel is 186 high with both group boxes hidden.
            gridPartList.Width = panelBottom.Width * 4 / 5;
            gridPartList.Height = advTree.Height - 74;

            panelTop.Size = new Size(panelTop.Size.Width, 186);
            groupControldev.Visible = false;
            groupControlper.Visible = false;

            // By default the person fields live in the popupPer popup and the device fields in
            // popupMac at fixed coordinates; template 29 moves some of them back onto the form.
            labelControl43.Parent = popupPer;
            PerSon_Dector.Parent = popupPer;
            labelControl41.Parent = popupPer;
            Person_Review.Parent = popupPer;

            labelControl43.Location = new Point(8, 11);
            labelControl41.Location = new Point(8, 35);
            labelControl37.Location = new Point(8, 81);
            labelControl38.Location = new Point(108, 58);

            PerSon_Dector.Location = new Point(37, 5);
            Person_Review.Location = new Point(37, 28);
            Person_Cal.Location = new Point(37, 78);
            Person_Proof.Location = new Point(140, 52);

            labelControl14.Parent = popupMac;
            DEV_SN.Parent = popupMac;
            labelControl12.Parent = popupMac;
            Dev_Type.Parent = popupMac;
            labelControl15.Parent = popupMac;
            Dev_LD1.Parent = popupMac;


            labelControl14.Location = new Point(3, 13);
            DEV_SN.Location = new Point(74, 11);
            labelControl12.Location = new Point(3, 40);
            Dev_Type.Location = new Point(73, 38);
            labelControl15.Location = new Point(3, 120);
            Dev_LD1.Location = new Point(73, 119);
			Dev_LD1.Size = new Size(90, 21);

            labelControl16.Location = new Point(179, 96);
            Dev_Date.Location = new Point(237, 92);
            labelControl17.Location = new Point(179, 123);
            Dev_LD2.Location = new Point(237, 120);

            labelControl21.Visible = true;
            labelControl23.Location = new Point(4,109);
            labelControl22.Location = new Point(4,59);
            memoEditMark.Location = new Point(60,88);
            memoEditPart.Location = new Point(60,59);
            textEditCon.Parent = popupMore;
            textEditCon.Location = new Point(60, 32);

            // Label texts are reset here as well, because the cases below only overwrite the
            // labels they need.
            labelControl39.Text = "审核:";
            labelControl5.Text = "碳化测尺:";
            labelControl22.Text = "结构部位:";
            labelControl21.Text = "建设单位:";
            labelControl42.Text = "试验:";
            labelControl40.Text = "记录:";


            // Recent link 6 of the popup menu is hidden for every template except 29.
            popupMenu1.ItemLinks.GetRecentLink(6).Visible = false;

            switch (index)
            {
                // Template 29 moves four columns forward, hides four others, makes the grid 315
                // narrower and shows both group boxes in a top panel raised to 274.
                case 29:
                    {
                        // The assignments run in order, so each later position is counted after
                        // the earlier moves.
                        gridView2.Columns["fn6"].VisibleIndex = 3;
                        gridView2.Columns["fn10"].VisibleIndex = 4;
                        gridView2.Columns["fn8"].VisibleIndex = 5;
                        gridView2.Columns["fn4"].VisibleIndex = 6;

                        gridView2.Columns["fn3"].Visible = false;
                        gridView2.Columns["fn5"].Visible = false;
                        gridView2.Columns["fn9"].Visible = false;
                        gridView2.Columns["fn11"].Visible = false;

                        gridPartList.Width = panelBottom.Width * 4 / 5 - 315;
                        gridPartList.Height = advTree.Height - 74;

                        popupMenu1.ItemLinks.GetRecentLink(6).Visible = true;
						panelTop.Size = new Size(panelTop.Size.Width, 274);
                        groupControldev.Visible = true;
                        groupControlper.Visible = true;

                        // These copies must come before the source controls are moved below, so
                        // the proof and calculation fields take over the popup slots the detector
                        // and reviewer fields leave behind.
                        labelControl38.Location = labelControl43.Location;
                        Person_Proof.Location = PerSon_Dector.Location;
                        labelControl37.Location = labelControl41.Location;
                        Person_Cal.Location = Person_Review.Location;

                        int y = 30;

                        labelControl43.Parent = groupControlper;
                        PerSon_Dector.Parent = groupControlper;

                        // This chain moves each label into the previous one's slot, and it must
                        // run from labelControl23 down to labelControl21 so each one reads its
                        // source before that source moves; labelControl21 is then hidden.
                        labelControl23.Location = labelControl22.Location;
                        labelControl22.Location = labelControl21.Location;
                        labelControl21.Visible = false;
                        memoEditMark.Location = memoEditPart.Location;
                        memoEditPart.Location = textEditCon.Location;
                        textEditCon.Parent = groupControlper;

                        // Controls in the group box sit on one row at y = 30; each label is 2
                        // lower than its field and each field starts 5 past its label's right
                        // edge, so the positions depend on control widths and must be set left to
                        // right.
                        labelControl43.Location = new Point(10,y +2);
                        PerSon_Dector.Location = new Point(labelControl43.Right+5, y);
                        labelControl41.Parent = groupControlper;
                        Person_Review.Parent = groupControlper;
                        labelControl41.Location = new Point(PerSon_Dector.Right + 20, y +2);
                        Person_Review.Location = new Point(labelControl41.Right + 5, y);
                        textEditCon.Location = new Point(labelControl18.Right+5, labelControl18.Top-2);

                        // The date and second device fields take the popup slots freed by the
                        // serial number and type fields before those move into the group box.
                        labelControl16.Location = labelControl14.Location;
                        Dev_Date.Location = DEV_SN.Location;
                        labelControl17.Location = labelControl12.Location;
                        Dev_LD2.Location = Dev_Type.Location;

                        labelControl14.Parent = groupControldev;
                        DEV_SN.Parent = groupControldev;
                        labelControl14.Location = new Point(5, y+2);
                        DEV_SN.Location = new Point(labelControl14.Right + 5, y);
                        labelControl12.Parent = groupControldev;
                        Dev_Type.Parent = groupControldev;
                        labelControl12.Location = new Point(DEV_SN.Right+5, y+2);
                        Dev_Type.Location = new Point(labelControl12.Right +5 , y);

                        labelControl15.Parent = groupControldev;
                        Dev_LD1.Parent = groupControldev;
                        labelControl15.Location = new Point(Dev_Type.Right + 5, y+2);
                        Dev_LD1.Location = new Point(labelControl15.Right+5, y);
                        // Dev_LD1 is narrowed from the default 90 to 70 so it fits on the group
                        // box row.
                        Dev_LD1.Size = new Size(70, 21);
                    }
                    break;
                // The remaining templates change only label texts on top of the default layout.
                case 13:
                    {
                        labelControl39.Text = "负责:";
                    }
                    break;
                case 24:
                    {
                        labelControl39.Text = "负责:";
                    }
                    break;
                case 27:
                    {
                        labelControl5.Text = "传感器编号:";
                    }
                    break;
                case 14:
                    {
                        labelControl22.Text = "结构物名称:"; 
                    }
                    break;
                case 15:
                    {
                        labelControl22.Text = "桥名或桩号:";
                    }
                    break;
                case 18:
                    {
                        labelControl21.Text = "实验室:";	
                        labelControl22.Text = "工程部位:";
                    }
                    break;
                case 19:
                    {
                        labelControl42.Text = "检测2";
                        labelControl40.Text = "检测3";
                    }
                    break; 
                
                case 20:
                    {
                        labelControl21.Text = "检验编号"; 
                    }
                    break; 
            }






        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on the explicit dispose path, never
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
