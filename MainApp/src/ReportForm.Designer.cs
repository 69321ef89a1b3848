#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using VersionModule;
using DevExpress.XtraEditors;    

#endregion

namespace MainApp
{
    public partial class ReportForm : Form 
    {
        //不同试验类型显示不同信息
        public void UpdateCustomshow(int index)
        {
            if (index < 0)
                return;

            layoutControlItem5.Text = "签发：";
            layoutControlItem6.Text = "主管：";
            layoutControlItem25.Text = "自定义1：";
            layoutControlItem26.Text = "自定义2：";
            layoutControlItem27.Text = "自定义3：";
            layoutControlItem28.Text = "自定义4：";

            labelControl5.Text = "结构类型:";
            labelControl6.Text = "结构部位:";

            switch (index)
            {
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土抗渗试验报告:
                    layoutControlItem5.Text = "分析：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土抗压报告:
                    layoutControlItem6.Text = "编制：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土立方体复压报告:
                    layoutControlItem6.Text = "编制：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接代换原始记录:
                    layoutControlItem25.Text = "原始记录编号：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.砂浆抗压试验报告:
                    layoutControlItem5.Text = "校核：";
                    layoutControlItem6.Text = "测试：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.砂浆抗压原始记录:
                    layoutControlItem25.Text = "试验编号：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.有粘结预应力钢绞线锚具效率系数静载试验原始记录:
                    layoutControlItem5.Text = "负责：";
                    layoutControlItem6.Text = "试验：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.筋焊接试验报告:
                    layoutControlItem6.Text = "编制：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接外观质量测量记录:
                    layoutControlItem25.Text = "评定方式：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接人工拉断原始记录:
                    layoutControlItem25.Text = "任务编号：";
                    layoutControlItem26.Text = "评定方式：";
                    layoutControlItem27.Text = "账号：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢结构螺栓球节点承载力检测原始记录:
                    layoutControlItem5.Text = "校核：";
                    layoutControlItem6.Text = "检验：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋钢结构螺栓球节点承载力检测报告:
                    layoutControlItem5.Text = "校核：";
                    layoutControlItem6.Text = "检验：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢结构螺栓球节点承载力检测数据汇总表:
                    layoutControlItem5.Text = "校核：";
                    layoutControlItem25.Text = "建筑面积：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.后锚固承载力非破坏试验报告:
                    layoutControlItem6.Text = "编制：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.贯入检验报告:
                    layoutControlItem25.Text = "见证证号：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土芯样劈裂强度原始记录:
                    layoutControlItem25.Text = "工程试验编号：";
                    layoutControlItem6.Text = "编制：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接外观质量测量报告:
                    layoutControlItem25.Text = "任务编号：";
                    layoutControlItem26.Text = "评定方式：";
                    layoutControlItem27.Text = "账号：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.后锚固承载力破坏性抗拔试验:
                    layoutControlItem25.Text = "试验编号：";
                    layoutControlItem6.Text = "校核：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.砂浆稠度仪校核原始记录:
                    layoutControlItem25.Text = "证号：";
                    layoutControlItem26.Text = "检定机构：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.砂浆分层度仪校核原始记录:
                    layoutControlItem25.Text = "原始记录编号：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.预应力张拉伸长量计算表:
                    labelControl5.Text = "构件名称:";
                    labelControl6.Text = "检测编号:";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土芯样劈裂强度:
                    layoutControlItem25.Text = "修正方式：";
                    layoutControlItem26.Text = "修正量：";
                    layoutControlItem27.Text = "检验编号：";
                    layoutControlItem28.Text = "计算日期：";
                    layoutControlItem6.Text = "计算：";
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土抗掺量试验报告:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土抗渗试验原始记录表:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土抗压原始记录:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土立方体复压原始记录:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接外观质量测量原始记录:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.砂浆抗压试验报告记录:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接拉伸试验报告:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接拉伸试验原始记录:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢结构螺栓球节点承载力检测委托书:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.后锚固承载力非破坏试验原始记录:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土芯样劈裂抗拉强度试验报告:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.混凝土芯样劈裂抗拉强度试验原始记录表:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.钢筋焊接外观质量测量原始记录1:
                    break;
                case (int)DataProcessControler.ReportTemplateFileStringIndex.后锚固承载力破坏性抗拔试验报告:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
