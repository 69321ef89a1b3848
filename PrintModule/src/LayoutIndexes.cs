/*
 * Index names the layouts use for their settings (GetSetting/TableSets) and for the strings,
 * persons and results they read from DataModule objects.
 * Part layout settings: 0 no page number on a one-page sheet, 1 page numbers, 2 复核, 3 审核,
 * 4 names as text, 5 signature images. Report layout settings: 0 batches first, 1 header on
 * every page, 2 also part sheets, 3 names as text, 4 signature images.
 * Part persons: 0 检测, 1 复核, 2 审核, 4 记录, 5 校核. Results: 0 推定值, 1 平均值, 2 最小值, 3 标准差.
 * Project strings: 0 工程地址, 1 委托单位, 2 委托编号, 3 设计单位, 5 见证单位, 6 见证人, 7 施工单位,
 * 8 监督单位, 9 监理单位, 11 合同号, 13 检测性质, 15 检测编号. Spec name formats: 0 《名称》编号, 3 编号.
 */
namespace PrintModule
{
    // part strings
    enum StringsOfPart { NotesPart = 1, DevCode = 10, DevType = 11, RateNumber = 16 }
    /// <summary>
    /// Shares values 1, 10 and 11 with StringsOfPart and RecordEditType. Changing an index means
    /// changing every type that names it.
    /// </summary>
    enum TestString { CReserve = 1, TestType = 5, CPartReporter = 9, CMachineCode = 10, CMachine = 11, CMachineFactory = 12, CValidNumber = 19 }
    enum RecordEditType { Remark = 1, RecordSerial = 10, RecordType = 11, NominalCoefficient = 16 }
    /// <summary>
    /// 10 and 11 match DevCode and DevType. 15 matches MoreInfoNO.HeShiQiValidDate.
    /// </summary>
    enum PartDataField { Field_EnvironmentProperty = 3, Field_Address = 6, Filed_HostNumber = 10, Field_EquipmentType = 11, Field_ValidTime = 15, Field_SensorNumber = 17 }
    /// <summary>
    /// Written as int constants rather than an enum, so they index without a cast.
    /// </summary>
    static class MoreInfoNO { public const int HeShiQi_ID = 10, HeShiQi_Type = 11, HeShiQiValidDate = 15, HeShiQi_RefVal = 16; }
    static class OtherInfoNO { public const int OtherInfo_Note = 1; }
    /// <summary>
    /// Reached as UnitInfoTables.ENUM. Code is 10, and JianDingCode is 19, the same as
    /// TestString.CValidNumber.
    /// </summary>
    static class UnitInfoTables { public enum ENUM { Note = 1, Code = 10, Model = 11, ReboundVal = 16, JianDingCode = 19 } }

    // part persons
    enum PersonRole { CTester = 0, CReporter = 4 }
    enum PartPerson { TestPerson = 0, ReCheckPerson = 1, CheckPerson = 2 }
    /// <summary>
    /// Duplicate values: PrjPerson_PartCheck equals Trier (0) and PrjPerson_PartReview equals
    /// Reviewer (1). Enum.ToString on 0 or 1 may return either name.
    /// </summary>
    enum PersonType { Trier = 0, Reviewer = 1, Auditor = 2, PrjPerson_PartCheck = 0, PrjPerson_PartReview = 1 }
    /// <summary>
    /// P06_校核 is 5, the 校核 slot in the part person list.
    /// </summary>
    static class PartData { public enum Person { P01_检测 = 0, P03_审核 = 2, P06_校核 = 5 } }

    // part layout settings
    enum Operation { Verify = 2, Audit = 3, Text = 4, Seal = 5 }
    enum PrintSetting { CPersonName = 4, CPersonImage = 5 }
    enum RecordPrintOption { NamedReview = 2, NamedAudit = 3, PrintOption = 4, PrintImage = 5 }
    /// <summary>
    /// Holds 0 and 1, the two page-number settings of the part layout by the header table.
    /// </summary>
    enum TableSetItem { TableSetItem_FillPageCount = 0, TableSetItem_ExtraPageCount = 1 }
    enum PartPrintSetItem { Print_Persons_Text = 4, Print_Persons_Pic = 5 }
    enum PrintGL { PG_IS_WRITE_NAME = 4, PG_IS_WRITE_SIGN = 5 }
    static class paraIndex { public const int S3_审核 = 3, S4_显示文字 = 4, S5_显示图像 = 5; }
    enum TableIndex { T1计算结果 = 0, T2页脚 = 1 }
    static class SignatureBool { public const int HeJi = 2, ShenHe = 3, PrintString = 4, PrintImage = 5; }
    /// <summary>
    /// Group is 3, which is the 审核 setting in the header table, and Recheck is 2, the 复核 setting.
    /// </summary>
    enum SpecPersonSetIndex { Recheck = 2, Group = 3, PersonText = 4, PersonPicture = 5 }
    enum EPrintSetting { PRINT_USER = 4, PRINT_IMAGE = 5 }
    // part layout PartPrintH26 (ShowCheck...) and report layout ReportPrintV15 (PrintByBatch_Mixed...)
    static class Setting { public const int ShowCheck = 2, UsePersonAsStr = 4, UsePersonAsPic = 5, PrintByBatch_Mixed = 0, FirstBatch = 1, EnableElectronSign = 3, PrintSign = 4; }

