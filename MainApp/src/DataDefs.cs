/*
 * Index names used by the data-processing forms: account rights, the free-text and person slots of
 * a part, the report template captions, and the error diary.
 */
using Fenvavo.Utils;

namespace MainApp
{
    /// <summary>
    /// 账户操作权限，Account.GetOperation 的序号。0 历史统计、1 账户管理、2 数据备份、3 仪器设置已按序号使用。
    /// </summary>
    public enum PermissonType
    {
        NewModifyPrj = 4,           //新建、修改工程
        NewModifyPart = 5,          //新建、修改构件
        MoveDelPart = 6,            //移动、删除构件
        ModifyPartData = 7,         //修改构件数据
        NewModifyDelRebound = 8     //新建、修改、删除批量和报告
    }

    /// <summary>
    /// 构件文本信息序号（写入），与构件表的列顺序一致。
    /// </summary>
    public enum ePartStrings
    {
        Part = 0,               //检测部位
        Mark = 1,               //备注
        ThS = 2,                //检测编号
        Evi = 3,                //检测环境
        Reason = 4,             //检测原因
        Type = 5,               //检测类型
        TestPlace = 6,          //检测地点
        MachineType = 8,        //混凝土种类
        Factory = 9,            //砼生产单位
        DevSn = 10,             //回弹仪编号
        DevType = 11,           //回弹仪型号
        DevFactory = 12,        //回弹仪厂家
        DevStandModel = 13,     //使用状态
        DevTestDate = 14,       //检定日期
        DevVerifyValue = 15,    //检定有效期
        DevLinear1 = 16,        //检定前率定
        DevLinear2 = 17,        //检定后率定
        DevVerifyRule = 18,     //碳化测尺
        DevVerifyCertNum = 19,  //检定证号
        Content = 20            //建设单位
    }

    /// <summary>
    /// 构件文本信息序号（读取），与 ePartStrings 两两相同。
    /// </summary>
    public class PartDataDef
    {
        public enum StringType
        {
            PART = ePartStrings.Part,
            MARK = ePartStrings.Mark,
            NUM = ePartStrings.ThS,
            EVIDENCE = ePartStrings.Evi,
            REA = ePartStrings.Reason,
            LX = ePartStrings.Type,
            ADDRESS = ePartStrings.TestPlace,
            STRUCT_TYPE = ePartStrings.MachineType,
            PRODUCE_FACTORY = ePartStrings.Factory,
            DEV_Sn = ePartStrings.DevSn,
            DEV_Type = ePartStrings.DevType,
            DEV_Fac = ePartStrings.DevFactory,
            DEV_StandardSn = ePartStrings.DevStandModel,
            DEV_CalDate = ePartStrings.DevTestDate,
            DEV_EffectiveDate = ePartStrings.DevVerifyValue,
            DEV_LD = ePartStrings.DevLinear1,
            DEV_LD2 = ePartStrings.DevLinear2,
            DEV_EffectiveRule = ePartStrings.DevVerifyRule,
            DEV_Cer = ePartStrings.DevVerifyCertNum,
            CONSTRUCTION_UNIT = ePartStrings.Content
        }
    }

    /// <summary>
    /// 构件检测人员序号
    /// </summary>
    public enum eDetectionPerson
    {
        TestPerson = 0,             //检测
        CheckPerson = 1,            //复核
        VerifyPerson = 2,           //审核
        InstrumentPerson = 3,       //试验
        RecordPerson = 4,           //记录
        VerifyInstrumentPerson = 5, //校对
        CalPerson = 6               //计算
    }

    /// <summary>
    /// 报告模板序号（ReportForm.UpdateCustomshow 按它改写人员、自定义栏的标题）。
    /// </summary>
    public static class DataProcessControler
    {
        public enum ReportTemplateFileStringIndex
        {
            混凝土抗渗试验报告,
            混凝土抗压报告,
            混凝土立方体复压报告,
            钢筋焊接代换原始记录,
            砂浆抗压试验报告,
            砂浆抗压原始记录,
            有粘结预应力钢绞线锚具效率系数静载试验原始记录,
            筋焊接试验报告,
            钢筋焊接外观质量测量记录,
            钢筋焊接人工拉断原始记录,
            钢结构螺栓球节点承载力检测原始记录,
            钢筋钢结构螺栓球节点承载力检测报告,
            钢结构螺栓球节点承载力检测数据汇总表,
            后锚固承载力非破坏试验报告,
            贯入检验报告,
            混凝土芯样劈裂强度原始记录,
            钢筋焊接外观质量测量报告,
            后锚固承载力破坏性抗拔试验,
            砂浆稠度仪校核原始记录,
            砂浆分层度仪校核原始记录,
            预应力张拉伸长量计算表,
            混凝土芯样劈裂强度,
            混凝土抗掺量试验报告,
            混凝土抗渗试验原始记录表,
            混凝土抗压原始记录,
            混凝土立方体复压原始记录,
            钢筋焊接外观质量测量原始记录,
            砂浆抗压试验报告记录,
            钢筋焊接拉伸试验报告,
            钢筋焊接拉伸试验原始记录,
            钢结构螺栓球节点承载力检测委托书,
            后锚固承载力非破坏试验原始记录,
            混凝土芯样劈裂抗拉强度试验报告,
            混凝土芯样劈裂抗拉强度试验原始记录表,
            钢筋焊接外观质量测量原始记录1,
            后锚固承载力破坏性抗拔试验报告
        }
    }

    /// <summary>
    /// 运行日志
    /// </summary>
    public static class RunningDiary
    {
        public static void WriteErrorInfor(string info)
        {
            Log.GetDefaultLogger().Error(info);
        }
    }
}
