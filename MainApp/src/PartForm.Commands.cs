/*
 * Drives the member view of the rebound-hammer tool. InitControls shapes the form for the
 * project's specification, and UpdatePartEditors copies the current member (m_curPart) of MyPrj into the
 * editors and then shows its first photo. UpdatePartEditors sets indices into the curve and carbonation lists
 * that InitControls builds, so those lists need to be filled first. Member commands (add, delete,
 * random fill, move, print) act on the indices from GetSelectPartsIndex, change MyPrj, remove
 * saved rows through MyDB when the project is not new, and then refresh the tree, grids and menus.
 * Context-menu handlers jump to the member's batch or report through TabChangeView, and area
 * commands edit m_curPart and recalculate it with ReCalPart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;

using DataProcessModule;
using DeviceModule;
using DataModule;
using System.Drawing.Printing;
using DataBaseModule;
using System.Data.SqlClient;

namespace MainApp
{
    public partial class PartForm : Form
    {
        /// <summary> 
        /// 初始化窗体控件
        /// </summary>
        public void InitControls()
        {
            // With no project loaded nothing is set up, so every control keeps its previous layout
            // and items.
            if (MyPrj == null)
                return;
            CSpecification TheSpec = (CSpecification)MyPrj.GetMySpec();
            int TheCount = TheSpec.GetCurveCount();
            // The curve list is rebuilt from the specification each time, so names left from a
            // previously loaded specification do not remain.
            Modify_Curve.Properties.Items.Clear();           
            for (int i = 0; i < TheCount; i++)
            {
                Modify_Curve.Properties.Items.Add(MyPrj.GetMySpec().GetCurveName(i));
            }
            //默认选择第一条曲线
            Modify_Curve.SelectedIndex = 0;
            // The specification ID decides which of the two calculation choices the user may
            // change: the first two IDs fix the curve and leave the pump choice open, the listed
            // regional IDs fix the pump choice and leave the curve open, and any other ID leaves
            // both editable.
            switch (TheSpec.ID)
            {              
                case "JGJ/T23—2011":
                case "GB50204-2015":
                    Modify_Curve.Enabled = false;
                    Modify_Pump.Enabled = true;
                    break;
                case "DG/TJ08—2020—2007":
                case "DB33/T1049—2008":
                case "DB32/P(JG)002-92":
                case "DB21/T1559—2007":
                case "DBJ50—057—2006":
                case "DBJ14-026-2004":
                case "DB 37/T 2366-2013":
                case "DB34-T5012-2015":
                case "DBJ/T13-71-2015":
                case "DB33/T1049-2016":
                case "SJG28-2016":
                    Modify_Pump.Enabled = false;
                    Modify_Curve.Enabled = true;
                    break;
                default:
                    Modify_Pump.Enabled = true;
                    Modify_Curve.Enabled = true;
                    break;
            }
            // Reading columns FD1..FD16 are shown in order up to the specification's area amount
            // and the rest are hidden; with AreaAmount 10, FD1..FD10 take positions 0..9 and
            // FD11..FD16 are hidden.
            for (int i = 0; i < TheSpec.AreaAmount;i++ )
            {
                string str = String.Format("FD{0}", i + 1);
                gridView1.Columns[str].VisibleIndex = i;
                gridView1.Columns[str].Visible = true;
            }
            //调整序列
            for (int i = TheSpec.AreaAmount;i<16;i++)
            {
                string str = String.Format("FD{0}", i + 1);
                gridView1.Columns[str].Visible = false;
            }

            //碳化深度下拉列表中的值
            double dMaxCarb = TheSpec.MaxCarb;
            // The carbonation list needs two items per millimetre plus two, because item k is
            // labelled 0.5*(k-1); with MaxCarb 6.0 that is 14 items, the last (k=13) reading 6.0.
            int iCountCarb = (int)(dMaxCarb * 2 + 2);

            //用新规范替代原有值
            int iOldValueCount = ComboBoxEdit.Items.Count;
            // The list is grown or trimmed rather than rebuilt, so existing items keep their
            // positions; new items continue the same labelling, e.g. going from 10 to 14 items
            // adds 4.5, 5.0, 5.5 and 6.0.
            if (iOldValueCount < iCountCarb)
            {
                int iAdds = iCountCarb - iOldValueCount;
                for (int i = 0; i < iAdds; i++)
                {
                    ComboBoxEdit.Items.Add(String.Format("{0:N1}", 0.5 * (iOldValueCount + i - 1)));
                }
            }
            else if (iCountCarb < iOldValueCount)
            {
                int iAdds = iOldValueCount - iCountCarb;
                for (int i = 0; i < iAdds; i++)
                {
                    // Removing at index iCountCarb each time drops the items past the new end one
                    // by one, because each removal shifts the next item into that index.
                    ComboBoxEdit.Items.RemoveAt(iCountCarb);
                }
            }
            //carb
            layoutControl4.GetItemByControl(Con_Carb).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            //angle,环境修正
            layoutControl5.GetItemByControl(Modify_Angle).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControl5.GetItemByControl(Modify_Enviment).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // FD18 goes with the angle and environment choices, FD19 with side and surface, and
            // FD20 (with fn8 in the member list) with the carbonation flag; they are placed at
            // positions 17 to 19 after the reading columns.
            gridView1.Columns["FD18"].VisibleIndex = 17;
            gridView1.Columns["FD18"].Visible = true;

            //side,surface
            layoutControl5.GetItemByControl( Modify_Side).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControl5.GetItemByControl(Modify_Surface).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            gridView1.Columns["FD19"].VisibleIndex = 18;
            gridView1.Columns["FD19"].Visible = true;

            //pump
            layoutControl5.GetItemByControl(Modify_Pump).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            gridView1.Columns["FD20"].VisibleIndex = 19;
            gridView1.Columns["FD20"].Visible = true;
            gridView2.Columns["fn8"].Visible = true;

            //spec hide
            if (!TheSpec.IsShowStrengthConclusion)
                layoutControl4.GetItemByControl(Con_Carb).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Angle and environment are shown or hidden together, as are side and surface, each
            // pair with its grid column.
            if (!TheSpec.IsShowAngle)
            {
                layoutControl5.GetItemByControl(Modify_Angle).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControl5.GetItemByControl(Modify_Enviment).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                gridView1.Columns["FD18"].Visible = false;
            }

            if (!TheSpec.IsShowSide)
            {
                layoutControl5.GetItemByControl(Modify_Side).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControl5.GetItemByControl(Modify_Surface).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                gridView1.Columns["FD19"].Visible = false;
            }

            if (!TheSpec.IsShowPump)
            {
                layoutControl5.GetItemByControl(Modify_Pump).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            if (!TheSpec.IsShowCarb)
            {
                gridView1.Columns["FD20"].Visible = false;
                gridView2.Columns["fn8"].Visible = false;
            }

            //在窗体载入时测区列表个数应该和规程支持个数相同
            CAreaData.AreaEffectiveNum = TheSpec.AreaAmount;

            // Index 0 of the tree is the project root node.
            advTree.SelectedIndex = 0;
        }
        /// <summary>
        /// 控件关联数据
        /// </summary>
        public void UpdatePartEditors()
        {
            
            // Without a current member the editors keep whatever they showed before.
            if (m_curPart == null)
                return;
            // IsInit is true for the whole fill below and is cleared only at the very end, after
            // the photo is shown.
            IsInit = true;
            //工程名称
            textEditPartCount.Text = MyPrj.PartCount.ToString();
            // 构件组参数
            Basic_Partname.Text = m_curPart.PartName;
            // A negative age and missing test or pour dates are shown as empty fields rather than
            // as values.
            if (m_curPart.Days < 0)
                Basic_Age.Text = null;
            else
                Basic_Age.Text = m_curPart.Days.ToString();

            if (!m_curPart.TestTime.HasValue)
                Basic_Date.Text = null;
            else
                Basic_Date.DateTime = (DateTime)m_curPart.TestTime;

            if (!m_curPart.PourTime.HasValue)
                Basic_JZ.Text = null;
            else
                Basic_JZ.DateTime = (DateTime)m_curPart.PourTime;
            // The design class is used directly as a list index; a value outside the list selects
            // the first item and clears the result. A result of 0.853 is shown as "85.3%" by the
            // P1 format, and a negative result means there is none.
            int value = (int)m_curPart.DesignClass;
            if (value >= 0 && value <= Basic_Design.Properties.Items.Count - 1)
            {
                Basic_Design.SelectedIndex = value;
                if (m_curPart.DesignClassResult < 0)
                    Con_Desgin.Text = null;
                else
                    Con_Desgin.Text = m_curPart.DesignClassResult.ToString("P1");
            }
            else
            {
                Basic_Design.SelectedIndex = 0;
                Con_Desgin.Text = null;
            }
            // For the GB50204-2015 specification the layout item holding the design result is
            // hidden.
            if (MyPrj.GetMySpec().ID == "GB50204-2015")
                layoutControlItem23.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            else
                layoutControlItem23.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // 检查人员参数
            PerSon_Dector.Text = m_curPart.GetPersons(0);
            // The person slot numbers do not follow the on-screen order (0, 3, 1, 4, 2, 5, 6), so
            // each control has to keep its own slot when fields are moved.
            Person_Test.Text = m_curPart.GetPersons(3);
            Person_Review.Text = m_curPart.GetPersons(1);
            Person_Record.Text = m_curPart.GetPersons(4);
            Person_Audit.Text = m_curPart.GetPersons(2);
            Person_Proof.Text = m_curPart.GetPersons(5);
            Person_Cal.Text = m_curPart.GetPersons(6);

            // 仪器设备参数
            DEV_SN.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_Sn);
            Dev_Cer.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_Cer);
            Dev_Type.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_Type);
            Dev_Sta.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_StandardSn);
            Dev_Fac.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_Fac);
            Dev_Rul.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_EffectiveRule);
            Dev_Val.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_EffectiveDate);
            Dev_Date.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_CalDate);
            Dev_LD1.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_LD);
            Dev_LD2.Text = m_curPart.GetStrings((int)PartDataDef.StringType.DEV_LD2);

            // 编号参数          
            textEditSN.Text = m_curPart.GetStrings((int)PartDataDef.StringType.NUM);
            // 名称部位参数
            memoEditPart.Text = m_curPart.GetStrings((int)PartDataDef.StringType.PART);
            // 检测依据参数
            textEditEvi.Text = m_curPart.GetStrings((int)PartDataDef.StringType.EVIDENCE);
            textEditAdd.Text = m_curPart.GetStrings((int)PartDataDef.StringType.ADDRESS);
            textEditCon.Text = m_curPart.GetStrings((int)PartDataDef.StringType.CONSTRUCTION_UNIT);
            //备注栏
            memoEditMark.Text = m_curPart.GetStrings((int)PartDataDef.StringType.MARK);
            //浇筑方式
            textEditRea.Text= m_curPart.GetStrings((int)PartDataDef.StringType.REA);
            //构件类型
            textEditLeiXing.Text = m_curPart.GetStrings((int)PartDataDef.StringType.LX);
            //建筑物类型
            textEditType.Text = m_curPart.GetStrings((int)PartDataDef.StringType.STRUCT_TYPE);
            //生产厂家
            textEditFac.Text = m_curPart.GetStrings((int)PartDataDef.StringType.PRODUCE_FACTORY);
            // 检测数据            
            if (MyPrj.GetMySpec().ID == "GB50204-2015")
                Con_Carb.Text = "本规程无碳化深度";
            else
                Con_Carb.Text = m_curPart.CarbConclusion;

            // For GB50204-2015 the conclusion is built from the area with the smallest Rm and its
            // index instead of the stored member conclusion.
            if (MyPrj.GetMySpec().ID == "GB50204-2015")
                Con_Part.Text = String.Format("最小Rm={0:##.#}，对应测区编号{1}", m_curPart.MinAreaRm(), m_curPart.MinAreaIndex());
            else
                Con_Part.Text = m_curPart.PartConclusion;

            //修正值
            Modify_Angle.SelectedIndex = (int)(m_curPart.SideState.angle);
            Modify_Side.SelectedIndex = (int)(m_curPart.SideState.side);
            Modify_Enviment.SelectedIndex = (int)(m_curPart.SideState.enviroment);
            Modify_Surface.SelectedIndex = (int)(m_curPart.SideState.surface);
            // In the pump list index 0 means pumped and index 1 means not pumped.
            if (m_curPart.IsPump)
                Modify_Pump.SelectedIndex = 0;
            else
                Modify_Pump.SelectedIndex = 1;

            //回弹测试方式中有泵送，或侧向，水平方向
            ISpecification ispec = MyPrj.GetMySpec();
            // The curve choice defaults to the member's CalMode; the branches below override it
            // for specific specifications.
            Modify_Curve.SelectedIndex = m_curPart.CalMode;
            // For these two specifications the curve index follows the pump flag (1 pumped, 0 not)
            // rather than CalMode, matching the pump list's meaning.
            if (ispec.ID == "JGJ/T23—2011" ||
                ispec.ID == "GB50204-2015")
            {
                if (m_curPart.IsPump)
                    Modify_Curve.SelectedIndex = 1;
                else
                    Modify_Curve.SelectedIndex = 0;
            }
            else if (ispec.ID == "SJG28-2016")
            {
                Modify_Curve.SelectedIndex = m_curPart.CalMode;
                // For SJG28-2016 the side choice is also driven by CalMode, so both lists show the
                // same index.
                Modify_Side.SelectedIndex = m_curPart.CalMode;
            }
            else if (ispec.ID == "DB33/T1049—2008")
            {
                Modify_Curve.SelectedIndex = m_curPart.CalMode;
                // For DB33/T1049—2008 the carbonation list depends on the mode: CalMode 0 extends
                // it to 18 items (adding 6.5 to 8.0, which keeps item k labelled 0.5*(k-1)), any
                // other mode trims it back to 14 items, ending at 6.0.
                if (m_curPart.CalMode == 0)
                {
                    if (ComboBoxEdit.Items.Count < 18)
                    {
                        ComboBoxEdit.Items.Add("6.5");
                        ComboBoxEdit.Items.Add("7.0");
                        ComboBoxEdit.Items.Add("7.5");
                        ComboBoxEdit.Items.Add("8.0");
                    }

                }
                else
                {
                    if (ComboBoxEdit.Items.Count > 14)
                    {
                        int iAdds = ComboBoxEdit.Items.Count - 14;
                        for (int i = 0; i < iAdds; i++)
                        {
                            ComboBoxEdit.Items.RemoveAt(14);
                        }
                    }

                }
            }

            // Mode 0 hides the comparison correction entirely; modes 1 and 2 show the same check
            // box with different captions. Any other mode leaves the two controls as the previous
            // member left them.
            switch (ispec.StengthModifyMode)
            {
                case 0://固定变量和除系数
                    layoutControl4.GetItemByControl(CheckModify).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControl4.GetItemByControl(ModifyVal).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    break;

                case 1://修正变量和固定＋
                    layoutControl4.GetItemByControl(CheckModify).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    CheckModify.Text = "比对修正系数:";
                    // XinModify equal to CPartData.NullModify means no comparison correction is
                    // set, so the box is unchecked and the value field hidden and cleared.
                    if(m_curPart.XinModify!= CPartData.NullModify)
                    {
                        CheckModify.Checked = true;
                        layoutControl4.GetItemByControl(ModifyVal).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        ModifyVal.Text = m_curPart.XinModify.ToString();
                    }
                    else
                    {
                        CheckModify.Checked = false;
                        layoutControl4.GetItemByControl(ModifyVal).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        ModifyVal.Text = null;
                    }
                    break;

                case 2://修正增量和固定＋
                    layoutControl4.GetItemByControl(CheckModify).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    CheckModify.Text = " 比对修正量:";
                    if (m_curPart.XinModify != CPartData.NullModify)
                    {
                        CheckModify.Checked = true;
                        layoutControl4.GetItemByControl(ModifyVal).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        ModifyVal.Text = m_curPart.XinModify.ToString();
                    }
                    else
                    {
                        CheckModify.Checked = false;
                        layoutControl4.GetItemByControl(ModifyVal).Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        ModifyVal.Text = null;
                    }
                     break;
            }
            // The photo view always restarts at the member's first photo when the member is shown.
            showPartPic(0);

            IsInit = false;
        }
        /// <summary>
        /// Shows the photo at the given index as a thumbnail and sets the navigation buttons. With
        /// no photos the photo drop-down is disabled and nothing else changes. A negative index
        /// disables Last, and an index at or past the count disables Next; both then return without
        /// changing the picture. Index 0 disables Last and shows the first photo. At the last valid
        /// index Next stays enabled, and only a further step past the end disables it.
        /// </summary>
        private void showPartPic(int index)
        {
            if (m_curPart.getPartPhotoCount()==0)
            {
                dropDownButton_Pic.Enabled = false;
                return;
            }
            else
            {
                dropDownButton_Pic.Enabled = true;
                Button_Last.Enabled = true;
                Button_Next.Enabled = true;
                if (index ==0)
                {//第一张
                    Button_Last.Enabled = false;
                }
                else if (index<0)
                {
                    Button_Last.Enabled = false;
                    return;
                }
                else if(index>=m_curPart.getPartPhotoCount())
                {//最后
                    Button_Next.Enabled = false;
                    return;
                }

                // Stored photo entries are file names relative to the picture folder, which ends
                // with a separator so they can be appended directly.
                string openPath = getPartPicPathString()+ m_curPart.getPartPhoto(index);

                // A missing file clears the picture box instead of failing.
                if(File.Exists(openPath))
                {
                    // The file image is disposed as soon as the thumbnail is made, so the file is
                    // not held open; the thumbnail is its own bitmap scaled to the box size
                    // without keeping the aspect ratio, and the abort delegate is only there
                    // because the method signature requires it.
                    using (Image img = Image .FromFile (openPath))
                    {
                        partPicture.Image = img.GetThumbnailImage(partPicture.Width, partPicture.Height,
            new Image.GetThumbnailImageAbort(() => true), IntPtr.Zero);
                    }
                }
                else
                    partPicture.Image = null;
            }
        }
        /// <summary>
        /// Returns the folder holding member photos, built from the application's start-up folder
        /// and ending with a backslash; both showPartPic and DelParts build file paths by appending
        /// a photo name to it.
        /// </summary>
        private string getPartPicPathString()
        {
            DatabaseControl db = new DatabaseControl(MyDB);
            string code = null;
            string picPath = Application.StartupPath + "\\Picture\\";
            if (!String.IsNullOrEmpty(code))
                picPath= "\\" + code + "\\Picture\\";

            return picPath;
        }
        
        /// <summary>
        /// Both buttons step from the member's PartPhotoIndex by one, and showPartPic handles steps
        /// that leave the valid range.
        /// </summary>
        private void Button_Last_Click(object sender, EventArgs e)
        {
            showPartPic(m_curPart.PartPhotoIndex - 1);
        }

        private void Button_Next_Click(object sender, EventArgs e)
        {
            showPartPic(m_curPart.PartPhotoIndex + 1);
        }

        
        /// <summary>
        /// 添加构件
        /// </summary>
        public void AddParts()
        {   
            // UpdateTree is attached before the modal dialog opens, so whenever the dialog raises
            // UpdatePartFrom the tree is refreshed while it is still open.
            AddPartDlg addpart = new AddPartDlg(MyPrj);
            //委托
            addpart.UpdatePartFrom += new AddPartDlg.UpdateForm(UpdateTree);
            //测区定义
            addpart.ShowDialog();
        }

        /// <summary>
        /// 删除构件
        /// </summary>
        public void DelParts()
        {
            
            // Nothing happens without a project or members, and nothing is deleted unless the user
            // confirms.
            if (MyPrj == null || MyPrj.PartCount < 1)
                return;
            DialogResult th = XtraMessageBox.Show("请确认是否删除构件？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (th == DialogResult.Yes)
            {
                //选择的构件数量
                List<int> selParts = GetSelectPartsIndex();
                if (selParts.Count > 0)
                {
                    foreach (int index in selParts)
                    {
                        // A member referenced by a batch or a report stops the whole loop with a
                        // warning; members earlier in the selection are already deleted at that
                        // point, and the grid refresh after the loop still runs.
                        string Id = MyPrj.GetPartAt(index).PartID;
                        if (!String.IsNullOrEmpty(MyPrj.GetPartAt(index).BatchID))
                        {
                            XtraMessageBox.Show("该构件被某一批量引用，请先在批量中剔除该构件", "删除构件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        else if (!String.IsNullOrEmpty(MyPrj.GetPartAt(index).ReportID))
                        {
                            XtraMessageBox.Show("该构件被某一报告引用，请先在报告中剔除该构件", "删除构件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        
                        // Saved rows in the database are only removed for a project that was
                        // already stored; the ID is recorded in the project's deleted list in both
                        // cases.
                        if (!MyPrj.IsNewPrj)
                        {
                            MyDB.DelAreaRecord(MyPrj, Id);
                        }
                        MyPrj.addBeDeletePartId(Id);
                        //记录已删除的构件                       
                        
                        DataModule.CPartData part = MyPrj.GetPartAt(index);
                        // Photo files are deleted while the member still exists, because its photo
                        // names cannot be read once DelPart has removed it.
                        if(part.getPartPhotoCount()>0)
                        {
                            //必须先删除图片，否则idex就找不到了                            
                            for(int i=0;i<part.getPartPhotoCount();i++)
                            {
                                string picpath =getPartPicPathString()+ part.getPartPhoto(i);
                                File.Delete(picpath);
                            }
                        }
                        MyPrj.DelPart(index);
                        // Child node i of the root corresponds to member i, so the tree node is
                        // removed at the same index as the member.
                        advTree.Nodes[0].Nodes.RemoveAt(index);
                        // The root caption shows the remaining member count, and the spin editor's
                        // range is kept at 1..PartCount, or 0..0 once no members are left.
                        if (advTree.Nodes[0].Nodes.Count > 0)
                        {
                            advTree.Nodes[0].Text = String.Format("检测数据({0}个构件)", MyPrj.PartCount);
                            spinEdit.Properties.MinValue = 1;
                            spinEdit.Properties.MaxValue = MyPrj.PartCount;
                        }
                        else
                        {
                            advTree.Nodes[0].Text = "检测数据";
                            advTree.Nodes[0].Expanded = false;
                            spinEdit.Properties.MinValue = 0;
                            spinEdit.Properties.MaxValue = 0;
                        }
                    }
                    UpdatePartListGrid();
                }
                if (MyPrj.PartCount < 1)
                {
                    // With no members left the member menu is switched off through updateMenu.
                    updateMenu(0,false);
                }
            }

        }
        /// <summary>
        /// 填充构件
        /// </summary>
        public void FillParts()
        {
            // Fills every area of each selected member with random readings between the dialog's
            // bounds, recalculates the member and, if it belongs to a batch, that batch.
            FillPartDlg dlg = new FillPartDlg();
            if (DialogResult.OK == dlg.ShowDialog())
            {
                Random rd = new Random();
                int valueup = dlg.ValueUp;
                int valuedown = dlg.ValueDown;
                List<int> selParts = GetSelectPartsIndex();
                //选择填充构件
                if (selParts.Count > 0)
                {
                    foreach (int index in selParts)
                    {
                        CPartData part = MyPrj.GetPartAt(index);
                        for (int i = 0; i < part.AreaCount; i++)
                        {
                            CAreaData area = part.GetArea(i);
                            for (int j = 0; j < 16; j++)
                            {
                                // Random.Next excludes its upper bound, so ValueUp 30 and
                                // ValueDown 40 give readings 30 to 39; ValueUp must not exceed
                                // ValueDown or Random.Next throws.
                                area.SetRebondDataAt(j, rd.Next(valueup, valuedown));
                            }
                        }
                        // The batch is recalculated after the member so that it uses the member's
                        // new results.
                        MyPrj.CalParts(index, true);
                        if (!String.IsNullOrEmpty(part.BatchID))
                        {
                            //修改：回弹值修改重新计算批量
                            string batchID = part.BatchID;
                            MyPrj.CalBatch(batchID); 
                        }
                    }
                    // The member list, the editors and the area grid are all refreshed after every
                    // selected member has been filled.
                    UpdatePartListGrid();
                    UpdatePartEditors();
                    UpdateGridControl();
                }
            }
        }

        #region 对话框中的工具菜单

        /// <summary>
        /// 引用该批量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBatchIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Tree index 0 is the project root and -1 means no selection; in both cases the member
            // comes from the focused row of the member list. Otherwise the root is skipped, so
            // tree index 3 means member 2.
            int index = advTree.SelectedIndex;
            if (index <= 0)
            {
                index = gridView2.FocusedRowHandle;
            }
            else
            {
                index--;
            }
            string batchid = MyPrj.GetPartAt(index).BatchID;
            int i = MyPrj.GetBatchIndex(batchid);
            // Tab 1 is used for batches; the batch's position in the project selects the entry to
            // show.
            TabChangeView(1,i);  
        }
 
        /// <summary>
        /// 引用该报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barReportIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int index = advTree.SelectedIndex;
            if (index <= 0)
            {
                index = gridView2.FocusedRowHandle;
            }
            else
            {
                index--;
            }
            string reportid = MyPrj.GetPartAt(index).ReportID;
            int i=MyPrj.GetReportIndex(reportid);
            // Tab 2 is used for reports, opened at the report's position in the project.
            TabChangeView(2,i);
            
        }

        /// <summary>
        /// 添加构件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barAddPartIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddParts();
        }

        /// <summary>
        /// 删除构件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barDelPartIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DelParts();
        }

        /// <summary>
        /// 模拟计算构件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barPartFillIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Random filling only runs after the user accepts the warning that such data is for
            // simulation only.
            if (XtraMessageBox.Show("使用该功能生成的数据只能用于模拟试验，不得用于打印记录！",
            "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {

                if (MyPrj == null)
                    return;
                FillParts();
            }
        }

        /// <summary>
        /// 打印构件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barPrintIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Printing does nothing without members and only reports the absence of a printer when
            // none is installed.
            if (MyPrj == null || MyPrj.PartCount < 1)
                return;

            //是否有打印机
            if (PrinterSettings.InstalledPrinters.Count <= 0)
                MessageBox.Show("没找到打印机");
            else
            {
                List<int> selParts = GetSelectPartsIndex();
                if (selParts.Count > 0)
                {
                    // All print flags are cleared first so that only the chosen members are
                    // flagged; with nothing chosen the existing flags are left as they were.
                    MyPrj.SetPartsSel(false);
                    foreach (int index in selParts)
                    {
                        MyPrj.GetPartAt(index).IsSelPrint = true;
                    }
                }
                // Tab 3 is the print view, opened at entry 1.
                TabChangeView(3,1);                
            }            
        }

        /// <summary>
        /// 添加一个测区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barAddAreaItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("使用该功能生成的数据只能用于模拟试验，不得用于打印记录！",
            "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // A new empty area is appended to the current member, and ReCalPart(false, 2)
                // recalculates and refreshes the member.
                CAreaData theArea = new CAreaData();
                m_curPart.AddArea(theArea);
                ReCalPart(false, 2);
            }
        }

        /// <summary>
        /// 删除当前测区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barDelAreaItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("删除测区数据后只能用于模拟试验，不得用于打印记录！",
            "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // A member always keeps at least one area, so deleting its last area is refused.
                if (m_curPart.AreaCount <= 1)
                {
                    XtraMessageBox.Show("构件至少得保留一个测区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (DialogResult.No == XtraMessageBox.Show("请确认是否删除该测区?", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    return;
                // The focused row of the area grid is taken as the area index, both for the member
                // and for the database row of a stored project.
                int i = gridView1.FocusedRowHandle;
                m_curPart.DelArea(i);
                if (!MyPrj.IsNewPrj)
                    MyDB.DelAreaRecord(MyPrj, m_curPart.PartID, i);
                ReCalPart(false, 2);
            }
        }

        /// <summary>
        /// 随机生成一个测区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barRadomAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("使用该功能生成的数据只能用于模拟试验，不得用于打印记录！",
            "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                FillAreaDlg fillarea = new FillAreaDlg();
                // The dialog returns its readings through UpdateCurPart, which adds them as a new
                // area via AddArea.
                fillarea.UpdateCurPart += new FillAreaDlg.UpdatePart(AddArea);
                fillarea.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the first 16 values into a new area's readings, appends it to the current member
        /// and recalculates; the array needs at least 16 values.
        /// </summary>
        public void AddArea(int[] datas)
        {
            CAreaData area = new CAreaData();
            for (int i = 0; i < 16; i++)
            {
                area.SetRebondDataAt(i, datas[i]);
            }
            m_curPart.AddArea(area);
            ReCalPart(false,2);
        }

        /// <summary>
        /// 底部按钮菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelBottom_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu only opens on a right-click when a project and a current member
            // exist.
            if (MyPrj == null || m_curPart == null)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // When the tree node named Project is selected no member is in focus, so the
                // bottom panel shows no menu.
                if(advTree.SelectedNode.Name=="Project")
                {//如多指定工程,没有右键单元格的快捷菜单
                    return;
                }

                showPopupMenu1();                
            }
        }

        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (MyPrj == null || m_curPart == null)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                showPopupMenu1();
            }
        }


        /// <summary>
        /// 移动到指定工程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barMoveToOtherProject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The member is copied first; only if movepart returns OK does DelParts remove the
            // parts returned by GetSelectPartsIndex from this project, after its own confirmation.
            // Any exception is shown to the user as a message.
            try
            {
                DialogResult result = movepart(m_curPart);
                if (result == DialogResult.OK)
                {
                    DelParts();
                }
            }
            catch (Exception ex1)
            {
                XtraMessageBox.Show(ex1.Message);
            }
                       
        }

        /// <summary>
        /// Enables the menu items from the current member's links: batch and report jumps need the
        /// matching ID, and moving is only offered when the member has neither, the same links that
        /// make DelParts refuse to delete it.
        /// </summary>
        private void showPopupMenu1()
        {
            if (String.IsNullOrEmpty(m_curPart.BatchID))
                barBatchIndex.Enabled = false;
            else 
                barBatchIndex.Enabled =true;
            if (String.IsNullOrEmpty(m_curPart.ReportID))
                barReportIndex.Enabled = false;
            else 
                barReportIndex.Enabled =true;
            if(String.IsNullOrEmpty(m_curPart.ReportID)&&String.IsNullOrEmpty(m_curPart.BatchID))
                barMoveToOtherProject.Enabled = true;
            else
                barMoveToOtherProject.Enabled = false;
            // The menu opens at the current cursor position on screen.
            popupMenu1.ShowPopup(Control.MousePosition);
        }
        #endregion
    }
}
