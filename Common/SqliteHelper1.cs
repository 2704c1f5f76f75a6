using System;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace WELNORA.Common
{
    /// <summary>
    /// SQLite数据表读写，默认数据库为程序目录下的WELNORA.db
    /// </summary>
    public class SqliteHelper1
    {
        private const string DefaultFile = "WELNORA.db";

        private static SqliteConnection Open(string dbFile)
        {
            string path = Path.IsPathRooted(dbFile) ? dbFile : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dbFile);
            var conn = new SqliteConnection("Data Source=" + path);
            conn.Open();
            return conn;
        }

        public static DataTable GetTableData(string table)
        {
            return GetTableData(table, DefaultFile);
        }

        public static DataTable GetTableData(string table, string dbFile)
        {
            using (var conn = Open(dbFile))
            using (var adapter = new SqliteDataAdapter("SELECT * FROM [" + table + "]", conn))
            {
                var dt = new DataTable(table);
                adapter.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 把修改过的行写回数据表(按各列的原值找到该行)
        /// </summary>
        public static void UpdateTableData(string table, DataTable dt)
        {
            string[] columns = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            using (var conn = Open(DefaultFile))
            using (var tran = conn.BeginTransaction())
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState != DataRowState.Modified) continue;
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "UPDATE [" + table + "] SET " + string.Join(",", columns.Select((c, i) => "[" + c + "]=@p" + i))
                            + " WHERE rowid=(SELECT rowid FROM [" + table + "] WHERE " + string.Join(" AND ", columns.Select((c, i) => "[" + c + "] IS @o" + i)) + " LIMIT 1)";
                        for (int i = 0; i < columns.Length; i++)
                        {
                            cmd.Parameters.AddWithValue("@p" + i, row[columns[i]]);
                            cmd.Parameters.AddWithValue("@o" + i, row[columns[i], DataRowVersion.Original]);
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
            dt.AcceptChanges();
        }

        /// <summary>
        /// 用dt的行替换数据表的全部内容
        /// </summary>
        public static void ReplaceTableData(string table, DataTable dt)
        {
            using (var conn = Open(DefaultFile))
            using (var tran = conn.BeginTransaction())
            {
                string[] columns;
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM [" + table + "] LIMIT 0";
                    using (var reader = cmd.ExecuteReader())
                    {
                        columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName)
                            .Where(c => dt.Columns.Contains(c)).ToArray();
                    }
                    cmd.CommandText = "DELETE FROM [" + table + "]";
                    cmd.ExecuteNonQuery();
                }
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "INSERT INTO [" + table + "] (" + string.Join(",", columns.Select(c => "[" + c + "]")) + ") VALUES ("
                            + string.Join(",", columns.Select((c, i) => "@p" + i)) + ")";
                        for (int i = 0; i < columns.Length; i++) cmd.Parameters.AddWithValue("@p" + i, row[columns[i]]);
                        cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
        }
    }
}
