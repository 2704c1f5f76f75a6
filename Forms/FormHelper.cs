/*
 * Translates a form's texts from a SQLite language table. Each row in the table is looked up by a
 * dotted key made of the form name and the names of the controls along the path. The column read
 * is chosen by the Language setting. ForeachAllControls loads the table into PublicInfo and walks
 * the controls, descending into containers, menus, status strips, combo boxes and grids. Each
 * visited item's text is replaced when a row exists for its key. When UpdateEnable is set, keys
 * with no row are collected into dataTable and written back to the table at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Dialogs;
using System.Linq;
using WELNORA.Module;

namespace WELNORA.Forms
{
    public class FormHelper
    {
        public FormHelper()
        {

        }
        private static string formname = "";
        /// <summary>
        /// Name of the SQLite table holding one row per key, with columns name, textcn, texten,
        /// form and type.
        /// </summary>
        private static string tablename = "LanguageTable";
        /// <summary>
        /// While false, UpdateDataTable returns at once and no collected rows are written back, so
        /// a pass only reads translations.
        /// </summary>
        private static bool UpdateEnable = false;
        private static DataTable dataTable = new DataTable();//保存要输出的数据
        public static void ForeachAllControls(Form form)
        {
            // PublicInfo.LanguageText names the column to read, and every lookup in this class
            // reads that column from PublicInfo.LanguageTable.
            PublicInfo.LanguageText = GlobalHelper.ReadSettings("Language");//"textcn",配置语种表列名
            PublicInfo.LanguageTable = SqliteHelper1.GetTableData(tablename);//对应语种表

            // A second copy of the table is loaded and its rows cleared, so dataTable keeps the
            // table's columns but starts each pass empty and holds only rows gathered in this
            // pass.
            dataTable = SqliteHelper1.GetTableData(tablename);
            dataTable.Columns.Add();
            dataTable.Clear();

            string filter = string.Format("name='{0}'", form.Name);
            // Only the first row matching a key is used; if the form itself has no row, the method
            // returns without touching any child control.
            DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
            if (row == null)
            {
                return;
            }
            if (form.Tag != null)
            {
                // When the form has a Tag, its translated title is followed by the software number
                // from the driver info entry keyed by that Tag's text.
                form.Text = row[PublicInfo.LanguageText].ToString() + WELNORA.Models.DriverManage.Driver.Infos[form.Tag.ToString()].SoftwareNo;
            }
            else{
                form.Text = row[PublicInfo.LanguageText].ToString();
            }
            GetSetSubControls(form.Controls, form.Name);

            if (UpdateEnable)
            {
                SqliteHelper1.ReplaceTableData("LanguageTable", dataTable);
            }
        }


        private static void UpdateDataTable(string name, string text, Type type)
        {
            // Records a key only when collection is on, the text is non-empty and
            // PublicInfo.LanguageTable has no row for it. The current text is stored as textcn,
            // with texten left empty. Only LanguageTable is checked, so a key met twice in one
            // pass is added twice.
            if (!UpdateEnable || text == "") return;

            string filter = string.Format("name='{0}'", name);
            DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();


            if (row == null)
            {
                row = dataTable.NewRow();
                row["name"] = name;
                row["textcn"] = text;
                row["texten"] = "";
                row["form"] = formname;
                row["type"] = type.ToString();
                dataTable.Rows.Add(row);
            }
        }

        private static void GetSetSubControls(Control.ControlCollection controls, string name)
        {

            // Any exception in this level's loop is shown in a message box and ends that level
            // only; a nested call catches its own, so its caller moves on to the next sibling.
            try
            {
                foreach (Control control in controls)
                {
                
                    // Keys grow one level per container. For example, ESS42Form's first register
                    // tab is ESS42Form.tableLayoutPanel1.tabControl1.tabPage1.
                    string controlName = name + "." + control.Name;
                    // ComboBox text is skipped here because its items are translated as one joined
                    // key by GetSetComboBoxItems.
                    if (control.Text != "" && control.GetType() != typeof(ComboBox))
                    {

                        UpdateDataTable(controlName, control.Text, control.GetType());
                        string filter = string.Format("name='{0}'", controlName);
                        DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
                        if (row != null)
                        {
                            control.Text = row[PublicInfo.LanguageText].ToString();
                        }                       
                    }
                
                    // The checks compare exact types, so subclasses of these containers are not
                    // descended into. The exceptions are types whose direct base is ModuleBase or
                    // ControlBase.
                    if (control.GetType() == typeof(Panel))
                        GetSetSubControls(control.Controls, controlName);
                    if (control.GetType() == typeof(GroupBox))
                        GetSetSubControls(control.Controls, controlName);
                    if (control.GetType() == typeof(TabControl))
                        GetSetSubControls(control.Controls, controlName);
                    if (control.GetType() == typeof(TabPage))
                        GetSetSubControls(control.Controls, controlName);
                    if (control.GetType() == typeof(TableLayoutPanel))
                        GetSetSubControls(control.Controls, controlName);
                    // A plain DataGridView has its translation written back into cell 0, while
                    // DataGridViewEx goes to GetSetHeaderCell, which writes into the ParamName and
                    // Option cells.
                    if (control.GetType() == typeof(System.Windows.Forms.DataGridView))
                        GetSetHeaderCell1((DataGridView)control, controlName);
                    if (control.GetType() == typeof(DataGridViewEx))
                        GetSetHeaderCell((DataGridView)control, controlName);
                    if (control.GetType().BaseType == typeof(WELNORA.Module.ModuleBase))
                        GetSetSubControls(control.Controls, controlName);
                    if (control.GetType().BaseType == typeof(WELNORA.Controls.ControlBase))
                        GetSetSubControls(control.Controls, controlName);
          
                    if (control.GetType() == typeof(ComboBox))
                        GetSetComboBoxItems((ComboBox)control, controlName);
                    if (control.GetType() == typeof(System.Windows.Forms.MenuStrip))
                        GetSetSubMenuStripItem((MenuStrip)control, controlName);
                    if (control.GetType() == typeof(System.Windows.Forms.StatusStrip))
                        GetSetSubToolStripItem(((StatusStrip)control).Items, controlName);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
        }


        private static void GetSetComboBoxItems(ComboBox control, string name)
        {

            // Items are joined with "|" into one text. For example, items "CW" and "CCW" are
            // stored under one key as "CW|CCW".
            string[] items = new string[control.Items.Count];
            for (int i = 0; i < control.Items.Count; i++)
            {

                items[i] = control.Items[i].ToString();
            }

            UpdateDataTable(name, String.Join("|", items), control.GetType());
            string filter = string.Format("name='{0}'", name);
            DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
            if (row == null) return;
            {
                string itemsText = row[PublicInfo.LanguageText].ToString();
                // An empty translation leaves the items as they are.
                if (itemsText == "") return;                
                string[] itemsTexts = itemsText.Split('|');
                // The translated list replaces the items through DataSource, so the combo box is
                // bound to the split array rather than holding its own items.
                control.DataSource = itemsTexts;
            }
        }

        /// <summary>
        /// Handles top-level menu items and one level of drop-down items only. Every entry must be
        /// a ToolStripMenuItem, or item is null.
        /// </summary>
        private static void GetSetSubMenuStripItem(MenuStrip menuStrip, string name)
        {
            foreach (object _item in menuStrip.Items)
            {
                ToolStripMenuItem item = _item as ToolStripMenuItem;
                if (item.Text == "") continue;

                string controlName = name + "." + item.Name;
                UpdateDataTable(controlName, item.Text, item.GetType());
                string filter = string.Format("name='{0}'", controlName);
                DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
                if (row != null)
                {
                    item.Text = row[PublicInfo.LanguageText].ToString();
                }                
                // Drop-down items are looked up even when their text is empty; UpdateDataTable
                // skips recording those, but an existing row still sets their text.
                foreach (ToolStripItem subItem in item.DropDownItems)
                {
                    string controlNameSub = controlName + "." + subItem.Name;
                    UpdateDataTable(controlNameSub, subItem.Text, subItem.GetType());
                    string filterSub = string.Format("name='{0}'", controlNameSub);
                    DataRow rowSub = PublicInfo.LanguageTable.Select(filterSub).FirstOrDefault();
                    if (rowSub == null) continue;
                    {
                        subItem.Text = rowSub[PublicInfo.LanguageText].ToString();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Status strip items are handled in one flat pass; nested drop-downs are not visited.
        /// </summary>
        private static void GetSetSubToolStripItem(ToolStripItemCollection Items, string name)
        {
            foreach (var _item in Items)
            {
                ToolStripItem item = _item as ToolStripItem;

                if (item.Text == "") continue;

                string controlName = name + "." + item.Name;
                UpdateDataTable(controlName, item.Text, item.GetType());
                string filter = string.Format("name='{0}'", controlName);
                DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
                if (row == null) continue;
                {
                    item.Text = row[PublicInfo.LanguageText].ToString();
                }                   
            }
        }
        /// <summary>
        /// 读取语种,设置控件语种
        /// </summary>
        private static void GetSetHeaderCell(DataGridView dataGridView, string name)
        {
            // Column keys use the column's Name, and that name, not its header text, is recorded
            // as the source text.
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column.Name == "") continue;
                string controlName = name + "." + column.Name;

                UpdateDataTable(controlName, column.Name, column.GetType());

                string filter = string.Format("name='{0}'", controlName);
                DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
                if (row == null) continue;
                {
                    column.HeaderText = row[PublicInfo.LanguageText].ToString();
                }
                
            }
            foreach (DataGridViewRow row1 in dataGridView.Rows)
            {
                // A row with an empty first cell, such as the new-row placeholder, is skipped.
                if (Convert.ToString(row1.Cells[0].Value) == "") continue;
                // Rows are keyed by index, for example dataGridViewEx1.3 for the fourth row. A
                // translation found for that key goes into the ParamName cell, while the recorded
                // source text comes from cell 0.
                string controlName = name + "." + row1.Index;
                UpdateDataTable(controlName, row1.Cells[0].Value.ToString(), row1.GetType());

                string filter = string.Format("name='{0}'", controlName);
                DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
                // When a row has no translation, continue also skips its Option cell.
                if (row == null) continue;
                {
                    row1.Cells["ParamName"].Value = row[PublicInfo.LanguageText].ToString();
                }
                
                // The grid must have columns named ParamName and Option; a missing name makes the
                // cell lookup throw, which GetSetSubControls catches and shows.
                object option =  row1.Cells["Option"].Value;
                if (option != null && option.ToString() != "")
                {
                    // Option texts use a separate key branch, such as dataGridViewEx1.Options.3,
                    // so they never collide with the row's name key.
                    string controlNameOption = name + ".Options." + row1.Index;

                    UpdateDataTable(controlNameOption, row1.Cells["Option"].Value.ToString(), row1.GetType());

                    string filterOption = string.Format("name='{0}'", controlNameOption);
                    DataRow rowOption = PublicInfo.LanguageTable.Select(filterOption).FirstOrDefault();
                    if (rowOption == null) continue;
                    {
                        row1.Cells["Option"].Value = rowOption[PublicInfo.LanguageText].ToString();
                    }                       
                }
            }
        }

        /// <summary>
        /// Same column and row keys as GetSetHeaderCell, but for grids without ParamName and Option
        /// columns.
        /// </summary>
        private static void GetSetHeaderCell1(DataGridView dataGridView, string name)
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column.Name == "") continue;
                string controlName = name + "." + column.Name;
                UpdateDataTable(controlName, column.Name, column.GetType());

                string filter = string.Format("name='{0}'", controlName);
                DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
                if (row == null) continue;
                {
                    column.HeaderText = row[PublicInfo.LanguageText].ToString();
                }
              
            }
            foreach (DataGridViewRow row1 in dataGridView.Rows)
            {
                if (Convert.ToString(row1.Cells[0].Value) == "") continue;
                string controlName = name + "." + row1.Index;
                UpdateDataTable(controlName, row1.Cells[0].Value.ToString(), row1.GetType());
                string filter = string.Format("name='{0}'", controlName);
                DataRow row = PublicInfo.LanguageTable.Select(filter).FirstOrDefault();
                if (row == null) continue;
                {
                    // The translation replaces cell 0 itself, the same cell the source text was
                    // read from.
                    row1.Cells[0].Value = row[PublicInfo.LanguageText].ToString();
                }
             
            }
        }
    }
}