    // report layout settings
    static class PrintReportKey { public const int PRINT_LOG = 0, FIRST_PRINT_FLAG = 1, PRINT_PERSON_ASCII = 3, PRINT_PERSON_CHINA = 4; }
    /// <summary>
    /// Nested twice, so a value is reached as ReportPrintSettings.BaSettingItem.PrintBatchFirst.
    /// FirstPageFull is 1, the header-on-every-page setting.
    /// </summary>
    static class ReportPrintSettings { public static class BaSettingItem { public const int PrintBatchFirst = 0, FirstPageFull = 1, DrawTextPerson = 3, DrawImgPerson = 4; } }
    /// <summary>
    /// Has no name for setting 2, which adds part sheets to the report.
    /// </summary>
    enum ePrintSetting { CPBeforeCPart = 0, OnlyCompletePage = 1, ShowNameInsteadImage = 3, ShowAutograph = 4 }
    static class PrintSettingEnum { public const int 批数在前 = 0, 分页断开 = 1, 人员姓名 = 3, 人员签字 = 4; }
    enum ScheduleSet { 批量中的构件优先打印 = 0, 报告签名为文字签名 = 3, 报告签名图像标准型 = 4 }

    // project strings and spec name formats
    static class BasicName { public const int Client = 1, EntrustID = 2; public enum XinModifyMode { XinModifyMode_none = 0 } }
    /// <summary>
    /// By the header table, ContractID reads index 2 (委托编号), while 合同号 is 11.
    /// </summary>
    static class ProjectBasicType { public const int ConsignUnit = 1, ContractID = 2, WitnessUnit = 5, WitnessPerson = 6, TestProp = 13, ProjectID = 15; }
    static class BasicKey { public const int Client = 1, EntrustCode = 2, DesignUnit = 3, IWConstructUnit = 5, IWTester = 6, ConstructUnit = 7; }
    /// <summary>
    /// entrustID and specTwo both have the value 2, so they read the same project string.
    /// </summary>
    enum BasicInfo { entrustUnit = 1, entrustID = 2, specTwo = 2, contractor = 7 }
    /// <summary>
    /// SurpervisionUnit is 9, which the header table lists as 监理单位, while 监督单位 is 8.
    /// </summary>
    enum eInputData { ClientUnit = 1, Number = 2, ConstructUnit = 7, SurpervisionUnit = 9 }
    static class ProjectBasicIndex { public const int Builder = 1, ApplicNo = 2, Designer = 3, Witness = 5, Witnesser = 6, Supervisor = 8; }
    /// <summary>
    /// SuperviseUnit is 9 here too, the 监理单位 slot.
    /// </summary>
    enum BasicInProject { Address = 0, EntrustUnit = 1, EntrustID = 2, DesignUnit = 3, ConstructionUnit = 7, SuperviseUnit = 9 }
    /// <summary>
    /// 11 is the 合同号 slot of the project strings.
    /// </summary>
    static class schema { public const int ConWorkID = 11; }
    static class orginf_para { public const int RegUnitName = 1; }
    /// <summary>
    /// 0 selects the 《名称》编号 spec name format.
    /// </summary>
    enum SpecRecord { curveSpec = 0 }
    static class PrjSpecType { public const int Test = 3; }
    static class SpecKey { public const int TestSpec = 3; }
    static class ProjectSpecifications { public const int Specification1 = 3; }
    /// <summary>
    /// Both names are 3, the spec name format that gives the number alone.
    /// </summary>
    enum SpecNameItem { 回弹使用规程 = 3, 测强曲线类型 = 3 }
    static class media_para { public const int SpecID = 3; }

