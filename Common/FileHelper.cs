using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace WELNORA.Common
{
    /// <summary>
    /// CSV与文本文件读写
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 读CSV，第一行为列名
        /// </summary>
        public static DataTable ReadCSV(string fileName)
        {
            var dt = new DataTable();
            string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);
            if (lines.Length == 0) return dt;
            foreach (string name in SplitLine(lines[0]))
            {
                dt.Columns.Add(name);
            }
            foreach (string line in lines.Skip(1).Where(l => l != ""))
            {
                dt.Rows.Add(SplitLine(line).Take(dt.Columns.Count).ToArray());
            }
            return dt;
        }

        /// <summary>
        /// 写CSV，第一行为列名
        /// </summary>
        public static void WriteCSV(string fileName, DataTable dt)
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(",", dt.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName))));
            foreach (DataRow row in dt.Rows)
            {
                sb.AppendLine(string.Join(",", row.ItemArray.Select(v => Quote(Convert.ToString(v)))));
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 追加一行文本，出错时不抛出
        /// </summary>
        public static void WriteLine(string fileName, string line)
        {
            try
            {
                File.AppendAllText(fileName, line + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        private static string Quote(string text)
        {
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        private static IEnumerable<string> SplitLine(string line)
        {
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    field.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    yield return field.ToString();
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            yield return field.ToString();
        }
    }
}
