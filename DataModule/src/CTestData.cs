/*
 * Holds the choices recorded for a concrete test: how results are evaluated, how a part came to
 * exist, and the side, environment, finish and angle that one test state combines.
 */
using System;

namespace DataModule
{
    // 测试结果定义
    public enum PartEvaluation
    {
        BY_PART = 0,
        BY_AREA = 1,
        PartEva_TestCarb = BY_PART,
        PartEva_EveryAreaCaut = BY_AREA,
        TP_CAR = BY_AREA,
        Single = BY_AREA,
        CCMathod = BY_AREA,
        AreaEva = BY_AREA,
        ByArea = BY_AREA,
        ONE_AREA_ONE_SMALLEST = BY_AREA,
        YES = BY_AREA,
        cptByArea = BY_AREA,
        EPEPartWorkingArea = BY_AREA,
        // 打印格式中"按测区碳化"的别名
        Evaluation_LiangBan = BY_AREA,
        eCarbonizationEva = BY_AREA,
        PART_NOT_EVA = BY_AREA,
        StandardCurveChange = BY_AREA,
        HYDEC_BY_AREAS = BY_AREA,
        PE_CarbAvgSeparate = BY_AREA,
        ST830 = BY_AREA,
        AREA_EVALUATION = BY_AREA,
        E_AREA = BY_AREA,
        单个构件 = BY_AREA,
        CorePart = BY_AREA,
        build = BY_AREA,
        Material = BY_AREA,
        E_PART_CES13 = BY_AREA,
        HIGH_WAY = BY_AREA,
        ByPart = BY_AREA,
        PartEvaluation_Area = BY_AREA,
        PE_JSJB = BY_AREA,
        IS_UNQUALIFIED_FACT = BY_AREA,
        TestArea = BY_AREA,
        Casting = BY_AREA,
        PART_EVA_X = BY_AREA,
        EEVA = BY_AREA,
        ComponentBased = BY_AREA,
        EVA_SINGLE = BY_AREA,
        PE_AREA = BY_AREA,
        UsingTestArea = BY_AREA,
        SingleArea = BY_AREA,
        ResistPressure = BY_AREA,
        PartByArea = BY_AREA,
        Eva_International = BY_AREA,
        SingleAreaMode = BY_AREA,
        TEST_UNIT_F_CORE_1_ACCORDING_CARB = BY_AREA,
        ONLY_ONE_AREA = BY_AREA,
        MEST_INDIVIDUALLY = BY_AREA,
        Highest = BY_AREA,
        Area = BY_AREA,
        E_Area = BY_AREA,
        Local = BY_AREA,
    }

    [Serializable]
    public enum PartState
    {
        CREATE_NEW = 0,      //手动测试项 点击“新建”创建 
        CREATED_BY_MANU = 1, //手动测试项 初始化创建
        CREATED_BY_AUTO = 2, //自动测试项 测试完后创建
        IS_INPORT = 3,
        // 回弹仪导入的构件（各型号驱动所用的名称）
        AcceptPart = IS_INPORT,
        UnKnown = IS_INPORT,
        H = IS_INPORT,
    }

    // 构件 所选测试结果的面
    public enum TestSide : int
    {
        top = 0,       //顶面
        side = 1,      //侧面
        bottom = 2,     //底面    
        EAUpSide = top, EABottomSide = bottom,
        // 回弹仪上传的测试面字节
        B_Down = top,
        A_Front = side,
        D_Side = bottom,
        Top = top, side_top = top, alfUp = top, Side = side, side_face = side, alfSide = side, Bottom = bottom, side_sole = bottom, alfDown = bottom
    }

    // 构件所选面的环境状态
    public enum TestEnvironment : int
    {
        dry = 0,      //干燥环境
        wet = 1,       //潮湿环境
        indoor = dry, outdoor = wet,
        drying = dry, alfDry = dry, Dry = dry, alfWet = wet, Wet = wet
    }

    // 构件所选面的表面是否打磨
    public enum TestSur : int
    {
        smooth = 0,   //打磨
        rough = 1,     //未打磨
        unsmooth = rough,
        Clear = smooth, alfGood = smooth, coarse = rough, alfGrf = rough, Rough = rough
    }

    // 构件模拟碳化测试角度
    public enum TestAngle : int
    {
        /// <summary>
        /// Values run from +90 degrees down to -90 in order, so zero sits at 4 and each mirrored
        /// pair sums to 8, for example sixty (1) and _sixty (7).
        /// </summary>
        ninety = 0,     //正90度
        sixty = 1,      //正60度
        forty_five = 2, //正45度
        thirty = 3,      //正30度
        zero = 4,        //零度
        _thirty = 5,      //负30度
        _forty_five = 6,  //负45度
        _sixty = 7,       //负60度
        _ninety = 8,       //负90度
        EAHorizontal = ninety, EAUpXoff30 = sixty, EAUpXoff45 = forty_five, EAUpXoff60 = thirty, EAVertical = zero, EADownXoff30 = _thirty, EADownXoff45 = _forty_five, EADownXoff60 = _sixty, EAUpDown90 = _ninety,
        Struct90 = ninety, Struct60 = sixty, Struct45 = forty_five, Struct30 = thirty, Struct0 = zero, Stuct_30 = _thirty, Stuct_45 = _forty_five, Stuct_60 = _sixty, Stuct_90 = _ninety,
        // 回弹仪上传的角度字节（0xA6、0xC4、0xD3、0xE2为有符号的-90、-60、-45、-30）
        A_90 = ninety,
        A_60 = sixty,
        A___45 = forty_five,
        A___30 = thirty,
        A__0 = zero,
        A226 = _thirty,
        A211 = _forty_five,
        A196 = _sixty,
        A166 = _ninety,
        alfUp90 = ninety, alfUp60 = sixty, alfUp45 = forty_five, alfUp30 = thirty, alfHori = zero, alfDown30 = _thirty, alfDown45 = _forty_five, alfDown60 = _sixty, alfDown90 = _ninety,
        Top90 = ninety, Top60 = sixty, Top45 = forty_five, Top30 = thirty, Horizon = zero, Bottom30 = _thirty, Bottom45 = _forty_five, Bottom60 = _sixty, Bottom90 = _ninety
    }

    // 构件碳化测试所选状态
    public struct TestSurState
    {
        /// <summary>
        /// A default TestSurState holds all zeros, which reads as ninety, top, dry and smooth.
        /// </summary>
        public TestAngle angle;      //测试角度
        public TestSide side;        //测试面
        public TestEnvironment enviroment;    //环境
        public TestSur surface;      //是否打磨
    }
}
