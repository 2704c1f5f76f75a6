/*
 * Filters the parameter table held by ParamTree down to one ParamType and reorders its rows so
 * that rows sharing a GroupName sit together. The table is either empty or the one passed to the
 * constructor, and it is only read. ParamClass and ParamGroup just create empty keyed
 * dictionaries.
 */
using System.Collections.Generic;
using System.Data;
namespace WELNORA.Module
{
    public class ParamTree
    {
        DataTable DataTable = new DataTable();
        public ParamTree()
        {

        }

        public ParamTree(DataTable dt)
            : this()
        {
            DataTable = dt;
        }

        /// <summary>
        /// Groups come out in the order of their first matching row, and rows within a group keep
        /// table order: rows A(g1), B(g2), C(g1) come back as A, C, B. Rows of any other ParamType
        /// are dropped, and the table needs ParamType and GroupName columns.
        /// </summary>
        public DataTable GetDataTable(string keyName)
        {
            // Same column names as the source, but every column is typed string.
            DataTable NDataTable = new DataTable();
            for (int i = 0; i < DataTable.Columns.Count; i++)
            {
                NDataTable.Columns.Add(DataTable.Columns[i].ColumnName, typeof(string));
            }
            List<string> GroupName = new List<string>();
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr["ParamType"].ToString() != keyName)
                    continue;
                string group = dr["GroupName"].ToString();
                // Skipping groups already seen stops a group's rows from being copied twice.
                if (GroupName.Contains(group))
                    continue;
                GroupName.Add(group);
                foreach (DataRow dr2 in DataTable.Rows)
                {
                    string ngroup = dr2["GroupName"].ToString();
                    if (group != ngroup) continue;
                    if (dr2["ParamType"].ToString() != keyName)
                        continue;

                    DataRow dr3 = NDataTable.NewRow();
                    for (int i = 0; i < DataTable.Columns.Count; i++)
                    {
                        dr3[i] = dr2[i];
                    }
                    NDataTable.Rows.Add(dr3);
                }
            }
            return NDataTable;
        }

        public DataColumnCollection GetDataColumn()
        {
            return DataTable.Columns;
        }
    }

    /// <summary> 参数分类 </summary>
    public class ParamClass
    {
        Dictionary<string, ParamGroup> Groups;
        public ParamClass()
        {
            Groups = new Dictionary<string, ParamGroup>();
        }
    }

    /// <summary> 参数组 </summary>
    public class ParamGroup
    {
        Dictionary<string, DataRow> Params;
        public ParamGroup()
        {
            Params = new Dictionary<string, DataRow>();
        }
    }
}
