/*
 * Wraps a Database object with project-level operations on the 工程表 table and on stored project
 * data. Methods that write a project follow one sequence: load the named project into a temporary
 * CProject, change the working CProject, call DoSave, ImportDataSet and SaveProject, then
 * CloseProject. Each Database call reports failure through an error string that is checked right
 * after the call, and a non-empty string becomes an Exception. Names are quote-escaped before they
 * are put into SQL or DataTable filter text.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using DataModule;
using Fenvavo.Utils;

namespace DataBaseModule
{
    public class DatabaseControl
    {
        /// <summary>
        /// Set once by the constructor and never replaced; every operation in this class goes
        /// through it.
        /// </summary>
        private Database _database;

        public DatabaseControl(Database database)
        {
            this._database = database;
        }

        /// <summary>
        /// Doubles single quotes so a name can sit inside a '...' literal, e.g. A'B becomes A''B.
        /// Null passes through as null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 创建工程 
        /// </summary>
        /// <param name="project"></param>
        public void InsertNewProject(CProject project)
        {
            try
            {
                //向工程表中添加一条工程信息
                string error = null;
                DataTable dt = new DataTable();
                // The three selected columns fix the indexes written below: 0 is the name, 1 the
                // creation time and 2 the user. The same select text goes to UpdateTable so it can
                // map the added row back to the table.
                string sql = "select 工程名称,创建时间,用户 from 工程表";

                _database.InquireDB(sql, dt,ref error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception(error);

                //1.加入工程表
                DataRow[] rows = dt.Select(String.Format("工程名称 = '{0}'",EscapeLiteral(project.PrjName)));
         
                    // Any existing row with exactly this name stops creation. The table is
                    // disposed first because the throw skips the Dispose further down.
                    if(rows.Length !=0)
                    {
                        dt.Dispose();
                        throw new Exception(project.PrjName + "已存在!不能继续在数据库中创建！");
                    }
                    DataRow dataRow = dt.NewRow();
                    dataRow[0] = project.PrjName;
                    dataRow[1] = System.DateTime.Now;
                    // The user column starts at 0, and CheckProject treats only 1 as opened, so a
                    // new project reads as not opened.
                    dataRow[2] = 0;
                    dt.Rows.Add(dataRow);
                    _database.UpdateTable(sql, dt,ref error);
                    dt.Dispose();
                    if (!String.IsNullOrEmpty(error))
                        throw new Exception("创建工程：" + project.PrjName + "错误。错误信息：" + error);
               

                //2 生成工程或报告的临时工程
                CProject tmpPrj = new CProject();
                // Loading the project that was just registered gives a DataSet tied to the stored
                // project. That DataSet replaces the caller's DataSet before saving, and the error
                // is checked only after the assignment.
                _database.OpenProject(project.PrjName, tmpPrj, ref error);
                //将以前的工程中创建的报告添加到新创建的工程中
                project.DataSet = tmpPrj.DataSet;
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("打开临时工程：" + project.PrjName + "错误。错误信息：" + error);

                // DoSave runs before ImportDataSet and SaveProject, which then write the project's
                // data to the database.
                project.DoSave();
                _database.ImportDataSet(project);
                _database.SaveProject(project, out error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("保存工程：" + project.PrjName + "错误。错误信息：" + error);

                //3.关闭工程   
                _database.CloseProject(project, ref error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("关闭工程：" + project.PrjName + "错误。错误信息：" + error);
            }
            catch (Exception ex)
            {
                // Only the message is kept, so callers always receive a plain Exception, whatever
                // the original type was.
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Appends every part, batch and report of mergedprj to sourceprj in memory. It then
        /// persists sourceprj with the same sequence as InsertNewProject: open, swap the DataSet,
        /// save, close. Nothing here writes or deletes mergedprj.
        /// </summary>
        public void MergeProject(CProject sourceprj,CProject mergedprj)
        {
            try
            {
                string error = null;
                //1.布设数据
                for (int i = 0; i < mergedprj.PartCount; i++)
                {
                    CPartData pd = mergedprj.GetPartAt(i);
                    // The flag is true when the part ID contains an upper-case M anywhere, e.g.
                    // "M12" or "A-M3". IndexOf is case-sensitive, so "m12" gives false, and a null
                    // PartID throws.
                    sourceprj.AddPart(pd, pd.PartID.IndexOf("M") > -1);
                }
                //2.布批量
                for (int i = 0; i < mergedprj.BatchCount; i++)
                {
                    CBatch b = mergedprj.GetBatch(i);
                    sourceprj.AddBatch(b);
                }
                //3.布报告
                for (int i = 0; i < mergedprj.ReportCount; i++)
                {
                    CReport report = mergedprj.GetReport(i);
                    sourceprj.AddReport(report);
                }


                //4 生成工程或报告的临时工程
                CProject tmpPrj = new CProject();
                // The stored DataSet is assigned to sourceprj after the in-memory additions above
                // and before DoSave.
                _database.OpenProject(sourceprj.PrjName, tmpPrj, ref error);
                //将以前的工程中创建的报告添加到新创建的工程中
                sourceprj.DataSet = tmpPrj.DataSet;
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("建立临时工程：" + sourceprj.PrjName + "错误。错误信息：" + error);

                sourceprj.DoSave();
                _database.ImportDataSet(sourceprj);
                _database.SaveProject(sourceprj, out error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("保存工程：" + sourceprj.PrjName + "错误。错误信息：" + error);

                //3.关闭工程   
                _database.CloseProject(sourceprj, ref error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("关闭工程：" + sourceprj.PrjName + "错误。错误信息：" + error);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
      
        /// <summary>
        /// 1 从工程表中删除相应工程
        /// </summary>
        /// <param name="deleteprj"></param>
        public void DeleteProject(string deleteprj)
        {
            try
            {
                //删除数据库中的工程表中的工程信息
                string error = null;
                // Targets only the 工程表 row with this exact name; the statement touches no other
                // table. This method raises nothing of its own when no row matches.
                string sql = string.Format("delete from 工程表 where 工程名称 = '{0}'", EscapeLiteral(deleteprj));
                _database.UpdateSql(sql,ref error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("删除工程：" + deleteprj + "错误。错误信息：" + error);                          
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 打开工程
        /// </summary>
        /// <param name="prjname"></param>
        /// <returns></returns>
        public CProject OpenProject(string prjname)
        {
            try
            {
                string error = null;
                CProject project = new CProject();
                _database.OpenProject(prjname,project,ref error);
                if(!String.IsNullOrEmpty(error))
                    throw new Exception("打开工程：" + prjname + "错误。错误信息：" + error);

                //3.关闭工程   
                _database.CloseProject(project, ref error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("打开工程：" + prjname + "错误。错误信息：" + error);
                return project;
            }
            catch (Exception ex)
            {
               throw new Exception(ex.Message);                
            }
        }

        /// <summary>
        /// 检测数据库中工程名是否一致
        /// </summary>
        /// <param name="prjname"></param>
        /// <param name="indatabase"></param>
        /// <param name="beOpend"></param>
        public void CheckProject(string prjname, ref bool indatabase, ref bool beOpend)
        {
            try
            {
                string error = null;
                DataTable dt = new DataTable();
                string sql = "select 用户,规程ID,构件编号,构件数 from 工程表 where 工程名称 = '" + EscapeLiteral(prjname) + "'";
                _database.InquireDB(sql, dt,ref error);
                if(!String.IsNullOrEmpty(error))
                    throw new Exception("查询工程：" + prjname + "错误。错误信息：" + error);

                // Only whether a row exists matters here; if several rows share the name, the
                // first one decides beOpend.
                if (dt.Rows.Count > 0)
                {
                    indatabase = true;
                    // beOpend becomes true only when 用户 is non-null and converts to 1. When the
                    // project is found but this test fails, beOpend is set to false.
                    beOpend = dt.Rows[0][0] != System.DBNull.Value && Convert.ToInt32(dt.Rows[0][0]) == 1;
                }
                else
                {
                    // Both flags are reset when the name is absent.
                    indatabase = false;
                    beOpend = false;
                }

            }
            catch (Exception ex)
            {                
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 面板添加新的构件
        /// </summary>
        /// <param name="project"></param>
        /// <param name="partdata"></param>
        public void AddPartToProject(CProject project, CPartData partdata)
        {
            try
            {
                string error = null;
                // As in InsertNewProject and MergeProject, the stored DataSet is given to project,
                // which OpenProject's close left without one.
                CProject tmpPrj = new CProject();
                _database.OpenProject(project.PrjName, tmpPrj, ref error);
                project.DataSet = tmpPrj.DataSet;
                if (!String.IsNullOrEmpty(error))                               
                    throw new Exception("建立临时工程：" + project.PrjName + "错误。错误信息：" + error);
                 
                
                
                //面板上新的构件数据
                project.AddPart(partdata, partdata.PartID.IndexOf("M") > -1);
                // The part added just above goes through the same DoSave, ImportDataSet,
                // SaveProject and CloseProject order as the other methods that write.
                project.DoSave();
                _database.ImportDataSet(project);
                _database.SaveProject(project, out error);
                if (!String.IsNullOrEmpty(error))                    
                    throw new Exception("保存工程：" + project.PrjName + "错误。错误信息：" + error);

                _database.CloseProject(project, ref error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception("关闭工程：" + project.PrjName + "错误。错误信息：" + error);
            }
            catch (Exception ex)
            {
                
                throw new Exception(ex.Message);
            }
        }
     
        /// <summary>
        /// 按照具体的工程名称查询信息
        /// </summary>
        /// <param name="prjname"></param>
        /// <param name="table"></param>
        public void QueryProject(string prjname, DataTable table)
        {
            try
            {
                // Wraps the escaped name in % wildcards for a substring match, e.g. 桥 matches
                // every name that contains it. InquireDB fills the caller's table with the result.
                string sql = string.Format("select 工程名称  from 工程表 where 工程名称 like '%{0}%'", EscapeLiteral(prjname));
                // A null or empty name replaces the filtered query with one that returns every
                // project name.
                if (String.IsNullOrEmpty(prjname))
                    sql = string.Format("select 工程名称  from 工程表");
          
                
                string error = null;
                _database.InquireDB(sql, table,ref error);
                if (!String.IsNullOrEmpty(error))
                    throw new Exception(error);
            }
            catch (Exception ex)
            {
                
                throw new Exception(ex.Message);
            }
        }


      
    }
}