    // report strings
    static class ReportStringType { public const int TestExplain = 3, Remark = 4, TestEnviroment = 6, TestReason = 7, TestDate = 13, ReboundInstrumentID = 14, ReboundInstrumentType = 15, ReboundInstrumentProducer = 16, ReboundInstrumentCheckID = 23; }
    static class ReportKey { public const int Balance_Note = 4, Balance_Enviro = 6, Balance_TestResaon = 7, Balance_TestFrom = 12, Balance_TestDate = 13, Balance_SensorCode = 14, Balance_MachineCode = 15, Balance_MachineMader = 16, Balance_CheckCert = 23, BalanceRow = 33; }
    /// <summary>
    /// Report string indexes repeat across these types. For example, 13 appears in
    /// ReportStringType, ReportKey, ReportInfo, eReportData, ReportColumnEnum and
    /// Report_Field_Index.
    /// </summary>
    enum ReportInfo { structName = 0, testDate = 13, gaugeCode = 14, pourWay = 27 }
    enum eReportData { Remark = 4, Reasons = 7, ProUnit = 12, Date = 13, BuildUnit = 24 }
    static class ReportColumnEnum { public const int 构件名 = 0, 检测环境 = 6, 检测原因 = 7, 生产厂家 = 12, 检测时间 = 13, 回弹仪出厂编号 = 14, 回弹仪制造厂 = 16, 回弹仪标定证号 = 23, 混凝土输送方式 = 27; }
    enum Report_Field_Index { Index_Report_ObjName = 0, Index_Report_Note1 = 3, Index_Report_Note2 = 4, Index_Report_SamplingBatch = 5, Index_Report_EnvCondition = 6, Index_Report_Reason = 7, Index_Report_InvestigationLvl = 8,
        Index_Report_ProducedOrg = 12, Index_Report_TestInTime = 13, Index_Report_MachineCode = 14, Index_Report_HammerProdUnit = 16, Index_Report_HammerTestCertifCode = 23, Index_Report_BuildDate = 25, Index_Report_ConcLvl = 26, Index_Report_TransportWay = 27 }
    /// <summary>
    /// MachineName is 15, the same index as ReportStringType.ReboundInstrumentType.
    /// </summary>
    enum report_para { TestPart = 0, Conclusion = 3, TestWeather = 6, TestDescribe = 10, MachineName = 15 }

    // report persons (0 检测, 2 审核, 3 批准)
    enum TestPersonFlag { Test = 0, Reviewing = 2, Approve = 3 }

    // results
    static class TestResult { public const int Quotiety = 0, Mean_Value = 1, Minimum_Value = 2, Standard_deviation = 3; }
    /// <summary>
    /// Same order as TestResult: 0 推定值, 1 平均值, 2 最小值, 3 标准差.
    /// </summary>
    enum eDataGridItem { Estimate = 0, Mean = 1, Min = 2, Sn = 3 }
    static class GradeResult { public enum Index { Inferred = 0, Mean = 1, Min = 2, StdDev = 3 } }
    static class BatchResultItemEnum { public const int 强度推定值 = 0, 混凝土强度 = 1, 强度最小值 = 2, 标准差 = 3; }
    static class PartResultItemEnum { public const int 强度推定值 = 0, 混凝土强度 = 1, 强度最小值 = 2, 标准差 = 3; }
    enum CalcItem { csQEm = 0, dEm = 1, csEmMin = 2, csSx = 3 }
    /// <summary>
    /// By the header table, Ave reads the 推定值 slot and Value the 平均值 slot.
    /// </summary>
    enum ResultInReport { Ave = 0, Value = 1, Min = 2, S = 3 }
    /// <summary>
    /// Inside PrintModule, the simple name DataView binds to this class ahead of a
    /// System.Data.DataView imported by a using directive at the top of a file.
    /// </summary>
    static class DataView { public const int RD_FCUK_MPA = 0, RD_MPA = 1, RD_Min = 2, RD_Stdev = 3; }

    // strength-modify mode (CProject.GetSpecModifyMode: 0 none, 1 coefficient)
    static class CPrjModifyVal { public const int ModifyNone = 0, ModifyCoef = 1; }
    /// <summary>
    /// Same two values as CPrjModifyVal: 0 none, 1 coefficient.
    /// </summary>
    static class ModifyStrengthMode { public const int DCT_EQUA = 0, MULTIPLY_VAL = 1; }
    /// <summary>
    /// 保持不变 duplicates None (0), so either name gives the same value.
    /// </summary>
    enum SpecModifyMode { None = 0, 保持不变 = 0, 比强度的系数 = 1 }
}
