/*
 * Copies the contents of a legacy password-protected database, read through OLE DB, into a new
 * SQLite file created with Database's password and tables. FromV1ToV2 builds the new database
 * under a temporary name ending in .migrate. For each known table it reads the source and
 * destination schemas with ReadDbColumns, maps columns by name, and inserts all rows in one
 * transaction per table through a prepared parameterized command. A failure during the copy
 * deletes the temporary file and returns false. The file is renamed or copied to the target path
 * only after both connections are released.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Fenvavo.Utils;

namespace DataBaseModule
{
    public class Migrate
    {
        /// <summary>
        /// Metadata for one column, taken from a reader's schema table: name, .NET type, size,
        /// position in the SELECT * result and the provider's type number.
        /// </summary>
        private class DbColumn
        {
            public string name;
            public Type dataType;
            public int size;
            public int ordinal;
            public int providerType;
        }


        /// <summary>
        /// Returns true when the file is absent afterwards, including when it never existed.
        /// Returns false only if the delete throws.
        /// </summary>
        public static bool DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Moves oldFile to newFile and returns false instead of throwing. That happens when
        /// oldFile is missing, when newFile exists and overwrite is false, or when the delete or
        /// the move fails. With overwrite true, an existing target is deleted before the move, so a
        /// failed move at that point leaves nothing at newFile.
        /// </summary>
        public static bool RenameFile(string oldFile, string newFile, bool overwrite = true)
        {
            if (!File.Exists(oldFile))
            {
                return false;
            }

            if (File.Exists(newFile))
            {
                if (!overwrite)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        File.Delete(newFile);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            try
            {
                File.Move(oldFile, newFile);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Destination connection shared by the steps of FromV1ToV2 and by its catch block. Being
        /// static, it is a single field for all calls.
        /// </summary>
        private static SQLiteConnection conn = null;

        /// <summary>
        /// Runs SELECT * only to get the schema table, then closes the reader and turns each schema
        /// row into a DbColumn. The table name is inserted without quoting, so it must be usable as
        /// a bare identifier on that connection.
        /// </summary>
        private static DbColumn[] ReadDbColumns(DbConnection connection, string tableName)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = String.Format("SELECT * FROM {0}", tableName);

            DbDataReader reader = cmd.ExecuteReader();
            DataTable table = reader.GetSchemaTable();            
            reader.Close();

            cmd.Dispose();
            DbColumn[] columns = new DbColumn[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var row = table.Rows[i];
                columns[i] = new DbColumn
                {
                    name = row["ColumnName"] as string,
                    dataType = row["DataType"] as Type,
                    size = int.Parse(row["ColumnSize"].ToString()),
                    ordinal = int.Parse(row["ColumnOrdinal"].ToString()),
                    providerType = int.Parse(row["ProviderType"].ToString())
                };
            }
            table.Dispose();
            return columns;
        }

        private static DbType ParseSQLiteDBType(string name)
        {
            switch (name)
            {
                case "int":
                case "integer":
                    return DbType.Int32;
                case "text":
                    return DbType.String;
                case "real":
                    return DbType.Double;
                case "float":
                    return DbType.Single;
                case "datetime":
                    return DbType.DateTime;
                case "boolean":
                    return DbType.Boolean;
                default:
                    throw new Exception("unknown type");
            }
        }

        /// <summary>
        /// Returns true once the target path holds the migrated data and false on any handled
        /// failure. An existing target stops the method at the start, so it is never overwritten.
        /// </summary>
        public static bool FromV1ToV2(string v1FilePath, string v2FilePath)
        {
            var logger = Log.GetDefaultLogger("Migrate.FromV1ToV2");
            logger.Info("migrate db from v1 to v2");
        
            if (!File.Exists(v1FilePath) || File.Exists(v2FilePath))
            {
                logger.Error("v1 not exists or v2 exists");
                return false;
            }

            FileSystem.EnsureCreateDirectory(v2FilePath, true);

            // Delete migrate file if it exists
            logger.Info("delete migrate file if exists");
            // All writes go to this side file, so a failed run does not leave a partial database
            // at v2FilePath. Any leftover from an earlier run is removed first.
            var migrateFile = v2FilePath + ".migrate";
            if (!DeleteFile(migrateFile))
            {                
                return false;
            }

            // Create v2 database
            SQLiteConnectionStringBuilder connstr = new SQLiteConnectionStringBuilder() { DataSource = migrateFile, Version = 3, PageSize = 4096, CacheSize = 65536, JournalMode = SQLiteJournalModeEnum.Wal, LegacyFormat = false, DefaultTimeout = 500, Password = Database.Password };
            // The builder sets WAL journaling, 4096-byte pages and Database.Password, so the new
            // file uses the same password as the Database class.
            logger.Info("create v2 database");
            conn = new SQLiteConnection(connstr.ToString());            
            try
            {
                conn.Open();
                // test if we have write present                
                using (SQLiteCommand testCmd = conn.CreateCommand())
                {
                    // With synchronous OFF, SQLite skips syncing to disk after writes, which
                    // speeds up the bulk inserts below.
                    testCmd.CommandText = "PRAGMA synchronous=OFF;";
                    testCmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                logger.Error(String.Format("create v2 database failed: {0}", e.Message));
                conn.Close();
                conn.Dispose();
                return false;
            }

            logger.Info("create v2 database tables");
            // The tables must exist before the copy, because each destination schema is read back
            // from them with ReadDbColumns.
            if (!Database.CreateTables(conn))
            {
                logger.Error("create v2 database tables failed");
                conn.Close();
                conn.Dispose();
                return false;
            }
            
            logger.Info("open v1 database");           
            OleDbConnection connV1 = new OleDbConnection();
            //odbc 支持win614位以下
            if (System.Environment.OSVersion.Version.Major < 6)
            {
                // Windows versions with a major number below 6 use the 4.0 provider and newer ones
                // use the 12.0 provider. Both connection strings carry the same source password.
                connV1.ConnectionString = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password=V1_DB_PASSWORD",v1FilePath);
            }
            else
            {
                connV1.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};OLE DB Services=-1;Jet OLEDB:Database Password=V1_DB_PASSWORD", v1FilePath);                                                                                                              
            }
            // Only these tables are copied, in this order. A listed name missing from the source
            // is logged and skipped, and source tables that are not listed are ignored.
            string[] tables = new string[] { "单位信息", "检定人员", "账户表", "回弹仪", "SN", "工程表", "构件表", "测区表", "报告表", "批量表", "构件图片" };

            //migrate

            try
            {
                connV1.Open();

                logger.Info("get v1 table schema");

                // The restriction array keeps only entries whose TABLE_TYPE is TABLE, so system
                // tables and views never reach tableNames.
                DataTable tableSchemas = connV1.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                List<string> tableNames = new List<string>();
                int idxTableName = tableSchemas.Columns.IndexOf("TABLE_NAME");
                foreach (DataRow row in tableSchemas.Rows)
                {
                    tableNames.Add(row[idxTableName].ToString());
                }

                foreach (string table in tables)
                {
                    if (!tableNames.Contains(table))
                    {
                        logger.Warn(String.Format("table {0} not exists in v1", table));
                        continue;
                    }
                    logger.Info(String.Format("migrate table {0}", table));
                    OleDbCommand cmd = new OleDbCommand() { CommandText = String.Format("SELECT * FROM `{0}`", table), Connection = connV1 };
                    OleDbDataReader reader = cmd.ExecuteReader();
                    // A table with no rows is skipped before any transaction starts, so the
                    // destination table stays as created.
                    if (!reader.HasRows)
                    {
                        // the table has no rows
                        reader.Close();
                        cmd.Dispose();
                        continue;
                    }

                    logger.Info("read source table columns");
                    DbColumn[] sourceCols = ReadDbColumns(connV1, table);
                    logger.Info("read dest table columns");
                    // The destination schema decides which columns are inserted; source columns
                    // with no matching name are dropped.
                    DbColumn[] destCols = ReadDbColumns(conn, table);

                    // Each table gets its own transaction, so tables committed earlier stay in the
                    // .migrate file until the catch deletes it after a later failure.
                    var trans = conn.BeginTransaction();
                    using (SQLiteCommand insertCmd = new SQLiteCommand())
                    {

                        logger.Info("prepared insert command template");

                        insertCmd.Connection = trans.Connection;
                        StringBuilder sbColumns = new StringBuilder();
                        StringBuilder sbValues = new StringBuilder();

                        foreach (DbColumn destCol in destCols)
                        {
                            sbColumns.Append(destCol.name).Append(", ");
                            sbValues.Append(String.Format("@{0}, ", destCol.name));

                            // Each parameter's DbType is the destination ProviderType number cast
                            // to DbType. Parameters are added in destCols order, which the row
                            // loop relies on when it indexes Parameters[i].
                            insertCmd.Parameters.Add(String.Format("@{0}", destCol.name), (DbType)destCol.providerType, destCol.size);
                        }
                        // Strips the trailing ", " from both lists, e.g. columns a and b give "a,
                        // b" and "@a, @b".
                        sbColumns.Remove(sbColumns.Length - 2, 2);
                        sbValues.Remove(sbValues.Length - 2, 2);

                        insertCmd.CommandText = String.Format("INSERT INTO `{0}` ({1}) VALUES ({2})", table, sbColumns, sbValues);

                        insertCmd.Prepare();

                        // map source columns
                        int[] sourceOrdinals = new int[destCols.Length];
                        for (int i = 0; i < destCols.Length; i++)
                        {
                            var destCol = destCols[i];
                            // SingleOrDefault throws if two source columns share a name; the outer
                            // catch then aborts the whole migration.
                            DbColumn sourceCol = sourceCols.SingleOrDefault(col => col.name.Equals(destCol.name));
                            if (sourceCol == null)
                            {
                                // handle 浇筑日期 => 浇注日期
                                if (destCol.name == "浇筑日期")
                                {
                                    // A destination column 浇筑日期 falls back to a source column
                                    // named 浇注日期 when there is no exact match.
                                    sourceCol = sourceCols.SingleOrDefault(col => col.name.Equals("浇注日期"));
                                }
                            }
                            // -1 marks a destination column with no source, and its parameter gets
                            // DBNull for every row.
                            sourceOrdinals[i] = sourceCol == null ? -1 : sourceCol.ordinal;
                        }

                        logger.Info("read and insert");
                        int cnt = 0;
                        while (reader.Read())
                        {
                            for (int i = 0; i < destCols.Length; i++)
                            {
                                object val = null;
                                if (sourceOrdinals[i] >= 0)
                                {
                                    try
                                    {
                                        // A value the reader cannot return is swallowed and stays
                                        // null, so the row is still inserted with DBNull in that
                                        // column.
                                        val = reader.GetValue(sourceOrdinals[i]);
                                    }
                                    catch (Exception)
                                    {
                                        // some tables may have wrong data type definitions
                                        // just ignore them
                                    }
                                }
                                // Every parameter is reassigned for each row, so no value carries
                                // over from the previous record.
                                insertCmd.Parameters[i].Value = val ?? DBNull.Value;
                            }
                            insertCmd.ExecuteNonQuery();
                            cnt++;
                        }
                        reader.Close();
                        cmd.Dispose();


                        logger.Info(String.Format("copy {0} records done, commit the transaction", cnt));

                        // The commit happens only after the whole table has been read. An
                        // exception before this point leaves the transaction uncommitted, and the
                        // catch then discards the file.
                        trans.Commit();

                        logger.Info("transaction commited");
                        trans.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                if (connV1.State == System.Data.ConnectionState.Open)
                {
                    connV1.Close();
                }
                // The SQLite connection is closed before DeleteFile so the file can be removed.
                // DeleteFile's result is not checked, so the method returns false even if the file
                // stays.
                conn.Close();
                conn.Dispose();
                DeleteFile(migrateFile);
                return false;
            }

            logger.Info("migrate done, release the resources");

            // release resources
            conn.Close();
            conn.Dispose();
            connV1.Close();
            connV1.Dispose();
            // Forcing a collection and waiting for finalizers releases objects that may still hold
            // the file open, so the rename below can proceed.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (!RenameFile(migrateFile, v2FilePath))
            {
                logger.Error("rename migrate file failed, try to copy the file");
                // If the move fails, File.Copy writes the target and leaves the .migrate file in
                // place. A failing copy throws out of the method instead of returning false.
                System.IO.File.Copy(migrateFile, v2FilePath);
            }
            
            return true;
        }
    }
}
