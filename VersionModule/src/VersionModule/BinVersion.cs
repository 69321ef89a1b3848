/*
 * Rebuilds a project from a file that is a chain of BinaryFormatter objects, read strictly in this
 * order: project header fields, the specification, a counted list of parts (each with a counted
 * list of areas), a counted list of batches and a counted list of reports. Batches gain parts, and
 * reports gain parts and batches, by matching ID strings once everything is in memory. The results
 * stay in MyPrj and three private lists. FillProject copies them into a caller's project, and
 * AssignPartsToPrj hands them to MyPrj itself, so ReadFile must run first. A custom
 * SerializationBinder limits which types the formatter may create.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Reflection;
using System.IO;
using DataModule;
using System.Windows.Forms;
using DataProcessModule;

namespace VersionModule
{
    /// <summary>
    /// The lists are not cleared at the start of ReadFile, so reading twice with one instance adds
    /// the second file's records to the first.
    /// </summary>
    public class BinVersion: VersionConversion
    {
        /// <summary>
        /// Set only by ReadFile. It is replaced at the start of each read, so after a failed read
        /// it holds whatever was filled in before the failure.
        /// </summary>
        public CProject MyPrj { get; private set; }
        /// <summary>
        /// Parts in file order. Batches and reports below are linked to these same objects, not to
        /// copies.
        /// </summary>
        private List<CPartData> m_arrPartdata = new List<CPartData>();
        private List<CBatch> m_arrBatch = new List<CBatch>();
        private List<CReport> m_arrReport = new List<CReport>();

        /// <summary>
        /// Restricts deserialization to an allow-list. Any type outside it makes the whole read
        /// fail with SerializationException.
        /// </summary>
        private sealed class ProjectTypeBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the exact assembly-qualified name first. If that fails, it looks through
            /// the already loaded assemblies for one with the same simple name, ignoring version
            /// and key, and asks it for the type.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t == null)
                {
                    string simpleName = new AssemblyName(assemblyName).Name;
                    foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (asm.GetName().Name == simpleName)
                        {
                            t = asm.GetType(typeName, false);
                            if (t != null)
                                break;
                        }
                    }
                }
                // A type is refused when it resolves to nothing or when IsAllowed rejects it.
                if (t == null || !IsAllowed(t))
                    throw new SerializationException("Type not permitted in project file: " + typeName);
                return t;
            }

            /// <summary>
            /// Recursive check. Arrays are judged by element type. Closed generics need every type
            /// argument allowed, and their definition is then checked, with Nullable&lt;&gt;
            /// accepted directly. For example, List&lt;CPartData&gt; passes: CPartData comes from
            /// the data model assembly, and List&lt;&gt; lives in System.Collections.Generic of the
            /// core library.
            /// </summary>
            private static bool IsAllowed(Type t)
            {
                if (t.IsArray)
                    return IsAllowed(t.GetElementType());
                if (t.IsGenericType && !t.IsGenericTypeDefinition)
                {
                    foreach (Type arg in t.GetGenericArguments())
                        if (!IsAllowed(arg))
                            return false;
                    t = t.GetGenericTypeDefinition();
                    if (t == typeof(Nullable<>))
                        return true;
                }
                if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)
                    || t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(Guid))
                    return true;
                // Any type from the data model assembly or from the specification's assembly is
                // accepted.
                if (t.Assembly == typeof(CProject).Assembly || t.Assembly == typeof(DataProcessModule.CSpecification).Assembly)
                    return true;
                // From the core library, only types in the two collection namespaces are accepted,
                // so other core types such as delegates are rejected.
                return t.Assembly == typeof(object).Assembly
                    && (t.Namespace == "System.Collections" || t.Namespace == "System.Collections.Generic");
            }
        }

        public void ReadFile(String filePathName)
        {
            // The stream is closed in the finally block whether or not the read succeeds.
            FileStream fs = new FileStream(filePathName, FileMode.Open, FileAccess.Read);

            //二进制版
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new ProjectTypeBinder();
            try
            {
                //为了兼容加载错误时释放内存
                MyPrj = null;

                // A fresh project receives the header fields. Each Deserialize call below consumes
                // the next object in the file, so reading must keep exactly the order used when
                // writing.
                MyPrj = new CProject();
                //工程基本信息
                MyPrj.PrjName = bf.Deserialize(fs).ToString();
                // The header always carries exactly 20 basic strings.
                for (int i = 0; i < 20; ++i)
                {
                    MyPrj.SetBasicString(i, bf.Deserialize(fs).ToString());
                }
                // Dates are stored as DateTime.ToBinary ticks, with 0 meaning no date. This
                // convention repeats for every nullable date below.
                long tick = (long)bf.Deserialize(fs);
                if (tick == 0)
                    MyPrj.ConsignDate = null;
                else
                    MyPrj.ConsignDate = DateTime.FromBinary(tick);

                //从已经配置好的数据文件中读取
                MyPrj.SetMySpec(bf.Deserialize(fs) as DataProcessModule.CSpecification); //标准数据赋值
                MyPrj.DoSave();

                //添加测区数据
                int partCount = (int)bf.Deserialize(fs);
                for (int i = 0; i < partCount; ++i)
                {
                    CPartData data = new CPartData();
                    data.PartName = bf.Deserialize(fs).ToString();
                    data.PrjName = bf.Deserialize(fs).ToString();
                    data.PartID = bf.Deserialize(fs).ToString();
                    data.PartStatus = (PartState)(int)bf.Deserialize(fs);
                    // Four single-digit codes packed into one string: angle, side, environment and
                    // surface. For "1203": angle 1, side 2, environment 0, surface 3. Each code is
                    // cast to its enum without a range check.
                    String surState = bf.Deserialize(fs).ToString();
                    TestSurState sideState;
                    sideState.angle = (TestAngle)Convert.ToInt32(surState.Substring(0, 1));
                    sideState.side = (TestSide)Convert.ToInt32(surState.Substring(1, 1));
                    sideState.enviroment = (TestEnvironment)Convert.ToInt32(surState.Substring(2, 1));
                    sideState.surface = (TestSur)Convert.ToInt32(surState.Substring(3, 1));
                    data.SideState = sideState;
                    data.IsPump = (bool)bf.Deserialize(fs);
                    data.csMaxStrength = bf.Deserialize(fs).ToString();
                    data.csMinStrength = bf.Deserialize(fs).ToString();
                    data.CarbAve = (double)bf.Deserialize(fs);
                    data.CarbMax = (double)bf.Deserialize(fs);
                    data.CarbDiffer = (double)bf.Deserialize(fs);
                    data.CarbTestCount = (int)bf.Deserialize(fs);
                    data.DesignClass = (DesignClass)(int)bf.Deserialize(fs);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        data.TestTime = null;
                    else
                        data.TestTime = DateTime.FromBinary(tick);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        data.PourTime = null;
                    else
                        data.PourTime = DateTime.FromBinary(tick);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        data.ImportTime = null;
                    else
                        data.ImportTime = DateTime.FromBinary(tick);
                    // Each part always stores 7 person names and then 21 strings.
                    for (int j = 0; j < 7; ++j)
                    {
                        data.SetPersons(j, bf.Deserialize(fs).ToString());
                    }
                    for (int j = 0; j < 21; ++j)
                    {
                        data.SetStrings(j, bf.Deserialize(fs).ToString());
                    }

                    data.PartStren = (double)bf.Deserialize(fs);
                    data.PartSD = (double)bf.Deserialize(fs);
                    data.PartAve = (double)bf.Deserialize(fs);
                    data.PartMin = (double)bf.Deserialize(fs);
                    data.BianYi = (double)bf.Deserialize(fs);
                    data.XinModify = (double)bf.Deserialize(fs);
                    data.PartConclusion = bf.Deserialize(fs).ToString();
                    data.CarbConclusion = bf.Deserialize(fs).ToString();
                    data.PartEva = (PartEvaluation)(int)bf.Deserialize(fs);
                    data.CalMode = (int)bf.Deserialize(fs);
                    data.BatchID = bf.Deserialize(fs).ToString();
                    data.ReportID = bf.Deserialize(fs).ToString();

                    // AreaNum sets how many area records follow for this part.
                    data.AreaNum = (int)bf.Deserialize(fs);
                    for (int j = 0; j < data.AreaNum; ++j)//循环测区数量，为每一个测区加载数据
                    {
                        CAreaData area = new CAreaData();
                        area.AreaID = (long)bf.Deserialize(fs);
                        area.AreaName = bf.Deserialize(fs).ToString();
                        surState = bf.Deserialize(fs).ToString();
                        TestSurState areaState;
                        areaState.angle = (TestAngle)Convert.ToInt32(surState.Substring(0, 1));
                        areaState.side = (TestSide)Convert.ToInt32(surState.Substring(1, 1));
                        areaState.enviroment = (TestEnvironment)Convert.ToInt32(surState.Substring(2, 1));
                        areaState.surface = (TestSur)Convert.ToInt32(surState.Substring(3, 1));
                        area.SurState = areaState;

                        // Rebound readings are stored as one comma-separated string. For example,
                        // "35,36,40" adds 35, 36 and 40 in order. Any empty or non-numeric entry
                        // throws a FormatException.
                        String[] sarraryInt = bf.Deserialize(fs).ToString().Split(',');
                        foreach (var s in sarraryInt)
                        {
                            int value = Convert.ToInt32(s);
                            area.AddRebound(value);
                        }
                        area.AveVal = (double)bf.Deserialize(fs);
                        area.AngleModifyVal = (double)bf.Deserialize(fs);
                        area.SideModifyVal = (double)bf.Deserialize(fs);
                        area.PumpModifyVal = (double)bf.Deserialize(fs);
                        area.XinModifyVal = (double)bf.Deserialize(fs);
                        area.AreaStrength = (double)bf.Deserialize(fs);
                        area.AreaStrengthHS = (double)bf.Deserialize(fs);
                        String[] sarraryDouble = bf.Deserialize(fs).ToString().Split(',');
                        area.CarbCount = Convert.ToInt32(sarraryDouble[0]);
                        area.SetCarbDataAt(0, Convert.ToDouble(sarraryDouble[2]));
                        area.SetCarbDataAt(1, Convert.ToDouble(sarraryDouble[3]));
                        area.SetCarbDataAt(2, Convert.ToDouble(sarraryDouble[4]));
                        area.CarbAveVal = (double)bf.Deserialize(fs);
                        data.AddArea(area);
                    }

                    m_arrPartdata.Add(data);
                }

                // Batches follow all parts, so every part is already in m_arrPartdata when batches
                // are linked.
                int batchCount = (int)bf.Deserialize(fs);
                for (int i = 0; i < batchCount; ++i)
                {
                    CBatch batch = new CBatch();
                    batch.Name = bf.Deserialize(fs).ToString();
                    batch.PrjName = bf.Deserialize(fs).ToString();
                    batch.ID = bf.Deserialize(fs).ToString();
                    batch.ReportID = (bf.Deserialize(fs).ToString());
                    // Each batch stores exactly 3 strings.
                    for (int j = 0; j < 3; ++j)
                    {
                        batch.SetStrings(j, bf.Deserialize(fs).ToString());
                    }
                    batch.BatchDesignClass = (DesignClass)(int)bf.Deserialize(fs);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        batch.CreateTime = null;
                    else
                        batch.CreateTime = DateTime.FromBinary(tick);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        batch.TestTime = null;
                    else
                        batch.TestTime = DateTime.FromBinary(tick);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        batch.PourTime = null;
                    else
                        batch.PourTime = DateTime.FromBinary(tick);
                    // PartNum is taken from the file as is. The parts actually attached below are
                    // found by BatchID and may differ in number.
                    batch.PartNum = (int)bf.Deserialize(fs);

                    //将测区数据添加到BATCH中
                    for (int j = 0; j < m_arrPartdata.Count; ++j)
                    {
                        CPartData part = m_arrPartdata[j];
                        // A part joins this batch when its BatchID equals the batch's ID. Every
                        // part is scanned for every batch.
                        if (part.BatchID == batch.ID)
                            batch.DB_AddPart(part);
                    }

                    m_arrBatch.Add(batch);
                }

                // Reports come last, so they can be linked to both parts and batches already read.
                int reportCount = (int)bf.Deserialize(fs);
                for (int i = 0; i < reportCount; ++i)
                {
                    CReport report = new CReport();
                    report.ReportName = bf.Deserialize(fs).ToString();
                    report.PrjName = bf.Deserialize(fs).ToString();
                    report.ReportID = bf.Deserialize(fs).ToString();
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        report.CreateTime = null;
                    else
                        report.CreateTime = DateTime.FromBinary(tick);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        report.ReportDate = null;
                    else
                        report.ReportDate = DateTime.FromBinary(tick);
                    tick = (long)bf.Deserialize(fs);
                    if (tick == 0)
                        report.SignDate = null;
                    else
                        report.SignDate = DateTime.FromBinary(tick);
                    // Each report stores exactly 38 strings and then 6 test persons.
                    for (int j = 0; j < 38; ++j)
                    {
                        report.SetString(j, bf.Deserialize(fs).ToString());
                    }
                    for (int j = 0; j < 6; ++j)
                    {
                        report.SetTestPerson(j, bf.Deserialize(fs).ToString());
                    }
                    report.PartNum = (int)bf.Deserialize(fs);
                    report.BatchNum = (int)bf.Deserialize(fs);

                    //将测区和批次加上
                    for (int j = 0; j < m_arrPartdata.Count; ++j)
                    {
                        CPartData part = m_arrPartdata[j];
                        // Parts and batches attach to a report by equal ReportID strings, in the
                        // order they were read.
                        if (part.ReportID == report.ReportID)
                            report.DB_AddPart(part);
                    }
                    for (int j = 0; j < m_arrBatch.Count; ++j)
                    {
                        CBatch batch = m_arrBatch[j];
                        if (batch.ReportID == report.ReportID)
                            report.DB_AddBatch(batch);
                    }

                    m_arrReport.Add(report);
                }

                fs.Close();
            }
            catch(SerializationException e)
            {
                // Deserialization failures, including types refused by the binder, reach the
                // caller as a new SerializationException carrying only the message. Other
                // exceptions, such as invalid casts or format errors, propagate unchanged.
                throw new SerializationException(e.Message);
            }
            finally
            {
                fs.Close();
                fs.Dispose();
            }
        }

        /// <summary>
        /// Copies the loaded header, specification, parts, batches and reports into another
        /// project. ReadFile must have run, because MyPrj is read without a null check. A null
        /// target is ignored.
        /// </summary>
        public void FillProject(CProject prj)
        {
            if (prj == null)
                return;
            //工程基本信息
            prj.SetMySpec(MyPrj.GetMySpec());
            prj.PrjName = MyPrj.PrjName;
            for (int i = 0; i < 20; ++i)
            {
                prj.SetBasicString(i, MyPrj.GetBasicString(i));
            }
            prj.ConsignDate = MyPrj.ConsignDate;

            //set child project ele
            foreach (CPartData data in m_arrPartdata)
                prj.AddPart(data, false);
            // Batches and reports are added after all parts, matching the order in which they were
            // linked while reading.
            foreach (CBatch batch in m_arrBatch)
                prj.AddBatch(batch);
            foreach (CReport report in m_arrReport)
                prj.AddReport(report);
        }

        /// <summary>
        /// Hands the loaded records to MyPrj itself through its FromDB methods: parts first, then
        /// batches, then reports. ReadFile must have run first.
        /// </summary>
        public void AssignPartsToPrj()
        {
            //添加测区数据
            foreach (CPartData data in m_arrPartdata)
                MyPrj.AddPartFromDB(data);
            //添加批次数据
            foreach (CBatch batch in m_arrBatch)
                MyPrj.AddBatchFromDB(batch);
            foreach (CReport report in m_arrReport)
                MyPrj.AddReportFromDB(report);
        }
        public void SetSpec(CProject project, GetSpecDelegate getspec, GetDefaultSpecDelegate getDefault)
        {
        }

        public void SetProjectInfor(CProject project)
        {
            if (project == null)
                return;
        }

        /// <summary>
        ///  设置旧版工程数据 STRUCTPROJECT
        /// </summary>
        /// <param name="stuproject"></param>
        public void SetStuProject(STRUCTPROJECT stuproject)
        {

        }

        //得到项目名称
        public string GetProjectName()
        {
            // Returns the name read from the file. ReadFile must have run first.
            return MyPrj.PrjName;
        }
    }
}
