/*
 * Keeps concrete rebound-test records in a password-protected SQLite file through one shared
 * connection. CreateTables lays out the schema. OpenProject fills a DataSet held by a CProject
 * with that project's rows, and the Export methods unpack those rows by column position into
 * project, part, area, batch and report objects. After edits, ImportDataSet writes object state
 * back into the same DataSet rows, and SaveProject pushes the row changes to the file through
 * command-builder adapters. DataPath must be set before Open, and Open must succeed before
 * anything else runs; errors mostly come back as text in a ref string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;

using DataModule;
using Fenvavo.Utils;

namespace DataBaseModule
{
    /// <summary>
    /// Holds at most one open connection in _connection, and every query method checks IsOpened
    /// first. Callers therefore set DataPath, call Open once, run any sequence of operations and
    /// then call Close. The column-position indexes in the Export and Import methods mirror the
    /// column order of the CREATE statements in CreateTables, so adding or moving a column means
    /// changing every matching index walk.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Goes into every connection string the DataPath setter builds, so a file created by this
        /// class needs the same value to be opened again.
        /// </summary>
        internal const string Password = "<database-password>";

        /// <summary>
        /// Setting the path also rebuilds the connection string; the getter returns the path
        /// exactly as last set.
        /// </summary>
        public string DataPath
        {
            get { return _dbFilePath; }
            set
            {
                // Open reads the string built here, so changing DataPath while a connection is
                // open has no effect on that connection until Close and a new Open.
                _dbConnectionString = string.Format("Data Source={0};Version=3;Password={1}", value, Password);
                _dbFilePath = value;
            }

        }

        /// <summary>
        /// Null whenever the database is closed; callers inside the assembly get the live shared
        /// connection.
        /// </summary>
        internal SQLiteConnection Connection { get { return _connection; } }

        /// <summary>
        /// Receives the text of every statement the connection runs, through OnTrace, between Open
        /// and Close.
        /// </summary>
        Logger _traceLogger = Log.GetLogger("db", "Database.OnTrace", false);


        string _dbConnectionString;
        string _dbFilePath;
        /// <summary>
        /// The single shared connection. It is non-null exactly when Open has succeeded and Close
        /// has not yet run, which is the test IsOpened uses.
        /// </summary>
        SQLiteConnection _connection;

        public Database() { }

        /// <summary>
        /// Creates a logger for the given tag on each call; the catch blocks use it to record
        /// exception messages under the failing method's name.
        /// </summary>
        private Logger GetLogger(string tag) { return Log.GetLogger("db", tag, false); }

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in a SQL literal; for
        /// example a'b becomes a''b. Null passes through as null, which string.Format writes as
        /// empty text, so a null field becomes '' in the statements built below.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 创建数据库文件
        /// </summary>
        /// <returns></returns>
        public bool CreateDB()
        {
            // Creates the schema only for a new file. An existing file with any content returns
            // false, while a missing or zero-length file is accepted, because SQLite lays out an
            // empty file on first open.
            if (File.Exists(DataPath) &&
                new FileInfo(DataPath).Length != 0)
                return false;
            // Open also returns false when a connection is already held, so this method needs the
            // database closed on entry.
            if (!Open())
                return false;

            // The connection is closed whatever CreateTables returns, so a caller must Open again
            // before working with the new file.
            bool tables = CreateTables(_connection);
            Close();
            return tables;
        }
        /// <summary>
        /// 连接数据库
        /// </summary>
        public bool Open()
        {
            // Returns false without touching the existing connection, so false can mean either
            // "already open" or "could not connect".
            if (_connection != null)
                return false;
            SQLiteConnection sqlconn = new SQLiteConnection(_dbConnectionString);
            try
            {
                sqlconn.Open();
                using (var cmd = new SQLiteCommand(sqlconn))
                {
                    cmd.CommandText = "PRAGMA foreign_keys=1";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // On failure the connection is not stored, so IsOpened stays false and every later
                // query method returns its closed-database error.
                sqlconn.Dispose();
                GetLogger(Log.TAG_FUNCTION_NAME).Error(e.Message);
                Console.WriteLine(e.Message);
                return false;
            }
            _connection = sqlconn;

            _connection.Trace += new SQLiteTraceEventHandler(OnTrace);
            return true;
        }
        /// <summary>
        /// 关闭数据库
        /// </summary>
        public void Close()
        {
            if (_connection != null)
            {
                // Removal with a fresh delegate works because delegates compare equal by target
                // and method, so this detaches the handler added in Open.
                _connection.Trace -= new SQLiteTraceEventHandler(OnTrace);

                _connection.Close();
                // Clearing the pools ensures no pooled handle keeps the file open after Close.
                SQLiteConnection.ClearAllPools();
                _connection.Dispose();
                // Null is the closed state that Open and IsOpened test.
                _connection = null;
            }
        }

        /// <summary>
        /// Writes each traced statement at debug level; it is attached in Open and detached in
        /// Close.
        /// </summary>
        private void OnTrace(object sender, TraceEventArgs e)
        {
            _traceLogger.Debug(e.Statement);
        }

        /// <summary>
        /// Reports only whether a connection object is held, not whether the file behind it still
        /// answers.
        /// </summary>
        public bool IsOpened()
        {
            return _connection != null;
        }
        /// <summary>
        /// 创建数据库表
        /// </summary>
        /// <param name="connection"></param>
        public static bool CreateTables(SQLiteConnection connection)
        {
            // Needs an already open connection; CreateDB passes the shared one. Tables are created
            // without IF NOT EXISTS, so running this against a file that already has them fails on
            // the first table.
            if (connection == null || connection.State != ConnectionState.Open)
                return false;
            // One command is reused for every CREATE statement by swapping CommandText; the
            // finally block disposes it on both paths.
            SQLiteCommand cmd = new SQLiteCommand
            {
                CommandType = CommandType.Text,
                Connection = connection
            };
            // The statements run outside a transaction. If one fails, the tables created before it
            // stay in the file and false is returned.
            try
            {

                //单位表
                string creatStr = "create table 单位信息(ID integer,单位名称 text,单位地址 text,单位电话 text,单位邮编 text,监督单位 text,监督电话 text,计量认证头 text,计量认证编号 text,土建资质证号 text,实验室国家认可号 text,primary key(ID))";
                // 单位信息, like 检定人员 below, uses a lone integer primary key on ID, which SQLite
                // treats as the row id. Rows inserted without an ID therefore get one assigned.
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //人员表
                creatStr = "create table 检定人员(ID integer,name text not null,证书号 text,图片签字 text,primary key(ID))";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //账户表
                creatStr = "create table 账户表(ID integer,用户名 text not null,密码 text,权限 text,状态 boolean,角色 boolean,primary key(ID))";
                // In 账户表, 状态 is the flag the reset method clears for every account; 用户名 is the
                // only column declared not null.
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //回弹仪表
                creatStr = "create table 回弹仪(回弹仪编号 text not null,型号 text,检定证号 text,回弹仪厂家 text,使用状态 text,有效期 text,检定日期 text,前率定 text,后率定 text,碳化测尺 text,primary key(回弹仪编号))";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //工程表
                creatStr = "create table 工程表(工程名称 text not null,工程地址 text,委托单位 text,委托编号 text,设计单位 text,建设单位 text,见证单位 text,见证人 text,施工单位 text,";
                creatStr += "监督单位 text,监理单位 text,受检单位 text,合同编号 text,保留1 text,检测性质 text,记录更改 text,样品编号 text,样品说明 text,检验设备 text,检验性质 text,委托人 text,";
                creatStr += "委托日期 DateTime,构件编号 int,构件数 int,批量编号 int,批量数 int,报告编号 int,报告数 int,规程ID text,创建时间 DateTime,用户 int not null,primary key(工程名称))";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //构件表
                creatStr = "create table 构件表(构件名称 text,工程名称 text not null,构件ID text not null,构件状态 text,测面情况 text,泵送 boolean,最大测强 text,最小测强 text,碳化平均 float,";
                creatStr += "碳化最大 Float,碳化极差 Float,碳化录入次数 int,设计等级 int,检测日期 DateTime,浇筑日期 DateTime,导入时间 DateTime,检测人员 text,复核人员 text,审核人员 text,试验人员 text,记录人员 text,";
                creatStr += "校对人员 text,计算人员 text,检测部位 text,备注 text,检测编号 text,检测环境 text,检测原因 text,检测类型 text,检测地点 text,现场描述 text,混凝土种类 text,";
                creatStr += "砼生产单位 text,回弹仪编号 text,回弹仪型号 text,回弹仪厂家 text,使用状态 text,检定日期 text,检定有效期 text,检定前率定 text,检定后率定 text,碳化测尺 text,检定证号 text,建设单位 text,";
                creatStr += "构件推定值 float,构件标准差 float,平均值 float,最小值 float,变异系数 float,比对修正 float,达到设计等级 float,是否合格 boolean,计算结论 text,碳化结论 text,评定方式 int,计算方式 int,批量ID text,";
                creatStr += "报告ID text,测区数 int,primary key(构件ID,工程名称),foreign key(工程名称) references 工程表(工程名称) on update cascade on delete cascade)";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //测区表
                creatStr = "create table 测区表(ID int not null,测区名称 text,测面情况 text,测区数据 text,";
                creatStr += "平均值 Float,角度修正值 Float,浇筑面修正值 Float,泵送修正值 Float,芯样修正值 Float,测区强度值 Float,强度换算值 Float,";
                creatStr += "碳化信息 text,碳化平均值 float,构件ID text not null,工程名称 text not null,primary key(ID,构件ID,工程名称),foreign key(工程名称) references 工程表(工程名称) on update cascade on delete cascade)";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //报告表
                creatStr = "create table 报告表(报告名称 text,工程名称 text not null,报告ID text not null,创建时间 DateTime,报告日期 DateTime,签发日期 DateTime,检测部位 text,";
                creatStr += "结构类型 text,报告有效期 text,报告结论说明 text,备注 text,检测编号 text,检测环境 text,检测原因 text,检测类型 text,";
                creatStr += "检测地点 text,现场描述 text,混凝土种类 text,砼生产单位 text,检测时间 text,回弹仪编号 text,回弹仪型号 text,回弹仪厂家 text,";
                creatStr += "使用状态 text,检定日期 text,检定有效期 text,检定前率定 text,检定后率定 text,碳化测尺 text,检定证号 text,建设单位 text,";
                creatStr += "浇筑日期 text,设计等级 text,输出方式 text,抽样基数 text,抽样数量 text,抽样地点 text,抽样日期 text,抽样人 text,自定义1 text,自定义2 text,";
                creatStr += "自定义3 text,自定义4 text,自定义5 text,主检1 text,主检2 text,审核 text,批准 text,签发 text,主管 text,";
                creatStr += "构件数 int,批量数 int,primary key(报告ID,工程名称),foreign key(工程名称) references 工程表(工程名称) on update cascade on delete cascade)";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //批量表
                creatStr = "create table 批量表(批量名称 text,工程名称 text not null,批量ID text not null,报告ID text,检测 text,审核 text,复核 text,推定值 Float,标准差 Float,";
                creatStr += "平均值 Float,最小值 Float,测区最大碳化 Float,批量结论 text,强度结论 text,砼设计等级 int,创建日期 DateTime,检测日期 DateTime,";
                creatStr += "浇筑日期 DateTime,构件数 int,primary key(批量ID,工程名称),foreign key(工程名称) references 工程表(工程名称) on update cascade on delete cascade)";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //sn表
                creatStr = "create table SN(sn text not null,primary key(sn))";
                // SN holds one text column that is its own primary key, so a duplicate value is
                // rejected on insert.
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                //图片保存表
                creatStr = "create table 构件图片(ID integer,工程名称 text,构件ID text,图片名称 text,primary key(ID,构件ID),";
                creatStr += "foreign key(工程名称) references 工程表(工程名称) on update cascade on delete cascade)";
                cmd.CommandText = creatStr;
                cmd.ExecuteNonQuery();

                // Reached only when every statement above ran.
                return true;
            }
            catch (Exception e)
            {
                // Errors here go only to the console, not to the logger; the caller sees just
                // false.
                Console.WriteLine(e.Message);
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// 修复错误数据
        /// </summary>
        public string FixError()
        {
            string sql;
            string ret = null; 

            //数据库连接时工程均要清为关闭状态
            sql = "UPDATE 工程表 SET 用户 = 0";
            // Clears the open marker on every project, so projects left marked open by an earlier
            // session can be opened and deleted again. If this fails, its message is returned at
            // once and the account reset is not attempted.
            UpdateSql(sql, ref ret);
            if (!string.IsNullOrEmpty(ret))
                return ret;

            //账户登录状态置位false
            sql = "UPDATE 账户表 SET 状态 = 0";
            // ret is reset because UpdateSql appends to the string it is given. The value returned
            // is then null on success, or the account-reset error alone.
            ret = null;
            UpdateSql(sql, ref ret);


            return ret;
        }

        /// <summary>
        /// 处理工程
        /// </summary>
        /// <param name="strPrjName"></param>
        /// <param name="prjInfo"></param>
        /// <param name="strEx"></param>
        public void OpenProject(string strPrjName, CProject prjInfo, ref string strEx)
        {
            // strEx starts null, so a null result after return means no error was recorded; the
            // closed-database path below also leaves it null.
            strEx = null;
            if (string.IsNullOrEmpty(strPrjName))
            {
                strEx = "工程名称不能为空!";
                return;
            }

            // The previous DataSet is disposed and a fresh empty one attached before the
            // connection is checked. On every path past the name check, prjInfo therefore ends up
            // with a new DataSet, possibly empty.
            if (prjInfo.DataSet != null)
                prjInfo.DataSet.Dispose();
            DataSet ds = new DataSet();
            prjInfo.DataSet = ds;

            // With no connection, the method returns with an empty DataSet and no message.
            if (!IsOpened())
                return;

            SQLiteDataAdapter m_da = new SQLiteDataAdapter();
            // AddWithKey copies each table's primary key into the DataTable. The command builders
            // used when saving need those keys to generate UPDATE and DELETE statements for these
            // tables.
            m_da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(m_da);
            try
            {
                string sql;
                sql = "select * from 工程表 where 工程名称 = '" + EscapeSqlString(strPrjName) + "'";
                m_da.SelectCommand = _connection.CreateCommand();
                m_da.SelectCommand.CommandText = sql;
                // Each Fill call creates a DataTable named by its second argument; the Export,
                // Import and Save methods all look tables up by these names.
                m_da.Fill(ds, "工程表");

                // An unknown name stops here with a message; the DataSet then holds only the empty
                // 工程表.
                if (ds.Tables["工程表"].Rows.Count == 0)
                {
                    strEx = "数据库中不存在该工程名!";
                    return;
                }

                //首先读取所有构件
                sql = "select * from 构件表 where 工程名称 = '" + EscapeSqlString(strPrjName) + "'order by [构件ID] asc";
                // 构件ID is text, so ordering is lexical: IDs 2, 10 and 1 load as 1, 10, 2. Parts
                // are added to the project in this order.
                m_da.SelectCommand.CommandText = sql;
                m_da.Fill(ds, "构件表");

                //首先读取所有批量
                sql = "select * from 批量表 where 工程名称 = '" + EscapeSqlString(strPrjName) + "'order by [批量ID] asc";
                m_da.SelectCommand.CommandText = sql;
                m_da.Fill(ds, "批量表");

                //首先读取所有报告
                sql = "select * from 报告表 where 工程名称 = '" + EscapeSqlString(strPrjName) + "' order by [报告ID] asc";
                m_da.SelectCommand.CommandText = sql;
                m_da.Fill(ds, "报告表");

                // ExportPartRow and ImportAreaTable both pick a part's areas from this table with
                // Select. They pair areas with rows by relying on Select returning those rows in
                // the same order both times.
                sql = "select * from 测区表 where 工程名称 = '" + EscapeSqlString(strPrjName) + "'order by[ID] asc";
                m_da.SelectCommand.CommandText = sql;
                m_da.Fill(ds, "测区表");

                sql = "select * from 构件图片 where 工程名称 = '" + EscapeSqlString(strPrjName) + "'order by[ID] asc";
                m_da.SelectCommand.CommandText = sql;
                m_da.Fill(ds, "构件图片");
            }
            catch (Exception e)
            {
                // On any Fill failure, the tables loaded so far stay in the DataSet, the message
                // goes to strEx and no objects are built.
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                strEx = e.Message;
                Console.WriteLine(e.Message);
                return;
            }
            finally
            {
                m_da.Dispose();
            }

            //将工程表中的数据写到prj，并读取报告表，批量表，构件表和测区表
            prjInfo.Init();
            ExportPrjTable(ds.Tables["工程表"].Rows[0], prjInfo, ref strEx);
            // Rows just filled are in the Unchanged state, so this save sends a statement only if
            // something between Fill and here modified the 工程表 row.
            SavePrjTable(prjInfo, ref strEx);
        }

        /// <summary>
        /// Requires a project loaded by OpenProject, since Rows[0] must exist. Setting 用户 to 0
        /// marks the project closed in the file once SavePrjTable succeeds. Only the 工程表 row is
        /// saved; edits in other tables that SaveProject did not already write go away with the
        /// DataSet.
        /// </summary>
        public void CloseProject(CProject prjInfo, ref string str)
        {
            prjInfo.DataSet.Tables["工程表"].Rows[0]["用户"] = 0;
            SavePrjTable(prjInfo, ref str);
            prjInfo.DataSet.Dispose();
            prjInfo.DataSet = null;
        }
        /// <summary>
        /// 新建工程名称
        /// </summary>
        /// <param name="strPrjName"></param>
        /// <param name="Ex"></param>
        public void NewProject(string strPrjName, ref string Ex)
        {
            if (string.IsNullOrEmpty(strPrjName))
            {
                Ex = "工程名称不能为空!";
                return;
            }
            // Loads the whole 工程表 so the duplicate check can run in memory, and so the adapter in
            // UpdateTable sees the table's full schema.
            DataTable dt = new DataTable();
            string sql = "select * from 工程表";
            InquireDB(sql, dt, ref Ex);
            DataRow[] rows = dt.Select("工程名称 = '" + EscapeSqlString(strPrjName) + "'");
            if (rows.Length != 0)
            {
                dt.Dispose();
                Ex += "该工程已存在,请使用别的工程名称!";
                return;
            }
            DataRow newRow = dt.NewRow();
            newRow["工程名称"] = strPrjName;
            // 用户 is declared not null, so the new row needs a value; 0 marks the project as not
            // open.
            newRow["用户"] = 0;//未操作状态


            dt.Rows.Add(newRow);
            // UpdateTable inserts the Added row, then refills dt from the same query.
            UpdateTable(sql, dt, ref Ex);
            dt.Dispose();
        }
        /// <summary>
        /// 删除工程名称
        /// </summary>
        /// <param name="strPrjName"></param>
        /// <param name="Ex"></param>
        public void DelProject(string strPrjName, ref string Ex)
        {
            if (string.IsNullOrEmpty(strPrjName))
            {
                Ex = "工程名称不能为空!";
                return;
            }
            DataTable dt = new DataTable();
            string sql = "select * from 工程表 where 工程名称 = '" + EscapeSqlString(strPrjName) + "'";
            InquireDB(sql, dt, ref Ex);
            if (dt.Rows.Count == 0)
            {
                Ex += "该工程不存在!";
                dt.Dispose();
                return;
            }

            // A project whose 用户 is above 0 is treated as open and is not deleted. The reset that
            // clears 用户 on every row is what lets stale marks go away.
            if (Convert.ToInt32(dt.Rows[0]["用户"]) > 0)
            {
                Ex += "该工程已被打开，请关闭工程再删除!";
                return;
            }

            // Delete only marks the row. UpdateTable turns it into a DELETE, and the cascading
            // foreign keys enabled in Open then remove the project's parts, areas, batches,
            // reports and photos.
            dt.Rows[0].Delete();
            UpdateTable(sql, dt, ref Ex);
            dt.Dispose();
        }

        #region DataSet操作
        /// <summary>
        /// 把数据库查询到的结果自己存进一个datatable
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dt"></param>
        /// <param name="Ex"></param>
        /// <returns></returns>
        public bool InquireDB(string sql, DataTable dt, ref string Ex)
        {
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return false;
            }

            using (SQLiteDataAdapter m_da = new SQLiteDataAdapter(sql, _connection))
            {
                SQLiteCommandBuilder build = new SQLiteCommandBuilder(m_da);
                try
                {
                    // Clear removes rows but keeps columns, so the same dt can be refilled
                    // repeatedly; Fill adds only columns that dt does not already have.
                    dt.Clear();
                    m_da.Fill(dt);
                }
                catch (Exception e)
                {
                    Ex = e.Message;
                    return false;
                }

            }
            return true;
        }

        public void UpdateTable(string sql, DataTable dt, ref string Ex)
        {
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return;
            }
            SQLiteDataAdapter m_da = new SQLiteDataAdapter(sql, _connection);
            SQLiteCommandBuilder build = new SQLiteCommandBuilder(m_da);

            try
            {
                // The command builder derives INSERT, UPDATE and DELETE statements from the
                // single-table select in sql. Update sends one statement per Added, Modified or
                // Deleted row and accepts each row as it succeeds.
                m_da.Update(dt);//通过这句话更新数据库
                // The reload clears and refills dt, so afterwards dt mirrors the file rather than
                // the pending edits. InquireDB assigns rather than appends, so a reload error
                // replaces any message collected earlier.
                InquireDB(sql, dt, ref Ex);//同时也会给本地datatable赋值
            }
            catch (Exception e)
            {
                Ex = Ex + e.Message;
            }
            finally
            {
                m_da.Dispose();
            }
        }
        #endregion

        #region 从数据库到求精
        /// <summary>
        /// 从工程名称的名称记录中读取数据
        /// </summary>
        /// <param name="dr"></param>
        private void ExportPrjTable(DataRow dr, CProject prjInfo, ref string Ex)
        {
            //首先给工程名称表赋值
            prjInfo.PrjName = dr["工程名称"].ToString();
            // Columns 1 to 20 map one to one onto basic strings 0 to 19; for example, column 5
            // (建设单位) becomes basic string 4. Null columns leave the string as Init set it.
            int i = 0;
            i = 1;
            for (int j = 0; j < 20; j++)
            {
                if (!dr.IsNull(i)) prjInfo.SetBasicString(j, dr[i].ToString());
                i++;
            }
            //读取
            if (!dr.IsNull(i))
            {
                // 委托日期 text that does not parse falls back to today's date instead of failing the
                // load.
                try
                {
                    prjInfo.ConsignDate = Convert.ToDateTime(dr[i].ToString());
                }
                catch (Exception)
                {
                    prjInfo.ConsignDate = DateTime.Today;
                }
            }
            // The counters at 22 to 27 are read in schema order. The child Export methods later
            // overwrite PartNum, BatchNum and ReportNum with the actual row counts. Column 30
            // (用户) is not read here.
            i++;
            if (!dr.IsNull(i))
            {
                prjInfo.CurPartIndex = Convert.ToInt32(dr[i].ToString());
            }
            i++;
            if (!dr.IsNull(i))
            {
                prjInfo.PartNum = Convert.ToInt32(dr[i].ToString());
            }
            i++;
            if (!dr.IsNull(i))
            {
                prjInfo.CurBatchIndex = Convert.ToInt32(dr[i].ToString());
            }
            i++;
            if (!dr.IsNull(i))
            {
                prjInfo.BatchNum = Convert.ToInt32(dr[i].ToString());
            }
            i++;
            if (!dr.IsNull(i))
            {
                prjInfo.CurReportIndex = Convert.ToInt32(dr[i].ToString());
            }
            i++;
            if (!dr.IsNull(i))
            {
                prjInfo.ReportNum = Convert.ToInt32(dr[i].ToString());
            }
            i++;
            if (!dr.IsNull(i))
            {
                prjInfo.SpecID = dr[i].ToString();
            }
            i++;
            if (!dr.IsNull(i))
            {
                try
                {
                    prjInfo.CreateDate = Convert.ToDateTime(dr[i].ToString());
                }
                catch (Exception)
                {
                    prjInfo.CreateDate = DateTime.Today;
                }

            }
            // Parts load before batches and reports, and each child method reads a table
            // OpenProject already filled.
            ExportPartTable(prjInfo.DataSet.Tables["构件表"], prjInfo, ref Ex);
            ExportBatchTable(prjInfo.DataSet.Tables["批量表"], prjInfo, ref Ex);
            ExportReportTable(prjInfo.DataSet.Tables["报告表"], prjInfo, ref Ex);
        }
        /// <summary>
        /// 从数据库中得到构件信息
        /// </summary>
        /// <param name="dt"></param>
        private void ExportPartTable(DataTable dt, CProject prj, ref string Ex)
        {
            // The row count wins over the stored count: a project whose row says 5 parts but has 3
            // part rows ends with PartNum 3.
            int n = dt.Rows.Count;
            if (prj.PartNum != n)
            {
                prj.PartNum = n;
            }
            if (n <= 0)
                return;
            // Each part gets its fields, then its photo names, and only then is added to the
            // project.
            for (int i = 0; i < n; i++)
            {
                CPartData tmppart = new CPartData();

                //先给构件表赋值
                ExportPartRow(prj, dt.Rows[i], tmppart, ref Ex);
                //再给图片表赋值
                ExportPicTable(prj, tmppart, ref Ex);

                //一次性添加到prj数据里
                prj.AddPartFromDB(tmppart);

            }
        }
        /// <summary>
        /// 从数据库中得到图片信息
        /// </summary>
        private void ExportPicTable(CProject prj, CPartData part, ref string Ex)
        {
            // The photo table already holds only this project's rows, so matching on 构件ID alone is
            // enough. Each matching row adds one photo name to the part.
            string sql = "构件ID = '" + part.PartID + "'";
            DataRow[] drs = prj.DataSet.Tables["构件图片"].Select(sql);
            for (int i = 0; i < drs.Length; i++)
            {
                part.addPartPhoto(drs[i]["图片名称"].ToString());
            }
        }
        /// <summary>
        /// 把构件表中的数据读进CPartData
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="part"></param>
        private void ExportPartRow(CProject prj, DataRow dr, CPartData part, ref string Ex)
        {
            // Columns are consumed strictly in schema order by advancing i. Inserting a column in
            // CreateTables without adjusting this walk shifts every later field.
            int i = 0;
            if (!dr.IsNull(i)) part.PartName = dr[i].ToString();
            i++;
            part.PrjName = dr[i].ToString();
            i++;
            part.PartID = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) part.PartStatus = (PartState)Convert.ToInt32(dr[i].ToString());
            i++;
            // 测面情况 is four digits, one per enum: "1203" gives angle 1, side 2, environment 0 and
            // surface 3. Shorter text or a non-digit throws, and the exception leaves OpenProject.
            if (!dr.IsNull(i))
            {
                string tmps = dr[i].ToString();
                TestSurState tmpss;
                tmpss.angle = (TestAngle)Convert.ToInt32(tmps.Substring(0, 1));
                tmpss.side = (TestSide)Convert.ToInt32(tmps.Substring(1, 1));
                tmpss.enviroment = (TestEnvironment)Convert.ToInt32(tmps.Substring(2, 1));
                tmpss.surface = (TestSur)Convert.ToInt32(tmps.Substring(3, 1));
                part.SideState = tmpss;
            }
            i++;
            if (!dr.IsNull(i)) part.IsPump = Convert.ToBoolean(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.csMaxStrength = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) part.csMinStrength = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) part.CarbAve = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.CarbMax = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.CarbDiffer = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.CarbTestCount = Convert.ToInt32(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.DesignClass = (DesignClass)Convert.ToInt32(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.TestTime = Convert.ToDateTime(dr[i].ToString());
            i++;
            if (!dr.IsNull(i))
            {
                part.PourTime = Convert.ToDateTime(dr[i].ToString());
            }
            i++;
            if (!dr.IsNull(i))
            {
                part.ImportTime = Convert.ToDateTime(dr[i].ToString());
            }
            i++;

            // Columns 16 to 22 fill person slots 0 to 6, then 23 to 43 fill string slots 0 to 20;
            // null columns leave the slot untouched.
            for (int j = 0; j < 7; j++)
            {
                if (!dr.IsNull(i))
                {
                    part.SetPersons(j, dr[i].ToString());
                }
                i++;
            }
            for (int j = 0; j < 21; j++)
            {
                if (!dr.IsNull(i))
                {
                    part.SetStrings(j, dr[i].ToString());
                }
                i++;
            }
            if (!dr.IsNull(i))
                part.PartStren = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i))
                part.PartSD = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i))
                part.PartAve = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i))
                part.PartMin = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i))
                part.BianYi = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i))
                part.XinModify = Convert.ToDouble(dr[i].ToString());
            // These increments skip 达到设计等级 and 是否合格. ImportPartTable writes both, but they are not
            // read back into the part.
            i++;
            i++;
            i++;
            if (!dr.IsNull(i)) part.PartConclusion = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) part.CarbConclusion = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) part.PartEva = (PartEvaluation)Convert.ToInt32(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.CalMode = Convert.ToInt32(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) part.BatchID = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) part.ReportID = dr[i].ToString();
            i++;
            if (!dr.IsNull(i))
            {
                part.AreaNum = Convert.ToInt32(dr[i].ToString());
            }



            //读取测区数据 
            string strw = "构件ID = '" + part.PartID + "'";
            // Areas come from the project-wide 测区表 loaded earlier. When that table is absent, the
            // part keeps the count read above and gets no areas.
            DataTable dtArea = prj.DataSet.Tables["测区表"];
            if (dtArea == null)
                return;
            DataRow[] areaDrs = dtArea.Select(strw);
            // As with parts, the row count wins over the stored 测区数.
            if (areaDrs.Length != part.AreaNum)
            {
                part.AreaNum = areaDrs.Length;
            }
            if (areaDrs.Length == 0)
                return;
            for (int j = 0; j < areaDrs.Length; j++)
            {
                CAreaData tmpArea = new CAreaData();
                ExportAreaRow(areaDrs[j], tmpArea);

                part.AddAreaFromDB(tmpArea);
            }
        }
        /// <summary>
        /// 把datatable里的每行数据读进CAreaData
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="area"></param>
        private void ExportAreaRow(DataRow dr, CAreaData area)
        {
            int i = 0;
            // Column 0 is part of the primary key, so it is never null in rows read from the file;
            // it is parsed without a null check.
            area.AreaID = Convert.ToInt32(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.AreaName = dr[i].ToString();
            i++;
            if (!dr.IsNull(i))
            {
                string tmps = dr[i].ToString();
                TestSurState tmpss;
                tmpss.angle = (TestAngle)Convert.ToInt32(tmps.Substring(0, 1));
                tmpss.side = (TestSide)Convert.ToInt32(tmps.Substring(1, 1));
                tmpss.enviroment = (TestEnvironment)Convert.ToInt32(tmps.Substring(2, 1));
                tmpss.surface = (TestSur)Convert.ToInt32(tmps.Substring(3, 1));
                area.SurState = tmpss;
            }
            i++;
            // 测区数据 holds the rebound readings as comma-separated integers, each passed to
            // AddRebound in order. A null or empty column becomes one empty string, which
            // Convert.ToInt32 rejects with an exception.
            string[] strNums = dr[i].ToString().Split(new char[] { ',' });
            foreach (string str in strNums)
            {
                int num = Convert.ToInt32(str);
                area.AddRebound(num);
            }
            i++;
            if (!dr.IsNull(i)) area.AveVal = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.AngleModifyVal = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.SideModifyVal = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.PumpModifyVal = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.XinModifyVal = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.AreaStrength = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.AreaStrengthHS = Convert.ToDouble(dr[i].ToString());
            i++;
            strNums = dr[i].ToString().Split(new char[] { ',' });
            // 碳化信息 is written as a count, an input flag and three readings, each followed by a
            // comma, so Split yields six items with an empty last one. For example,
            // "3,1,1.25,0.50,0.0," gives CarbCount 3 and readings 1.25, 0.5 and 0. The flag at
            // index 1 is not read back.
            area.CarbCount = Convert.ToInt32(strNums[0]);
            area.SetCarbDataAt(0, Convert.ToDouble(strNums[2]));
            area.SetCarbDataAt(1, Convert.ToDouble(strNums[3]));
            area.SetCarbDataAt(2, Convert.ToDouble(strNums[4]));
            i++;
            if (!dr.IsNull(i)) area.CarbAveVal = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) area.PartID = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) area.PrjName = dr[i].ToString();
        }
        /// <summary>
        /// 把数据库批量表读进batch
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="batch"></param>
        private void ExportBatchRow(DataRow dr, CBatch batch)
        {
            // Project name and batch ID are read without null checks because the schema declares
            // both not null.
            int i = 0;
            if (!dr.IsNull(i)) batch.Name = dr[i].ToString();
            i++;
            batch.PrjName = dr[i].ToString();
            i++;
            batch.ID = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) batch.ReportID = dr[i].ToString();
            i++;
            // Columns 4 to 6 (检测, 审核, 复核) fill batch string slots 0 to 2.
            for (int j = 0; j < 3; j++)
            {
                if (!dr.IsNull(i)) batch.SetStrings(j, dr[i].ToString());
                i++;
            }
            if (!dr.IsNull(i)) batch.BatchStrenVal = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.BatchStandardDeviation = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.BatchAve = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.BatchMin = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.AreaMaxCarb = Convert.ToDouble(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.BatchConclusion = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) batch.CalConclusion = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) batch.BatchDesignClass = (DesignClass)Convert.ToInt32(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.CreateTime = Convert.ToDateTime(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.TestTime = Convert.ToDateTime(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.PourTime = Convert.ToDateTime(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) batch.PartNum = Convert.ToInt32(dr[i].ToString());
        }
        /// <summary>
        /// 给批量表赋值
        /// </summary>
        /// <param name="dt"></param>
        private void ExportBatchTable(DataTable dt, CProject prj, ref string Ex)
        {
            // As with parts, the number of loaded rows replaces the stored 批量数.
            int n = dt.Rows.Count;
            if (prj.BatchNum != n)
            {
                prj.BatchNum = n;
            }
            if (n <= 0)
                return;
            for (int i = 0; i < n; i++)
            {
                CBatch tmpbatch = new CBatch();

                //先给批量表赋值
                ExportBatchRow(dt.Rows[i], tmpbatch);

                prj.AddBatchFromDB(tmpbatch);
                // InitBatchParts receives the loop index, so this relies on AddBatchFromDB placing
                // the new batch at index i.
                prj.InitBatchParts(i);

                // After linking, the live part count replaces the stored one; for example, a
                // stored 8 with 6 linked parts becomes 6.
                if (tmpbatch.PartNum != tmpbatch.PartCount)
                {
                    tmpbatch.PartNum = tmpbatch.PartCount;
                }
            }

        }
        /// <summary>
        /// 把报告名称表数据读进报告名称类数据
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="report"></param>
        private void ExportReportRow(DataRow dr, CReport report)
        {
            // Unlike the part and batch walks, every report column, including project and ID, is
            // read only when not null.
            int i = 0;
            if (!dr.IsNull(i)) report.ReportName = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) report.PrjName = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) report.ReportID = dr[i].ToString();
            i++;
            if (!dr.IsNull(i)) report.CreateTime = Convert.ToDateTime(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) report.ReportDate = Convert.ToDateTime(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) report.SignDate = Convert.ToDateTime(dr[i].ToString());
            i++;
            // Columns 6 to 43 fill report string slots 0 to 37; then columns 44 to 49 (主检1 to 主管)
            // fill signer slots 0 to 5.
            for (int j = 0; j < 38; j++)
            {
                if (!dr.IsNull(i))
                    report.SetString(j, dr[i].ToString());
                i++;
            }
            for (int j = 0; j < 6; j++)
            {
                if (!dr.IsNull(i))
                    report.SetTestPerson(j, dr[i].ToString());
                i++;
            }
            if (!dr.IsNull(i)) report.PartNum = Convert.ToInt32(dr[i].ToString());
            i++;
            if (!dr.IsNull(i)) report.BatchNum = Convert.ToInt32(dr[i].ToString());
            i++;
        }

        /// <summary>
        /// 给报告表赋值
        /// </summary>
        /// <param name="dt"></param>
        private void ExportReportTable(DataTable dt, CProject prj, ref string Ex)
        {

            int n = dt.Rows.Count;
            if (prj.ReportNum != n)
            {
                prj.ReportNum = n;
            }
            if (n <= 0)
                return;
            for (int i = 0; i < n; i++)
            {
                CReport tmpreport = new CReport();

                //先给报告表赋值
                ExportReportRow(dt.Rows[i], tmpreport);

                prj.AddReportFromDB(tmpreport);
                // Parts are linked first and their count checked, then batches the same way. Both
                // Init calls take the loop index, which assumes AddReportFromDB placed this report
                // at index i.
                prj.InitReportParts(i);
                if (tmpreport.PartNum != tmpreport.PartCount)
                {
                    tmpreport.PartNum = tmpreport.PartCount;
                }
                prj.InitReportBatchs(i);
                if (tmpreport.BatchNum != tmpreport.BatchCount)
                {
                    tmpreport.BatchNum = tmpreport.BatchCount;
                }
            }
        }
        /// <summary>
        /// 导入pj的数据集中
        /// </summary>
        /// <param name="prj"></param>
        public void ImportDataSet(CProject prj)
        {
            // Writes object state back into the rows OpenProject loaded; nothing reaches the file
            // until SaveProject. 工程表 must still hold its row, since ImportPrjTable writes to
            // Rows[0].
            DataSet ds = prj.DataSet;
            //首先添加工程表
            ImportPrjTable(prj, ds.Tables["工程表"]);
            //然后报告表
            ImportReportTable(prj, ds.Tables["报告表"]);
            //然后批量表
            ImportBatchTable(prj, ds.Tables["批量表"]);
            //然后构件表
            ImportPartTable(prj, ds.Tables["构件表"]);
            //测区表
            ImportAreaTable(prj, ds.Tables["测区表"]);
            ImportPicTable(prj, ds.Tables["构件图片"]);
        }
        /// <summary>
        /// 导入工程表
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="dt"></param>
        private void ImportPrjTable(CProject prj, DataTable dt)
        {
            // Every column from 工程名称 to 规程ID is overwritten in place; 创建时间 and 用户 after it are
            // left as loaded.
            DataRow dr = dt.Rows[0];//prj单据
            int i = 0;
            dr[i] = prj.PrjName;//第一列是工程名称
            i++;
            // Empty basic strings become DBNull, so a cleared field is stored as NULL rather than
            // empty text.
            for (int j = 0; j < 20; j++)
            {
                if (!string.IsNullOrEmpty(prj.GetBasicString(j)))
                {
                    dr[i] = prj.GetBasicString(j);
                }
                else
                {
                    dr[i] = DBNull.Value;
                }
                i++;//ID+1        
            }
            if (prj.ConsignDate.HasValue)
            {
                dr[i] = prj.ConsignDate;
            }
            else
            {
                dr[i] = DBNull.Value;
            }
            i++;
            // Counts are taken from the live collections (PartCount, BatchCount, ReportCount), not
            // from the PartNum-style fields that the Export methods corrected.
            dr[i] = prj.CurPartIndex;
            i++;
            dr[i] = prj.PartCount;
            i++;
            dr[i] = prj.CurBatchIndex;
            i++;
            dr[i] = prj.BatchCount;
            i++;
            dr[i] = prj.CurReportIndex;
            i++;
            dr[i] = prj.ReportCount;
            i++;
            if (!string.IsNullOrEmpty(prj.SpecID))
            {
                dr[i] = prj.SpecID;
            }
            else
            {
                dr[i] = DBNull.Value;
            }
        }
        /// <summary>
        /// 导入批量表
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private void ImportBatchTable(CProject prj, DataTable dt)
        {
            // With no batches left, every loaded row is marked deleted, and SaveBatchTable sends
            // these as DELETE statements; the deletion list is not consulted in that case.
            if (prj.BatchCount <= 0)
            {
                foreach (DataRow row in dt.Rows)
                    row.Delete();
                return;
            }
            #region 删除
            // Batch IDs recorded for deletion mark their rows deleted. Select returns current rows
            // only, so a row already marked deleted is not matched again.
            for (int i = 0; i < prj.getBeDeleteBathIdCount(); i++)
            {
                string id = prj.getBeDeleteBathIdAt(i);
                DataRow[] drr = dt.Select("批量ID = '" + id + "'");
                foreach (DataRow dr in drr)
                    dr.Delete();
            }

            #endregion
            #region 添加/更新

            for (int i = 0; i < prj.BatchCount; i++)
            {
                CBatch tmp = prj.GetBatch(i);
                // Unmodified batches are skipped, which leaves their rows Unchanged, so the
                // adapter sends nothing for them.
                if (!tmp.IsModify)
                    continue;

                // A missing ID creates a new Added row with its key fields set first, and one
                // match is updated in place. More than one match aborts the whole import with an
                // exception, leaving the rows changed so far as they are.
                DataRow[] drr = dt.Select("批量ID = '" + tmp.ID + "'");
                DataRow dr = null;
                if (drr.Length < 1)
                {
                    dr = dt.NewRow();
                    dr["工程名称"] = tmp.PrjName;
                    dr["批量ID"] = tmp.ID;
                    dt.Rows.Add(dr);
                }
                else if (drr.Length > 1)
                {
                    throw new Exception("多个构件使用相同的id");
                }
                else
                {
                    dr = drr[0];
                }

                // The walk mirrors ExportBatchRow position by position.
                int j = 0;
                dr[j] = tmp.Name;
                j++;
                dr[j] = prj.PrjName;
                j++;
                if (!string.IsNullOrEmpty(tmp.ID))
                    dr[j] = tmp.ID;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (!string.IsNullOrEmpty(tmp.ReportID))
                    dr[j] = tmp.ReportID;
                else
                    dr[j] = DBNull.Value;
                j++;
                for (int k = 0; k < 3; k++)
                {
                    if (!string.IsNullOrEmpty(tmp.GetStrings(k)))
                        dr[j] = tmp.GetStrings(k);
                    else
                        dr[j] = DBNull.Value;
                    j++;
                }


                // A result of zero or less is stored as NULL. Reading it back leaves the batch
                // field at its default, so 0 and NULL load the same way.
                if (tmp.BatchStrenVal > 0)
                    dr[j] = tmp.BatchStrenVal;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.BatchStandardDeviation > 0)
                    dr[j] = tmp.BatchStandardDeviation;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.BatchAve > 0)
                    dr[j] = tmp.BatchAve;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.BatchMin > 0)
                    dr[j] = tmp.BatchMin;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.AreaMaxCarb > 0)
                    dr[j] = tmp.AreaMaxCarb;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (!string.IsNullOrEmpty(tmp.BatchConclusion))
                    dr[j] = tmp.BatchConclusion;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (!string.IsNullOrEmpty(tmp.CalConclusion))
                    dr[j] = tmp.CalConclusion;
                else
                    dr[j] = DBNull.Value;
                j++;
                dr[j] = (int)tmp.BatchDesignClass;
                j++;
                // These fields are nullable dates, so a missing value becomes DBNull.
                if (tmp.CreateTime != null)
                    dr[j] = tmp.CreateTime;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.TestTime != null)
                    dr[j] = tmp.TestTime;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.PourTime != null)
                    dr[j] = tmp.PourTime;
                else
                    dr[j] = DBNull.Value;
                j++;

                // 构件数 gets the count of parts currently linked to the batch.
                dr[j] = tmp.PartCount;
            }
            #endregion
        }
        /// <summary>
        /// 导入报告表
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private void ImportReportTable(CProject prj, DataTable dt)
        {
            // Follows the same pattern as the batches, keyed by 报告ID: delete everything when no
            // reports remain, mark listed IDs deleted, then add or update the modified reports.
            if (prj.ReportCount <= 0)
            {
                foreach (DataRow row in dt.Rows)
                    row.Delete();
                return;
            }
            #region 删除

            for (int i = 0; i < prj.getBeDeleteReportIdCount(); i++)
            {
                string id = prj.getBeDeleteReportIdAt(i);
                DataRow[] drr = dt.Select("报告ID = '" + id + "'");
                foreach (DataRow dr in drr)
                    dr.Delete();
            }

            #endregion
            #region 添加/更新

            for (int i = 0; i < prj.ReportCount; i++)
            {
                CReport tmp = prj.GetReport(i);
                if (!tmp.IsModify)
                    continue;

                DataRow[] drr = dt.Select("报告ID = '" + tmp.ReportID + "'");
                DataRow dr = null;
                if (drr.Length < 1)
                {
                    dr = dt.NewRow();
                    dr["工程名称"] = tmp.PrjName;
                    dr["报告ID"] = tmp.ReportID;
                    dt.Rows.Add(dr);
                }
                else if (drr.Length > 1)
                {
                    throw new Exception("多个构件使用相同的id");
                }
                else
                {
                    dr = drr[0];
                }
                //添加
                int j = 0;
                // Positions follow ExportReportRow: name, project, ID, three dates, 38 strings, 6
                // signers, then the part and batch counts.
                if (!string.IsNullOrEmpty(tmp.ReportName))
                    dr[j] = tmp.ReportName;
                else
                    dr[j] = DBNull.Value;
                j++;
                dr[j] = prj.PrjName;
                j++;
                dr[j] = tmp.ReportID;
                j++;
                if (tmp.CreateTime != null)
                    dr[j] = tmp.CreateTime;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.ReportDate != null)
                    dr[j] = tmp.ReportDate;
                else
                    dr[j] = DBNull.Value;
                j++;
                if (tmp.SignDate != null)
                    dr[j] = tmp.SignDate;
                else
                    dr[j] = DBNull.Value;
                j++;
                for (int k = 0; k < 38; k++)
                {
                    if (!string.IsNullOrEmpty(tmp.GetString(k)))
                        dr[j] = tmp.GetString(k);
                    else
                        dr[j] = DBNull.Value;
                    j++;
                }
                // Signers are fetched with the second argument true, the same form InsertReport
                // writes, and an empty result is stored as NULL.
                for (int k = 0; k < 6; k++)
                {
                    if (!string.IsNullOrEmpty(tmp.GetTestPerson(k, true)))
                        dr[j] = tmp.GetTestPerson(k, true);
                    else
                        dr[j] = DBNull.Value;
                    j++;
                }
                // The last two columns take the counts of linked parts and batches.
                dr[j] = tmp.PartCount;
                j++;
                dr[j] = tmp.BatchCount;
            }
            #endregion
        }
        /// <summary>
        /// 导入构件表
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private void ImportPartTable(CProject prj, DataTable dt)
        {
            // With no parts left, every part row is marked deleted; this method leaves their area
            // rows untouched.
            if (prj.PartCount <= 0)
            {

                foreach (DataRow row in dt.Rows)
                    row.Delete();
                return;
            }

            #region 删除

            for (int i = 0; i < prj.getBeDeletePartIdCount(); i++)
            {
                string id = prj.getBeDeletePartIdAt(i);
                DataRow[] drr = dt.Select("构件ID = '" + id + "'");
                foreach (DataRow dr in drr)
                    dr.Delete();
            }

            #endregion
            #region 添加/更新

            // Modified parts are matched by 构件ID, and a duplicate ID throws before any field of
            // that part is written.
            for (int i = 0; i < prj.PartCount; i++)
            {
                CPartData tmp = prj.GetPartAt(i);
                if (!tmp.IsModify)
                    continue;

                DataRow[] drr = dt.Select("构件ID = '" + tmp.PartID + "'");
                DataRow dr = null;
                if (drr.Length < 1)
                {
                    dr = dt.NewRow();
                    dr["工程名称"] = tmp.PrjName;
                    dr["构件ID"] = tmp.PartID;
                    dt.Rows.Add(dr);
                }
                else if (drr.Length > 1)
                {
                    throw new Exception("多个构件使用相同的id");
                }
                else
                {
                    dr = drr[0];
                }

                int j = 0;
                if (string.IsNullOrEmpty(tmp.PartName)) dr[j] = DBNull.Value; else dr[j] = tmp.PartName; j++;
                dr[j] = prj.PrjName; j++;
                dr[j] = tmp.PartID; j++;
                dr[j] = (int)tmp.PartStatus; j++;
                // The four surface enums are packed one digit each, so angle 1, side 2,
                // environment 0 and surface 3 give "1203", which ExportPartRow splits back. Each
                // enum value must stay within 0 to 9 for this to round-trip.
                string intStr = string.Format("{0}{1}{2}{3}",
                    (int)tmp.SideState.angle, (int)tmp.SideState.side,
                    (int)tmp.SideState.enviroment, (int)tmp.SideState.surface);
                dr[j] = intStr; j++;
                dr[j] = tmp.IsPump; j++;
                if (string.IsNullOrEmpty(tmp.csMaxStrength)) dr[j] = DBNull.Value; else dr[j] = tmp.csMaxStrength; j++;
                if (string.IsNullOrEmpty(tmp.csMinStrength)) dr[j] = DBNull.Value; else dr[j] = tmp.csMinStrength; j++;
                // Carbonation values mark absence with a negative number, so 0 is kept here, while
                // the strength results below treat 0 or less as absent.
                if (tmp.CarbAve < 0) dr[j] = DBNull.Value; else dr[j] = tmp.CarbAve; j++;
                if (tmp.CarbMax < 0) dr[j] = DBNull.Value; else dr[j] = tmp.CarbMax; j++;
                if (tmp.CarbDiffer < 0) dr[j] = DBNull.Value; else dr[j] = tmp.CarbDiffer; j++;
                dr[j] = tmp.CarbTestCount; j++;
                dr[j] = (int)tmp.DesignClass; j++;
                if (tmp.TestTime != null) dr[j] = tmp.TestTime; else dr[j] = DBNull.Value; j++;
                if (tmp.PourTime != null) dr[j] = tmp.PourTime; else dr[j] = DBNull.Value; j++;
                if (tmp.ImportTime != null) dr[j] = tmp.ImportTime; else dr[j] = DBNull.Value; j++;
                for (int k = 0; k < 7; k++)
                {
                    // Emptiness is tested with GetPersons(k), but the value written is
                    // GetPersons(k, true).
                    if (string.IsNullOrEmpty(tmp.GetPersons(k))) dr[j] = DBNull.Value; else dr[j] = tmp.GetPersons(k, true); j++;
                }
                for (int k = 0; k < 21; k++)
                {
                    if (string.IsNullOrEmpty(tmp.GetStrings(k))) dr[j] = DBNull.Value; else dr[j] = tmp.GetStrings(k); j++;
                }
                if (tmp.PartStren <= 0) dr[j] = DBNull.Value; else dr[j] = tmp.PartStren; j++;
                if (tmp.PartSD <= 0) dr[j] = DBNull.Value; else dr[j] = tmp.PartSD; j++;
                if (tmp.PartAve <= 0) dr[j] = DBNull.Value; else dr[j] = tmp.PartAve; j++;
                if (tmp.PartMin <= 0) dr[j] = DBNull.Value; else dr[j] = tmp.PartMin; j++;
                if (tmp.BianYi <= 0) dr[j] = DBNull.Value; else dr[j] = tmp.BianYi; j++;
                if (tmp.XinModify <= 0) dr[j] = DBNull.Value; else dr[j] = tmp.XinModify; j++;
                // 达到设计等级 and 是否合格 are written only from this side; 是否合格 becomes true exactly when
                // QualifiedMark is above 0.
                if (tmp.DesignClassResult <= 0) dr[j] = DBNull.Value; else dr[j] = tmp.DesignClassResult; j++;
                bool tmpQuan = false;
                if (tmp.QualifiedMark <= 0)
                    tmpQuan = false;
                else
                    tmpQuan = true;
                dr[j] = tmpQuan; j++;
                if (string.IsNullOrEmpty(tmp.PartConclusion)) dr[j] = DBNull.Value; else dr[j] = tmp.PartConclusion; j++;
                if (string.IsNullOrEmpty(tmp.CarbConclusion)) dr[j] = DBNull.Value; else dr[j] = tmp.CarbConclusion; j++;
                dr[j] = (int)tmp.PartEva; j++;
                dr[j] = tmp.CalMode; j++;
                // Only the assignment belongs to the if/else; the j++ after it runs on both
                // branches, as with the report ID below.
                if (string.IsNullOrEmpty(tmp.BatchID))
                    dr[j] = DBNull.Value;
                else
                    dr[j] = tmp.BatchID; j++;
                if (string.IsNullOrEmpty(tmp.ReportID))
                    dr[j] = DBNull.Value;
                else
                    dr[j] = tmp.ReportID; j++;
                // 测区数 takes the live area count, which ExportPartRow compares with the area rows
                // on the next load.
                dr[j] = tmp.AreaCount; j++;
            }
            #endregion
        }
        /// <summary>
        /// 导入照片表
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public void ImportPicTable(CProject prj, DataTable dt)
        {
            // With no parts, every photo row is marked deleted.
            if (prj.PartCount <= 0)
            {

                foreach (DataRow row in dt.Rows)
                    row.Delete();
                return;
            }
            // 构件图片 is keyed on ID and 构件ID across all projects, and part IDs repeat between
            // projects, so new IDs continue from the highest ID in the whole table.
            int maxPicId = 0;
            using (var cmd = new SQLiteCommand("select max(ID) from 构件图片", _connection))
            {
                object maxId = cmd.ExecuteScalar();
                if (!(maxId is DBNull))
                    maxPicId = Convert.ToInt32(maxId);
            }
            foreach (DataRow row in dt.Rows)
            {
                DataRowVersion ver = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                object v = row["ID", ver];
                if (!(v is DBNull))
                    maxPicId = Math.Max(maxPicId, Convert.ToInt32(v));
            }
            // Photos are rewritten per part only when PicModify is set. All the part's current
            // photo rows are deleted, and one row per photo name is added, so afterwards the table
            // matches the part's list in order.
            for (int i = 0; i < prj.PartCount; i++)
            {
                CPartData tmp = prj.GetPartAt(i);
                if (!tmp.PicModify)
                    continue;
                //将该构件Id的所有照片项从照片表列表中删除。
                DataRow[] dr1 = dt.Select("构件ID = '" + tmp.PartID + "'");
                foreach (DataRow dr in dr1) dr.Delete();
                //增加新的照片项到照片表列表中
                for (int j = 0; j < tmp.getPartPhotoCount(); j++)
                {
                    // New rows carry project, part ID and photo name, and take the next free ID.
                    DataRow y = dt.NewRow();
                    y["ID"] = ++maxPicId;
                    y["工程名称"] = tmp.PrjName;
                    y["构件ID"] = tmp.PartID;
                    y["图片名称"] = tmp.getPartPhoto(j);
                    dt.Rows.Add(y);
                }
            }
        }

        /// <summary>
        /// Marks every area row of the part deleted. This is needed because 测区表's foreign key
        /// covers only the project, so removing a part row leaves its areas in place. The DELETE
        /// statements reach the file in SaveAreaTable.
        /// </summary>
        public void DelAreaRecord(CProject prj, string partID)
        {
            DataTable dt = prj.DataSet.Tables["测区表"];
            DataRow[] drs = dt.Select("构件ID = '" + partID + "'");
            for (int i = 0; i < drs.Length; i++)
                drs[i].Delete();
        }

        /// <summary>
        /// nRowIndex counts among the part's current rows in table order, and out-of-range values
        /// are ignored. Rows deleted earlier are no longer counted, so deleting index 0 twice
        /// removes the first two areas.
        /// </summary>
        public void DelAreaRecord(CProject prj, string partID, int nRowIndex)
        {
            DataTable dt = prj.DataSet.Tables["测区表"];
            DataRow[] drs = dt.Select("构件ID = '" + partID + "'");
            if (nRowIndex < 0 || nRowIndex > (drs.Length - 1))
                return;
            drs[nRowIndex].Delete();
        }
        /// <summary>
        /// 导入测区表
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private void ImportAreaTable(CProject prj, DataTable dt)
        {
            // Areas are matched to rows by position: area k of a part goes to the k-th current row
            // for that part, in the order Select returns them. This is the same order
            // ExportPartRow used to build the areas.
            int i = 0;
            for (i = 0; i < prj.PartCount; i++)
            {
                CPartData tmppart = prj.GetPartAt(i);
                if (tmppart.AreaCount <= 0)
                    continue;

                DataRow[] drs = dt.Select("构件ID = '" + tmppart.PartID + "'");
                List<int> areaIDs = new List<int>();
                foreach (DataRow dr in drs)
                {
                    areaIDs.Add(Convert.ToInt32(dr["ID"]));
                }

                // The highest existing ID is found by sorting descending, and new rows continue
                // from it. For example, rows with IDs 0, 1 and 2 plus five areas, of which areas 3
                // and 4 changed, give new rows with IDs 3 and 4.
                int maxAreaId = 0;
                if (areaIDs.Count > 0)
                {
                    areaIDs.Sort((a, b) => b.CompareTo(a));
                    maxAreaId = areaIDs[0];
                }
                for (int k = 0; k < tmppart.AreaCount; k++)
                {

                    CAreaData tmparea = tmppart.GetArea(k);
                    // Unchanged areas keep their rows as they are. An area beyond the existing
                    // rows (changed, or come with a part moved in) gets a new ID, which maxAreaId
                    // hands out one at a time.
                    if (!tmparea.IsChanged && drs.Length > k)
                        continue;

                    DataRow dr = null;
                    if (drs.Length <= k)
                    {
                        dr = dt.NewRow();
                        dr["ID"] = (++maxAreaId);
                        dr["构件ID"] = tmppart.PartID;
                        dr["工程名称"] = tmppart.PrjName;
                        dt.Rows.Add(dr);
                    }
                    else
                    {
                        dr = drs[k];
                    }

                    // Writing starts at column 1, so the ID, 构件ID and 工程名称 of an existing row are
                    // never rewritten; for a new row they were set above.
                    int ind = 1;
                    if (string.IsNullOrEmpty(tmparea.AreaName)) dr[ind] = DBNull.Value; else dr[ind] = tmparea.AreaName; ind++;
                    string intStr = string.Format("{0}{1}{2}{3}",
                        (int)tmparea.SurState.angle, (int)tmparea.SurState.side,
                        (int)tmparea.SurState.enviroment, (int)tmparea.SurState.surface);
                    dr[ind] = intStr; ind++;

                    intStr = null;
                    // The sixteen readings are joined with commas and no trailing comma (for
                    // example 36,35,...,40), the form ExportAreaRow splits back into integers.
                    for (int m = 0; m < 15; m++)
                    {
                        intStr += string.Format("{0},", tmparea.GetRebondDataAt(m));
                    }
                    intStr += string.Format("{0}", tmparea.GetRebondDataAt(15));
                    dr[ind] = intStr; ind++;

                    if (tmparea.AveVal <= 0) dr[ind] = DBNull.Value; else dr[ind] = tmparea.AveVal; ind++;
                    // The four modification values are stored as given, including 0, unlike the
                    // average and strengths around them, which store 0 or less as NULL.
                    dr[ind] = tmparea.AngleModifyVal; ind++;
                    dr[ind] = tmparea.SideModifyVal; ind++;
                    dr[ind] = tmparea.PumpModifyVal; ind++;
                    dr[ind] = tmparea.XinModifyVal; ind++;
                    if (tmparea.AreaStrength <= 0) dr[ind] = DBNull.Value; else dr[ind] = tmparea.AreaStrength; ind++;
                    if (tmparea.AreaStrengthHS <= 0) dr[ind] = DBNull.Value; else dr[ind] = tmparea.AreaStrengthHS; ind++;

                    intStr = null;
                    // 碳化信息 is the count, the input flag as 0 or 1, then three readings, each with
                    // a trailing comma.
                    intStr += string.Format("{0},", tmparea.CarbCount);
                    intStr += string.Format("{0},", Convert.ToInt32(tmparea.IsInputCarb));
                    for (int m = 0; m < 3; m++)
                    {
                        // Readings above 0 and below 9.99 keep two decimals, and 0 or anything
                        // from 9.99 up keeps one: 1.2 gives 1.20, 0 gives 0.0 and 12 gives 12.0.
                        if (tmparea.GetCarbDataAt(m) > 0 && tmparea.GetCarbDataAt(m) < 9.99)
                            intStr += string.Format("{0:0.00},", tmparea.GetCarbDataAt(m));
                        else
                            intStr += string.Format("{0:0.0},", tmparea.GetCarbDataAt(m));
                    }
                    dr[ind] = intStr; ind++;
                    // A negative average carbonation stands for no value and is stored as NULL.
                    if (tmparea.CarbAveVal < 0) dr[ind] = DBNull.Value; else dr[ind] = tmparea.CarbAveVal; ind++;
                }
            }
        }
        #endregion

        #region 保存求精到数据库
        /// <summary>
        /// 将最终的数据保存到数据库中
        /// </summary>
        /// <param name="prjInfo"></param>
        /// <param name="strEx"></param>
        public void SaveProject(CProject prjInfo, out string strEx)
        {
            strEx = null;
            // Tables are saved in this order: project, parts, batches, reports, areas, photos. The
            // project row goes first because the child rows' 工程名称 foreign key needs the parent row
            // to exist under the current name. Each step appends its error to strEx, and the
            // remaining steps still run.
            SavePrjTable(prjInfo, ref strEx);
            SavePartTable(prjInfo, ref strEx);
            SaveBatchTable(prjInfo, ref strEx);
            SaveReportTable(prjInfo, ref strEx);
            SaveAreaTable(prjInfo, ref strEx);
            SavePicTable(prjInfo, ref strEx);
        }
        /// <summary>
        /// 将datatable保存到数据库里面
        /// 工程记录只可能增加，不可能删除
        /// </summary>
        public void SavePrjTable(CProject prj, ref string Ex)
        {
            // Not wrapped in a transaction; only this project's single 工程表 row is involved.
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return;
            }

            SQLiteDataAdapter m_da = new SQLiteDataAdapter();
            // The select names just this project's row, and the builder reads its schema and key
            // to build the three commands.
            m_da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(m_da);
            string prjname = EscapeSqlString(prj.PrjName);
            try
            {
                string sql = "select * from 工程表 where 工程名称 = '" + prjname + "'";
                m_da.SelectCommand = _connection.CreateCommand();
                m_da.SelectCommand.CommandText = sql;

                // Without SetAllValues, generated UPDATE statements set only the changed columns.
                // Their WHERE compares original values, so a row changed in the file since loading
                // makes Update throw a concurrency exception, whose message ends up in Ex.
                m_da.UpdateCommand = builder.GetUpdateCommand();
                m_da.InsertCommand = builder.GetInsertCommand();
                m_da.DeleteCommand = builder.GetDeleteCommand();
                // Update accepts each row it writes, so saving the same unchanged row a second
                // time sends nothing.
                m_da.Update(prj.DataSet, "工程表");
            }
            catch (Exception e)
            {
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                Ex = Ex + e.Message;
            }
            finally
            {
                m_da.Dispose();
            }

        }
        /// <summary>
        /// 将batch的数据保存到数据库里面
        /// 批量记录可能增加，可能删除
        /// </summary>
        private void SaveBatchTable(CProject prj, ref string Ex)
        {
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return;
            }
            SQLiteDataAdapter m_da = new SQLiteDataAdapter();
            m_da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(m_da);
            // SetAllValues makes every UPDATE write all columns of the row, not only the changed
            // ones.
            builder.SetAllValues = true;
            string prjname = EscapeSqlString(prj.PrjName);
            // The batch statements run inside one transaction, so they either all commit or, on
            // any error, the file changes for this table are rolled back.
            SQLiteTransaction transaction = _connection.BeginTransaction();
            try
            {
                string sql = "select * from 批量表 where 工程名称 = '" + prjname + "'";
                m_da.SelectCommand = transaction.Connection.CreateCommand();
                m_da.SelectCommand.CommandText = sql;
                m_da.UpdateCommand = builder.GetUpdateCommand();
                m_da.InsertCommand = builder.GetInsertCommand();
                m_da.DeleteCommand = builder.GetDeleteCommand();
                m_da.Update(prj.DataSet, "批量表");
                // AcceptChanges clears any remaining Added, Modified and Deleted states before the
                // commit, so the next save sends only new edits.
                prj.DataSet.Tables["批量表"].AcceptChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                // Undoes this table's file changes; the error is then logged and appended to Ex.
                transaction.Rollback();
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                Ex = Ex + e.Message;
            }
            finally
            {
                transaction.Dispose();
                m_da.Dispose();
            }
        }
        /// <summary>
        /// 将part表写进数据库
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="Ex"></param>
        public void SavePartTable(CProject prj, ref string Ex)
        {
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return;
            }
            SQLiteDataAdapter m_da = new SQLiteDataAdapter();
            m_da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(m_da);
            builder.SetAllValues = true;
            string prjname = EscapeSqlString(prj.PrjName);
            SQLiteTransaction transaction = _connection.BeginTransaction();
            try
            {
                string sql = "select * from 构件表 where 工程名称 = '" + prjname + "'";
                m_da.SelectCommand = transaction.Connection.CreateCommand();
                m_da.SelectCommand.CommandText = sql;
                m_da.UpdateCommand = builder.GetUpdateCommand();
                m_da.InsertCommand = builder.GetInsertCommand();
                m_da.DeleteCommand = builder.GetDeleteCommand();
                // Uses the same transaction pattern as SaveBatchTable, for the 构件表 rows.
                m_da.Update(prj.DataSet, "构件表");
                prj.DataSet.Tables["构件表"].AcceptChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                Ex = Ex + e.Message;
            }
            finally
            {
                transaction.Dispose();
                m_da.Dispose();
            }
        }
        /// <summary>
        /// 将report写进数据库
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="Ex"></param>
        private void SaveReportTable(CProject prj, ref string Ex)
        {
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return;
            }
            // Uses the same transaction pattern for 报告表; this adapter does not set
            // MissingSchemaAction.
            SQLiteDataAdapter m_da = new SQLiteDataAdapter();
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(m_da);
            builder.SetAllValues = true;
            string prjname = EscapeSqlString(prj.PrjName);
            SQLiteTransaction transaction = _connection.BeginTransaction();
            try
            {
                string sql = "select * from 报告表 where 工程名称 = '" + prjname + "'";
                m_da.SelectCommand = transaction.Connection.CreateCommand();
                m_da.SelectCommand.CommandText = sql;
                m_da.UpdateCommand = builder.GetUpdateCommand();
                m_da.InsertCommand = builder.GetInsertCommand();
                m_da.DeleteCommand = builder.GetDeleteCommand();
                m_da.Update(prj.DataSet, "报告表");
                prj.DataSet.Tables["报告表"].AcceptChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                Ex = Ex + e.Message;
            }
            finally
            {
                transaction.Dispose();
                m_da.Dispose();
            }
        }
        /// <summary>
        /// 将area数据写进数据库
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="Ex"></param>
        private void SaveAreaTable(CProject prj, ref string Ex)
        {
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return;
            }
            SQLiteDataAdapter m_da = new SQLiteDataAdapter();
            m_da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(m_da);
            builder.SetAllValues = true;
            string prjname = EscapeSqlString(prj.PrjName);
            SQLiteTransaction transaction = _connection.BeginTransaction();
            try
            {
                string sql = "select * from 测区表 where 工程名称 = '" + prjname + "'";
                m_da.SelectCommand = transaction.Connection.CreateCommand();
                m_da.SelectCommand.CommandText = sql;
                m_da.UpdateCommand = builder.GetUpdateCommand();
                m_da.InsertCommand = builder.GetInsertCommand();
                m_da.DeleteCommand = builder.GetDeleteCommand();
                // Area rows added by ImportAreaTable, and rows deleted by either DelAreaRecord
                // overload, are written here in one transaction.
                m_da.Update(prj.DataSet, "测区表");
                prj.DataSet.Tables["测区表"].AcceptChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                Ex = Ex + e.Message;
            }
            finally
            {
                transaction.Dispose();
                m_da.Dispose();
            }
        }

        /// <summary>
        /// Saves photo rows without a transaction; the deletions and insertions ImportPicTable made
        /// are sent together by a single Update.
        /// </summary>
        private void SavePicTable(CProject prj, ref string Ex)
        {
            if (!IsOpened())
            {
                Ex = "连接数据库失败";
                return;
            }
            SQLiteDataAdapter m_da = new SQLiteDataAdapter();
            m_da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(m_da);
            builder.SetAllValues = true;
            string prjname = EscapeSqlString(prj.PrjName);
            try
            {
                string sql = "select * from 构件图片 where 工程名称 = '" + prjname + "'";
                m_da.SelectCommand = _connection.CreateCommand();
                m_da.SelectCommand.CommandText = sql;
                m_da.UpdateCommand = builder.GetUpdateCommand();
                m_da.InsertCommand = builder.GetInsertCommand();
                m_da.DeleteCommand = builder.GetDeleteCommand();
                m_da.Update(prj.DataSet, "构件图片");
                prj.DataSet.Tables["构件图片"].AcceptChanges();
            }
            catch (Exception e)
            {
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                Ex = Ex + e.Message;
            }
            finally
            {
                m_da.Dispose();
            }
        }
        #endregion

        #region 数据库命令操作
        /// <summary>
        /// 修改数据表
        /// </summary>
        public int UpdateSql(string sql, ref string Err)
        {
            int retnum = 0;
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return 0;
            }

            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            try
            {
                // Returns the number of rows affected. A closed database or a failing statement
                // gives 0, so 0 alone does not show whether an error happened; errors are appended
                // to Err.
                retnum = cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Err = Err + e.Message;
                retnum = 0;
            }
            finally
            {
                cmd.Dispose();
            }
            return retnum;
        }

        /// <summary>
        /// 插入一行工程到数据库
        /// </summary>
        public void InsertPrj(CProject prj, ref string Err)
        {
            // Inserts a new project row from literal SQL with a subset of columns. ConsignDate and
            // CreateDate must both have values, since .Value is read outside the try. Dates go in
            // as short date strings; 批量编号 and 报告编号 start at 1, and 批量数, 报告数 and 用户 start at 0.
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return;
            }

            string sql = null;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            sql = "insert into 工程表 (工程名称,工程地址,委托单位,委托编号,委托日期,建设单位,施工单位,规程ID,创建时间,构件编号,构件数,批量编号,批量数,报告编号,报告数,用户)";
            // Basic strings 0, 1, 2, 4 and 7 fill 工程地址, 委托单位, 委托编号, 建设单位 and 施工单位, matching their
            // positions in 工程表.
            sql += string.Format("values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}',{9},{10},{11},{12},{13},{14},{15})",
                EscapeSqlString(prj.PrjName),
                EscapeSqlString(prj.GetBasicString(0)), EscapeSqlString(prj.GetBasicString(1)), EscapeSqlString(prj.GetBasicString(2)),
                prj.ConsignDate.Value.ToShortDateString(), EscapeSqlString(prj.GetBasicString(4)), EscapeSqlString(prj.GetBasicString(7)), EscapeSqlString(prj.SpecID), prj.CreateDate.Value.ToShortDateString(),
                prj.CurPartIndex, prj.PartCount, 1, 0, 1, 0, 0);
            try
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Err = Err + e.Message;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// 插入一行工程到数据库
        /// </summary>
        public void InsertPrj2(CProject prj, ref string Err)
        {
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return;
            }

            string sql = null;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            sql = "insert into 工程表 (工程名称,工程地址,委托单位,委托编号,设计单位,建设单位,见证单位,见证人,施工单位,";
            sql += "监督单位,监理单位,受检单位,合同编号,保留1,检测性质,记录更改,样品编号,样品说明,检验设备,检验性质,委托人,";
            sql += "委托日期,构件编号,构件数,批量编号,批量数,报告编号,报告数,规程ID,创建时间,用户) values (";
            // Writes every 工程表 column. Unlike ImportPrjTable, empty basic strings are stored as
            // empty text, not NULL.
            string tmps = "";
            //第一个是工程名
            sql += string.Format("'{0}',", EscapeSqlString(prj.PrjName));
            for (int i = 0; i < 20; i++)
            {
                if (!string.IsNullOrEmpty(prj.GetBasicString(i)))
                {
                    tmps = prj.GetBasicString(i);
                }
                else
                {
                    tmps = "";
                }
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
            }

            // A missing 委托日期 becomes SQL null; a set date is written in DateTime's default text
            // form.
            if (!prj.ConsignDate.HasValue)
                sql += "null,";
            else
                sql += string.Format("'{0}',", prj.ConsignDate.Value);


            sql += string.Format("{0},", prj.CurPartIndex);
            sql += string.Format("{0},", prj.PartCount);
            sql += string.Format("{0},", prj.CurBatchIndex);
            sql += string.Format("{0},", prj.BatchCount);
            sql += string.Format("{0},", prj.CurReportIndex);
            sql += string.Format("{0},", prj.ReportCount);

            if (!string.IsNullOrEmpty(prj.SpecID))
            {
                tmps = prj.SpecID;
            }
            else
            {
                tmps = "";
            }
            sql += string.Format("'{0}',", EscapeSqlString(tmps));
            // A missing creation time falls back to the current time.
            if (!prj.CreateDate.HasValue)
                sql += string.Format("'{0}',", DateTime.Now);
            else
                sql += string.Format("'{0}',", prj.CreateDate.Value);


            // 用户 ends as 0, so the new project starts closed.
            sql += "0)";
            try
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Err = Err + e.Message;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// 插入一行构件到数据库
        /// </summary>
        public void InsertPart(CProject prj, ref string Err)
        {
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return;
            }

            string sql = null;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            // Inserts every part of the project with a subset of columns; persons, most strings
            // and the batch and report IDs are left NULL.
            for (int i = 0; i < prj.PartCount; i++)
            {
                CPartData tmp = prj.GetPartAt(i);
                sql = "insert into 构件表(构件名称,工程名称,构件ID,构件状态,测面情况,泵送,最大测强,最小测强,碳化平均,碳化最大,碳化极差,碳化录入次数,设计等级,检测日期,浇筑日期,导入时间,检测部位,回弹仪编号,回弹仪型号,";
                sql += "构件推定值,构件标准差,平均值,最小值,达到设计等级,是否合格,计算结论,碳化结论,评定方式,计算方式,测区数) values(";
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PartName));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PrjName));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PartID));
                sql += string.Format("{0},", (int)tmp.PartStatus);
                string tmps = string.Format("{0}{1}{2}{3}",
                   (int)tmp.SideState.angle, (int)tmp.SideState.side,
                   (int)tmp.SideState.enviroment, (int)tmp.SideState.surface);
                sql += string.Format("'{0}',", tmps);
                // IsPump and the qualified flag go in as unquoted True or False, the text bool
                // takes under string.Format.
                sql += string.Format("{0},", tmp.IsPump);
                if (string.IsNullOrEmpty(tmp.csMaxStrength)) tmps = ""; else tmps = tmp.csMaxStrength;
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                if (string.IsNullOrEmpty(tmp.csMinStrength)) tmps = ""; else tmps = tmp.csMinStrength;
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                sql += string.Format("{0},", tmp.CarbAve);
                sql += string.Format("{0},", tmp.CarbMax);
                sql += string.Format("{0},", tmp.CarbDiffer);
                sql += string.Format("{0},", tmp.CarbTestCount);
                sql += string.Format("{0},", (int)tmp.DesignClass);
                // Test and import times keep their full text; the pour time is cut to the short
                // date.
                if (!tmp.TestTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.TestTime.Value);

                if (!tmp.PourTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.PourTime.Value.ToShortDateString());

                if (!tmp.ImportTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.ImportTime.Value);

                if (string.IsNullOrEmpty(tmp.GetStrings(0))) tmps = ""; else tmps = tmp.GetStrings(0);
                sql += string.Format("'{0}',", EscapeSqlString(tmps));//检测部位

                if (string.IsNullOrEmpty(tmp.GetStrings(10))) tmps = ""; else tmps = tmp.GetStrings(10);
                sql += string.Format("'{0}',", EscapeSqlString(tmps));//回弹仪编号

                if (string.IsNullOrEmpty(tmp.GetStrings(11))) tmps = ""; else tmps = tmp.GetStrings(11);
                sql += string.Format("'{0}',", EscapeSqlString(tmps));//回弹仪型号

                sql += string.Format("{0},", tmp.PartStren);
                sql += string.Format("{0},", tmp.PartSD);
                sql += string.Format("{0},", tmp.PartAve);
                sql += string.Format("{0},", tmp.PartMin);
                sql += string.Format("{0},", tmp.DesignClassResult);
                bool tmpQuan = false;
                if (tmp.QualifiedMark <= 0)
                    tmpQuan = false;
                else
                    tmpQuan = true;
                sql += string.Format("{0},", tmpQuan);
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PartConclusion));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.CarbConclusion));
                sql += string.Format("{0},", (int)tmp.PartEva);
                sql += string.Format("{0},", tmp.CalMode);
                sql += string.Format("{0})", tmp.AreaCount);


                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Err = Err + e.Message;
                }

                // The loop stops at the first non-empty Err, so Err should be empty on entry; a
                // message passed in would stop the loop after the first part.
                if (!string.IsNullOrEmpty(Err))
                    break;
            }
            cmd.Dispose();
        }
        /// <summary>
        /// 插入一行构件到数据库
        /// </summary>
        public void InsertPart2(CProject prj, ref string Err)
        {
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return;
            }

            string sql = null;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            for (int i = 0; i < prj.PartCount; i++)
            {
                CPartData tmp = prj.GetPartAt(i);
                // Writes all 构件表 columns in schema order. Compared with ImportPartTable, empty
                // values become empty text, and numeric results are written even when zero.
                sql = "insert into 构件表(构件名称,工程名称,构件ID,构件状态,测面情况,泵送,最大测强,最小测强,碳化平均,碳化最大,碳化极差,碳化录入次数,设计等级,检测日期,浇筑日期,导入时间,";
                sql += "检测人员,复核人员,审核人员,试验人员,记录人员,校对人员,计算人员,检测部位,备注,检测编号,检测环境,检测原因,检测类型,检测地点,现场描述,混凝土种类,砼生产单位,回弹仪编号,";
                sql += "回弹仪型号,回弹仪厂家,使用状态,检定日期,检定有效期,检定前率定,检定后率定,碳化测尺,检定证号,建设单位,";
                sql += "构件推定值,构件标准差,平均值,最小值,变异系数,比对修正,达到设计等级,是否合格,计算结论,碳化结论,评定方式,计算方式,批量ID,报告ID,测区数) values(";
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PartName));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PrjName));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PartID));
                sql += string.Format("{0},", (int)tmp.PartStatus);
                string tmps = string.Format("{0}{1}{2}{3}",
                   (int)tmp.SideState.angle, (int)tmp.SideState.side,
                   (int)tmp.SideState.enviroment, (int)tmp.SideState.surface);
                sql += string.Format("'{0}',", tmps);
                sql += string.Format("{0},", tmp.IsPump);
                if (string.IsNullOrEmpty(tmp.csMaxStrength)) tmps = ""; else tmps = tmp.csMaxStrength;
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                if (string.IsNullOrEmpty(tmp.csMinStrength)) tmps = ""; else tmps = tmp.csMinStrength;
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                sql += string.Format("{0},", tmp.CarbAve);
                sql += string.Format("{0},", tmp.CarbMax);
                sql += string.Format("{0},", tmp.CarbDiffer);
                sql += string.Format("{0},", tmp.CarbTestCount);
                sql += string.Format("{0},", (int)tmp.DesignClass);
                if (!tmp.TestTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.TestTime.Value);

                if (!tmp.PourTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.PourTime.Value.ToShortDateString());

                if (!tmp.ImportTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.ImportTime.Value);

                // Uses the same person and string slots as ImportPartTable: 7 persons through
                // GetPersons(j, true), then 21 strings.
                for (int j = 0; j < 7; j++)
                {
                    if (string.IsNullOrEmpty(tmp.GetPersons(j))) tmps = ""; else tmps = tmp.GetPersons(j, true);
                    sql += string.Format("'{0}',", EscapeSqlString(tmps));
                }
                for (int j = 0; j < 21; j++)
                {
                    if (string.IsNullOrEmpty(tmp.GetStrings(j))) tmps = ""; else tmps = tmp.GetStrings(j);
                    sql += string.Format("'{0}',", EscapeSqlString(tmps));
                }

                sql += string.Format("{0},", tmp.PartStren);
                sql += string.Format("{0},", tmp.PartSD);
                sql += string.Format("{0},", tmp.PartAve);
                sql += string.Format("{0},", tmp.PartMin);
                sql += string.Format("{0},", tmp.BianYi);
                sql += string.Format("{0},", tmp.XinModify);
                sql += string.Format("{0},", tmp.DesignClassResult);
                bool tmpQuan = false;
                if (tmp.QualifiedMark <= 0)
                    tmpQuan = false;
                else
                    tmpQuan = true;
                sql += string.Format("{0},", tmpQuan);
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PartConclusion));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.CarbConclusion));
                sql += string.Format("{0},", (int)tmp.PartEva);
                sql += string.Format("{0},", tmp.CalMode);

                if (string.IsNullOrEmpty(tmp.BatchID))
                    tmps = "";
                else
                    tmps = tmp.BatchID;
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                if (string.IsNullOrEmpty(tmp.ReportID))
                    tmps = "";
                else
                    tmps = tmp.ReportID;
                sql += string.Format("'{0}',", EscapeSqlString(tmps));

                sql += string.Format("{0})", tmp.AreaCount);


                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Err = Err + e.Message;
                }

                if (!string.IsNullOrEmpty(Err))
                    break;
            }
            cmd.Dispose();
        }
        /// <summary>
        /// 插入测区到数据库
        /// </summary>
        public void InsertArea(CProject prj, ref string Err)
        {
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return;
            }

            string sql = null;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            for (int i = 0; i < prj.PartCount; i++)
            {
                CPartData tmppart = prj.GetPartAt(i);

                if (tmppart.AreaCount <= 0)
                    continue;
                // Area IDs restart at 0 for each part, so (ID, 构件ID, 工程名称) stays unique as long as
                // part IDs are unique within the project. The area name is written as empty text.
                for (int j = 0; j < tmppart.AreaCount; j++)
                {
                    CAreaData tmparea = tmppart.GetArea(j);

                    sql = "insert into 测区表(ID,测区名称,测面情况,测区数据,平均值,角度修正值,浇筑面修正值,泵送修正值,芯样修正值,测区强度值,强度换算值,碳化信息,";
                    sql += "碳化平均值,构件ID,工程名称) values(";
                    sql += string.Format("{0},", j);//不能根据i，没有综合到测区数据
                    sql += string.Format("'{0}',", "");
                    string inStr = string.Format("{0}{1}{2}{3}",
                       (int)tmparea.SurState.angle, (int)tmparea.SurState.side,
                       (int)tmparea.SurState.enviroment, (int)tmparea.SurState.surface);
                    sql += string.Format("'{0}',", inStr);
                    inStr = null;
                    // Readings and carbonation use the same text forms as ImportAreaTable, so
                    // ExportAreaRow can parse rows written by either path.
                    for (int m = 0; m < 15; m++)
                    {
                        inStr += string.Format("{0},", tmparea.GetRebondDataAt(m));
                    }
                    inStr += string.Format("{0}", tmparea.GetRebondDataAt(15));
                    sql += string.Format("'{0}',", inStr);
                    sql += string.Format("{0},", tmparea.AveVal);
                    sql += string.Format("{0},", tmparea.AngleModifyVal);
                    sql += string.Format("{0},", tmparea.SideModifyVal);
                    sql += string.Format("{0},", tmparea.PumpModifyVal);
                    sql += string.Format("{0},", tmparea.XinModifyVal);
                    sql += string.Format("{0},", tmparea.AreaStrength);
                    sql += string.Format("{0},", tmparea.AreaStrengthHS);
                    inStr = null;
                    inStr += string.Format("{0},", tmparea.CarbCount);
                    inStr += string.Format("{0},", Convert.ToInt32(tmparea.IsInputCarb));
                    for (int m = 0; m < 3; m++)
                    {
                        if (tmparea.GetCarbDataAt(m) > 0 && tmparea.GetCarbDataAt(m) < 9.99)
                            inStr += string.Format("{0:0.00},", tmparea.GetCarbDataAt(m));
                        else
                            inStr += string.Format("{0:0.0},", tmparea.GetCarbDataAt(m));
                    }
                    sql += string.Format("'{0}',", inStr);
                    sql += string.Format("{0},", tmparea.CarbAveVal);
                    sql += string.Format("'{0}',", EscapeSqlString(tmppart.PartID));//这两项为构件ID和工程名字，便于上级对应实体查询
                    sql += string.Format("'{0}')", EscapeSqlString(prj.PrjName));



                    cmd.CommandText = sql;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Err = Err + e.Message;
                    }

                    // This break leaves only the inner loop; with Err set, each later part still
                    // tries its first area before breaking again.
                    if (!string.IsNullOrEmpty(Err))
                        break;
                }
            }
            cmd.Dispose();
        }
        /// <summary>
        /// 插入一行批量到数据库
        /// </summary>
        public void InsertBatch(CProject prj, ref string Err)
        {
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return;
            }

            string sql = null;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            for (int i = 0; i < prj.BatchCount; i++)
            {
                CBatch tmp = prj.GetBatch(i);
                // Inserts every batch with all 批量表 columns; numeric results are written as given,
                // including 0.
                sql = "insert into 批量表(批量名称,工程名称,批量ID,报告ID,检测,审核,复核,推定值,标准差,平均值,最小值,测区最大碳化,批量结论,强度结论,砼设计等级,创建日期,";
                sql += "检测日期,浇筑日期,构件数) values(";
                sql += string.Format("'{0}',", EscapeSqlString(tmp.Name));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PrjName));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.ID));
                string tmps = "";
                if (string.IsNullOrEmpty(tmp.ReportID)) tmps = ""; else tmps = tmp.ReportID;
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                for (int j = 0; j < 3; j++)
                {
                    if (!string.IsNullOrEmpty(tmp.GetStrings(j))) tmps = tmp.GetStrings(j); else tmps = "";
                    sql += string.Format("'{0}',", EscapeSqlString(tmps));
                }
                sql += string.Format("{0},", tmp.BatchStrenVal);
                sql += string.Format("{0},", tmp.BatchStandardDeviation);
                sql += string.Format("{0},", tmp.BatchAve);
                sql += string.Format("{0},", tmp.BatchMin);
                sql += string.Format("{0},", tmp.AreaMaxCarb);
                if (!string.IsNullOrEmpty(tmp.BatchConclusion)) tmps = tmp.BatchConclusion; else tmps = "";
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                if (!string.IsNullOrEmpty(tmp.CalConclusion)) tmps = tmp.CalConclusion; else tmps = "";
                sql += string.Format("'{0}',", EscapeSqlString(tmps));

                sql += string.Format("{0},", (int)tmp.BatchDesignClass);
                if (!tmp.CreateTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.CreateTime.Value);

                if (!tmp.TestTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.TestTime.Value);

                if (!tmp.PourTime.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.PourTime.Value.ToShortDateString());

                // 构件数 takes the count of linked parts, not PartNum.
                sql += string.Format("{0})", tmp.PartCount);


                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Err = Err + e.Message;
                }

                if (!string.IsNullOrEmpty(Err))
                    break;
            }
            cmd.Dispose();
        }
        /// <summary>
        /// 插入一行报告到数据库
        /// </summary>
        public void InsertReport(CProject prj, ref string Err)
        {
            if (!IsOpened())
            {
                Err = "连接数据库失败";
                return;
            }

            string sql = null;
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            for (int i = 0; i < prj.ReportCount; i++)
            {
                CReport tmp = prj.GetReport(i);
                // Inserts every report in the 报告表 column order: the dates, then 38 strings and 6
                // signers, then the linked part and batch counts.
                sql = "insert into 报告表(报告名称,工程名称,报告ID,创建时间,报告日期,签发日期,检测部位,结构类型,报告有效期,报告结论说明,备注,检测编号,检测环境,检测原因,";
                sql += "检测类型,检测地点,现场描述,混凝土种类,砼生产单位,检测时间,回弹仪编号,回弹仪型号,回弹仪厂家,使用状态,检定日期,检定有效期,检定前率定,检定后率定,碳化测尺,检定证号,建设单位,";
                sql += "浇筑日期,设计等级,输出方式,抽样基数,抽样数量,抽样地点,抽样日期,抽样人,自定义1,自定义2,自定义3,自定义4,自定义5,主检1,主检2,审核,批准,签发,主管,构件数,批量数) values(";
                string tmps = "";
                if (!string.IsNullOrEmpty(tmp.ReportName)) tmps = tmp.ReportName; else tmps = "";
                sql += string.Format("'{0}',", EscapeSqlString(tmps));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.PrjName));
                sql += string.Format("'{0}',", EscapeSqlString(tmp.ReportID));
                if (!tmp.CreateTime.HasValue)
                    sql += "null ,";
                else
                    sql += string.Format("'{0}',", tmp.CreateTime.Value);
                if (!tmp.ReportDate.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.ReportDate.Value);
                if (!tmp.SignDate.HasValue)
                    sql += "null,";
                else
                    sql += string.Format("'{0}',", tmp.SignDate.Value);
                for (int j = 0; j < 38; j++)
                {
                    if (!string.IsNullOrEmpty(tmp.GetString(j))) tmps = tmp.GetString(j); else tmps = "";
                    sql += string.Format("'{0}',", EscapeSqlString(tmps));
                }
                for (int j = 0; j < 6; j++)
                {
                    if (!string.IsNullOrEmpty(tmp.GetTestPerson(j, true))) tmps = tmp.GetTestPerson(j, true); else tmps = "";
                    sql += string.Format("'{0}',", EscapeSqlString(tmps));
                }

                sql += string.Format("{0},", tmp.PartCount);
                sql += string.Format("{0})", tmp.BatchCount);


                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Err = Err + e.Message;
                }

                if (!string.IsNullOrEmpty(Err))
                    break;
            }
            cmd.Dispose();
        }
        #endregion

        #region 检查数据库结构
        /// <summary>
        /// 表是否存在
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public bool tableExists(string tablename)
        {
            try
            {
                // Matching is exact and case-sensitive. With the database closed the name list is
                // empty, so the result is false; errors are logged and rethrown.
                string[] tableNames = GetShemaTableName();
                foreach (var name in tableNames)
                {
                    if (name == tablename)
                        return true;
                }
            }
            catch (Exception e)
            {
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                throw e;
            }
            return false;//不存在
        }
        /// <summary>
        /// 获取数据库的表名
        /// </summary>
        public string[] GetShemaTableName()
        {
            try
            {
                // A closed database yields an empty array rather than an error.
                if (!IsOpened())
                {
                    return new string[] { };
                }
                // The fourth restriction limits the schema rows to those of type TABLE.
                DataTable dt = _connection.GetSchema("tables",
                    new string[] { null, null, null, "TABLE" });

                int n = dt.Rows.Count;
                string[] conts = new string[n];
                // The TABLE_NAME column is found by name, and each row's value at that index is
                // taken as text.
                int nIndex = dt.Columns.IndexOf("TABLE_NAME");
                for (int i = 0; i < n; i++)
                {
                    DataRow dr = dt.Rows[i];
                    conts[i] = dr.ItemArray.GetValue(nIndex).ToString();

                }
                return conts;
            }
            catch (Exception e)
            {
                GetLogger(Misc.GetCurrentFunctionName(true)).Error(e.Message);
                throw new Exception("指定的限制集无效:\n" + e.Message);
            }
        }

        /// <summary>
        /// 检查数据库是否有
        /// </summary>
        /// <returns></returns>
        public bool CheckDatabaseValid()
        {
            try
            {
                // All four tables must exist, and any exception, for instance from an unreadable
                // file, gives false. For example, a file with 工程表, 构件表 and 测区表 but no 账户表 returns
                // false.
                return new[]
                    {
                        "账户表",
                        "工程表",
                        "构件表",
                        "测区表",
                    }.All(tableName => tableExists(tableName));
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }

}
