/*
 * Shows one parameter type's device registers in a grouped grid, lets the user edit set values,
 * and sends read, write, import and export requests out through OperateHandler. StartModule calls
 * InitDataGridView, which builds the grid from a SQLite table and caches the column indexes that
 * every later method uses, so it must run first. Each register row is a bit field, given by
 * StartBit and BitLength, of a 16-bit word at a hex Address. ReadRegisterFunc pulls that field
 * into CurValue and SetValue and keeps the whole word in the SetValue cell's Tag;
 * WriteRegisterFunc merges edited fields back into that word. Group header rows have no Address,
 * and that is how every loop and grid event skips them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Dialogs;
using WELNORA.Models;

namespace WELNORA.Module
{
    public partial class RegisterModule : ModuleBase, IModule
    {
        #region Members

        /// <summary>
        /// Column positions in dgvRegister. InitDataGridView fills them by column name once the
        /// columns exist; before that they hold these defaults.
        /// </summary>
        protected int AddressIndex = 0;

        protected int SetValueIndex = 0;
        protected int CurValueIndex = 0;

        /// <summary>
        /// Cell chosen most recently, recorded by dgvRegister_SelectionChanged. CellBeginEdit,
        /// CellEndEdit and the option combo use it to find their row and column.
        /// </summary>
        protected int ColIndex = 0;
        protected int RowIndex = 0;

        /// <summary>
        /// ItemIndex is the Option column. Its text is a '|'-separated list, and more than one
        /// entry turns the SetValue cell into a drop-down choice instead of free text.
        /// </summary>
        protected int ItemIndex = 0;
        protected int StartIndex = 0;
        protected int LengthIndex = 0;
        protected int PermitIndex = 0;
        protected int NameIndex = 0;
        protected int RangeIndex = 1;
        protected int RateIndex = 1;
        protected int VisibleIndex = 0;

        /// <summary>
        /// Set by StartModule to the application base directory plus the DefaultFile setting.
        /// </summary>
        protected string strPath = "";

        /// <summary>
        /// Overlay controls that StartModule adds to the grid itself. cmb is placed over the
        /// SetValue cell when the row has options, and it is hidden whenever selection, scrolling
        /// or resizing could move the cell away from it.
        /// </summary>
        Button btn = new Button();
        ComboBox cmb = new ComboBox();

        /// <summary>
        /// SetValue text captured in CellBeginEdit. CellEndEdit writes it back when the edited
        /// value can't be parsed or checked.
        /// </summary>
        string BeforeEdit = "";

        /// <summary>
        /// Button clicks and the first read after connection do not touch the device. They raise
        /// this handler with an OperateArgs that carries the operation and a file name, which may
        /// be empty.
        /// </summary>
        public EventHandler OperateHandler = null;

        /// <summary>
        /// Selects which rows ParamTree returns, which column value imported CSV rows must match,
        /// and whether BtnReadInvoker asks for ReadFunc or ReadInteg.
        /// </summary>
        private string paramType = "基础参数";

        #endregion


        #region Constructors

        public RegisterModule()
        {
            InitializeComponent();
        }

        #endregion


        #region Private Methods

        #region Button and Combobox Click

        /// <summary>
        /// Takes the text before the first '-' of the chosen option, so an option such as "2-Label"
        /// puts "2" in the cell. It writes to the cell recorded at the last selection change and
        /// then recolours that row.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvRegister.Rows[RowIndex].Cells[ColIndex].Value = cmb.Text.Split('-')[0];
            DisplayCellColor(RowIndex);
        }

        #endregion


        #endregion End Private Methods

        #region Public Fields

        /// <summary>
        /// Set it before StartModule. InitDataGridView reads it once to pick rows, so a later
        /// change affects only import matching and BtnReadInvoker.
        /// </summary>
        public string ParamType
        {
            get { return paramType; }
            set { paramType = value; }
        }

        #endregion

        #region Public Methods

        public void InitDataGridView(string filename)
        {
            // If any step throws, including a named column lookup failing, the exception text is
            // shown in a message box. The grid then keeps whatever columns and rows were already
            // added, and the cached indexes keep their earlier values.
            try
            {
                // The table is loaded from the database file named by the DefaultFile setting. A
                // null table leaves the grid empty and all indexes at their defaults.
                string defaultFileName = GlobalHelper.ReadSettings("DefaultFile");
                DataTable dtSource = SqliteHelper1.GetTableData("RegisterParamTable", defaultFileName);
                if (dtSource == null)
                    return;
                ParamTree paramTree = new ParamTree(dtSource);
                DataTable dtShow = paramTree.GetDataTable(ParamType);

                #region Columns

                // The name column is a group column so its cells can collapse and expand their
                // child cells. It is always grid column 0, and every other table column follows in
                // table order.
                DataGridViewGroupColumn colTitle = new DataGridViewGroupColumn();
                colTitle.Name = "ParamName";
                dgvRegister.Columns.Add(colTitle);

                for (int i = 0; i < dtShow.Columns.Count; i++)
                {
                    if (dtShow.Columns[i].ColumnName != "ParamName")
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.Name = dtShow.Columns[i].ColumnName;
                        dgvRegister.Columns.Add(col);
                    }
                }

                #endregion

                #region AddRow

                string strGroupName = "";

                int rowIndex = 0;

                DataGridViewGroupCell group = new DataGridViewGroupCell();

                // When GroupName changes, the loop adds a header row and then steps row back by
                // one. The same data row is therefore seen again on the next pass, now matches
                // strGroupName, and is added as a child. Example: data rows A1, A2, B1 give five
                // grid rows: header A, A1, A2, header B, B1.
                for (int row = 0; row < dtShow.Rows.Count; row++)
                {
                    rowIndex = dgvRegister.Rows.Add();
                    if (dtShow.Rows[row]["GroupName"].ToString() != strGroupName)
                    {
                        #region GroupName

                        strGroupName = dtShow.Rows[row]["GroupName"].ToString();

                        group = new DataGridViewGroupCell();
                        group.Value = strGroupName;
                        // Header rows fill only cell 0. Their Address, SetValue and other cells
                        // stay null, and the methods below use that null to recognise them.
                        dgvRegister.Rows[rowIndex].Cells[0] = group;
                        dgvRegister.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Gray;


                        row--;

                        #endregion
                    }
                    else
                    {
                        #region other

                        DataGridViewGroupCell cell = new DataGridViewGroupCell();
                        dgvRegister.Rows[rowIndex].Cells[0] = cell;
                        dgvRegister.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightGray;

                        cell.Value = dtShow.Rows[row]["ParamName"];
                        group.AddChildCell(cell);

                        // Values are copied by column index. They line up with the grid only when
                        // ParamName is the first column of dtShow, because the grid places
                        // ParamName at 0 and the remaining columns after it in table order.
                        for (int col = 1; col < dgvRegister.Columns.Count; col++)
                        {
                            dgvRegister.Rows[rowIndex].Cells[col].Value = dtShow.Rows[row][col];
                        }

                        // Hidden rows stay in the grid, and ReadRegisterFunc and WriteRegisterFunc
                        // also skip them by reading the same Visible column.
                        if (dtShow.Rows[row]["Visible"].ToString().ToUpper() == "FALSE")
                        {
                            dgvRegister.Rows[rowIndex].Visible = false;
                        }

                        #endregion
                    }
                }

                #endregion

                #region DisplayColumns

                bool PAVisible;

                // Convert.ToBoolean throws on a setting that isn't "True" or "False", and the
                // catch below then stops the rest of the setup.
                PAVisible = Convert.ToBoolean(GlobalHelper.ReadSettings("PA_Visible"));

                this.dgvRegister.Columns["ParamName"].HeaderText = "上位机参数";
                this.dgvRegister.Columns["CurValue"].HeaderText = "当前值";
                this.dgvRegister.Columns["SetValue"].HeaderText = "设置值";
                this.dgvRegister.Columns["Defaults"].HeaderText = "默认值";
                this.dgvRegister.Columns["Range"].HeaderText = "设置值范围";

                this.dgvRegister.Columns["FormName"].Visible = false;
                this.dgvRegister.Columns["Description"].Visible = false;
                this.dgvRegister.Columns["Visible"].Visible = false;
                this.dgvRegister.Columns["uniqueId"].Visible = false;
                this.dgvRegister.Columns["SerialNo"].Visible = false;
                this.dgvRegister.Columns["ParamType"].Visible = false;
                this.dgvRegister.Columns["GroupName"].Visible = false;
                this.dgvRegister.Columns["Address"].Visible = false;
                this.dgvRegister.Columns["RegName"].Visible = false;
                this.dgvRegister.Columns["PA_XX"].Visible = false;
                this.dgvRegister.Columns["Option"].Visible = false;
                this.dgvRegister.Columns["StartBit"].Visible = false;
                this.dgvRegister.Columns["BitLength"].Visible = false;
                this.dgvRegister.Columns["PA_XX"].Visible = PAVisible;
                this.dgvRegister.Columns["TypeRW"].Visible = false;
                this.dgvRegister.Columns["Rate"].Visible = false;
                this.dgvRegister.Columns["Unit"].Visible = false;
                this.dgvRegister.Columns["Defaults"].Visible = false;

                this.dgvRegister.Columns["ParamName"].Width = 230;

                this.dgvRegister.Columns["ParamName"].ReadOnly = true;
                this.dgvRegister.Columns["CurValue"].ReadOnly = true;
                this.dgvRegister.Columns["Defaults"].ReadOnly = true;
                this.dgvRegister.Columns["Range"].ReadOnly = true;
                this.dgvRegister.Columns["SetValue"].ReadOnly = false;

                this.dgvRegister.Columns["SerialNo"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvRegister.Columns["ParamName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvRegister.Columns["CurValue"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvRegister.Columns["Defaults"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvRegister.Columns["Range"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvRegister.Columns["SetValue"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dgvRegister.Columns["PA_XX"].SortMode = DataGridViewColumnSortMode.NotSortable;

                #endregion

                // These lookups must come after all columns are added. Every other method
                // addresses cells through these indexes rather than by name.
                AddressIndex = this.dgvRegister.Columns["Address"].Index;
                SetValueIndex = this.dgvRegister.Columns["SetValue"].Index;
                CurValueIndex = this.dgvRegister.Columns["CurValue"].Index;

                ItemIndex = this.dgvRegister.Columns["Option"].Index;
                StartIndex = this.dgvRegister.Columns["StartBit"].Index;
                LengthIndex = this.dgvRegister.Columns["BitLength"].Index;
                PermitIndex = this.dgvRegister.Columns["TypeRW"].Index;
                NameIndex = this.dgvRegister.Columns["ParamName"].Index;
                RangeIndex = this.dgvRegister.Columns["Range"].Index;
                RateIndex = this.dgvRegister.Columns["Rate"].Index;
                VisibleIndex = this.dgvRegister.Columns["Visible"].Index;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only the device-facing buttons are toggled. Import and export are left as they are.
        /// </summary>
        public override void SetControlEnable(bool Enable)
        {
            btnClearFlashParaFlag.Enabled = Enable;
            btnRead.Enabled = Enable;
            btnWrite.Enabled = Enable;
            btnSaveFlashFlag.Enabled = Enable;
            btnReadEEPROMFlag.Enabled = Enable;
            btnUpdateFlag.Enabled = Enable;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The format string starts with a space, so the suggested name is "backup", a space,
            // then a 14-digit timestamp.
            this.saveFileDialog1.FileName = "backup" + DateTime.Now.ToString(" yyyyMMddHHmmss");
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;
                SendOperateHandler(OperateEnum.BACKUP, fileName);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;
                SendOperateHandler(OperateEnum.IMPORT, fileName);
            }
        }

        /// <summary>
        /// Loads a CSV and copies 设置值 into SetValue for each grid row whose name and parameter type
        /// match. The first matching CSV row wins. CurValue, the Tag word and the cell colour are
        /// not changed. Any error, such as a missing column, is shown in a message box, and rows
        /// updated before the error keep their new values.
        /// </summary>
        public void ReadDataTable(string filename)
        {
            try
            {
                DataTable dt = FileHelper.ReadCSV(filename);
                for (int i = 0; i < dgvRegister.Rows.Count; i++)
                {
                    // Header rows also have a value here, the group name, so they are compared
                    // like parameter rows.
                    object paramName = dgvRegister.Rows[i].Cells["ParamName"].Value;
                    if (paramName != null)
                    {
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            if (dt.Rows[j]["参数类型"].ToString() == ParamType &&
                                paramName.ToString() == dt.Rows[j]["上位机参数"].ToString())
                            {
                                {
                                    dgvRegister.Rows[i].Cells[SetValueIndex].Value = dt.Rows[j]["设置值"].ToString();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the export table: one row for every grid row with a non-null SetValue, which
        /// leaves out header rows. If any of the five source cells is null, ToString throws; the
        /// error is shown and null is returned, so callers must handle a null table.
        /// </summary>
        public DataTable WriteDataTable()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("参数类型", typeof(string));
                dt.Columns.Add("参数分组", typeof(string));
                dt.Columns.Add("上位机参数", typeof(string));
                dt.Columns.Add("通信地址", typeof(string));
                dt.Columns.Add("设置值", typeof(string));

                for (int i = 0; i < dgvRegister.Rows.Count; i++)
                {
                    object value = dgvRegister.Rows[i].Cells[SetValueIndex].Value;
                    if (value != null)
                    {
                        {
                            DataRow dr = dt.NewRow();
                            dr["参数类型"] = dgvRegister.Rows[i].Cells["ParamType"].Value.ToString();
                            dr["参数分组"] = dgvRegister.Rows[i].Cells["GroupName"].Value.ToString();
                            dr["上位机参数"] = dgvRegister.Rows[i].Cells["ParamName"].Value.ToString();
                            dr["通信地址"] = dgvRegister.Rows[i].Cells["Address"].Value.ToString();
                            dr["设置值"] = dgvRegister.Rows[i].Cells["SetValue"].Value.ToString();
                            dt.Rows.Add(dr);
                        }
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// A row index sets that row alone; with -1, every row sharing the address takes its own
        /// bit field from the same word.
        /// </summary>
        public void ModifyValueByAddress(int rowIndex, string address, int value)
        {
            // With a row index, the value is applied to that row alone and the address is ignored.
            if (rowIndex != -1)
            {
                ModifyValueByRowId(rowIndex, value);
                return;
            }
            for (int i = 0; i < dgvRegister.Rows.Count; i++)
            {
                // Header rows have no Address; Convert gives "" for them, which matches no address.
                string addr = Convert.ToString(dgvRegister.Rows[i].Cells[AddressIndex].Value);

                if (addr == address)
                {
                    ModifyValueByRowId(i, value);
                }
            }
        }

        /// <summary>
        /// Extracts this row's bit field from a full register word and stores it as both current
        /// and set value, so the row shows as unchanged. The whole word goes into Tag as the base
        /// for a later write. Example: start 4, length 3 gives mask 7; a word of 0x5A yields (0x5A
        /// &gt;&gt; 4) &amp; 7 = 5.
        /// </summary>
        private void ModifyValueByRowId(int rowIndex, int value)
        {
            int start = Convert.ToInt32(dgvRegister.Rows[rowIndex].Cells[StartIndex].Value.ToString());
            int length = Convert.ToInt32(dgvRegister.Rows[rowIndex].Cells[LengthIndex].Value.ToString());
            int mask = 0;
            // A mask of length ones: 2^length − 1. Length 0 gives 0, so the field always reads as
            // 0.
            for (int j = 0; j < length; j++)
            {
                mask += 1 << j;
            }
            dgvRegister.Rows[rowIndex].Cells[CurValueIndex].Value = ((value >> start) & (mask)).ToString();
            dgvRegister.Rows[rowIndex].Cells[SetValueIndex].Value = ((value >> start) & (mask)).ToString();
            dgvRegister.Rows[rowIndex].Cells[SetValueIndex].Tag = value;
        }


        #region Event

        /// <summary>
        /// Does nothing when no handler is attached, so the buttons have no effect until the owner
        /// subscribes.
        /// </summary>
        private void SendOperateHandler(OperateEnum type, string name)
        {
            if (OperateHandler != null)
            {
                OperateHandler(this, new OperateArgs(type, name));
            }
        }

        #endregion

        #region Set Mediator

        /// <summary>
        /// After a non-null mediator is stored, waits one second on the calling thread. It then
        /// posts BtnReadInvoker to the control's message queue, so the first read request is raised
        /// on the UI thread after the current work completes. BeginInvoke needs the control's
        /// window handle to exist already.
        /// </summary>
        public override void SetMediator(AbstractMediator mediator)
        {
            base.SetMediator(mediator);

            if (mediator == null)
                return;

            System.Threading.Thread.Sleep(1000);

            this.BeginInvoke(new MethodInvoker(BtnReadInvoker));
        }

        #endregion

        /// <summary>
        /// Turns ParamType into the matching read operation. Any ParamType other than these two
        /// raises nothing.
        /// </summary>
        public void BtnReadInvoker()
        {
            if (paramType == "基础参数")
            {
                SendOperateHandler(OperateEnum.ReadFunc, "");
            }
            else if (paramType == "整定参数")
            {
                SendOperateHandler(OperateEnum.ReadInteg, "");
            }
        }

        /// <summary>
        /// Reads each visible register row from the device one at a time, with a 10 ms pause per
        /// grid row, header rows included. It runs on whatever thread calls it and has no catch, so
        /// exceptions reach the caller. A row reaching this point needs non-null Visible, Name,
        /// Rate, StartBit and BitLength cells.
        /// </summary>
        public void ReadRegisterFunc()
        {
            for (int index = 0; index < dgvRegister.Rows.Count; index++)
            {
                Thread.Sleep(10);

                object addressValue = dgvRegister.Rows[index].Cells[AddressIndex].Value;
                if (addressValue != null)
                {
                    object objVisible = dgvRegister.Rows[index].Cells[VisibleIndex].Value;
                    if (objVisible.ToString().ToUpper() == "FALSE")
                    {

                    }
                    else
                    {
                        string address = dgvRegister.Rows[index].Cells[AddressIndex].Value.ToString();
                        string prompt = dgvRegister.Rows[index].Cells[NameIndex].Value.ToString();

                        string rate = dgvRegister.Rows[index].Cells[RateIndex].Value.ToString();
                        int start = Convert.ToInt32(dgvRegister.Rows[index].Cells[StartIndex].Value.ToString());
                        int length = Convert.ToInt32(dgvRegister.Rows[index].Cells[LengthIndex].Value.ToString());
                        int mask = 0;
                        for (int j = 0; j < length; j++)
                        {
                            mask += 1 << j;
                        }

                        // Base 16 parsing accepts an optional 0x prefix, so "0x0010" becomes 16.
                        ushort addr = Convert.ToUInt16(address, 16);
                        ushort result = 0;
                        // Stays -1 when there is no mediator, so the row is reported as a failure
                        // without any read.
                        int stateCode = -1;
                        if (Mediator != null)
                        {
                            stateCode = Mediator.Read(addr, ref result);
                        }

                        {
                            string message = "Read Address:" + address + " Result：" + result;
                            if (stateCode == 0)
                            {
                                message += GetLanguageText("StateSuccess");
                                // On success, CurValue and SetValue both get the extracted field
                                // and Tag gets the full word, which WriteRegisterFunc later uses
                                // as the base to merge into.
                                dgvRegister.Rows[index].Cells[CurValueIndex].Value = ((result >> start) & (mask)).ToString();
                                dgvRegister.Rows[index].Cells[SetValueIndex].Value = ((result >> start) & (mask)).ToString();
                                dgvRegister.Rows[index].Cells[SetValueIndex].Tag = result;
                            }
                            else
                            {
                                message += GetLanguageText("StateFailure");
                                // SetValue and Tag keep their previous contents. The row then
                                // differs from "Read failed" and DisplayCellColor paints it
                                // yellow.
                                dgvRegister.Rows[index].Cells[CurValueIndex].Value = "Read failed";
                            }
                            CallbackMessage(message);
                        }
                        DisplayCellColor(index);
                    }
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }
            SendOperateHandler(OperateEnum.Read, "");
        }

        /// <summary>
        /// Builds one 16-bit word per address from every visible row's SetValue, then writes each
        /// address once. Fields that share a word are merged before any write. Everything in the
        /// first loop runs before any Mediator.Write, so an exception there, such as a row whose
        /// Tag was never set by a read or a non-numeric value, aborts the whole download with the
        /// message box and nothing is sent.
        /// </summary>
        public virtual void WriteRegisterFunc()
        {
            try
            {
                Dictionary<string, int> dictSave = new Dictionary<string, int>();

                for (int index = 0; index < dgvRegister.Rows.Count; index++)
                {
                    Thread.Sleep(10);

                    object addressValue = dgvRegister.Rows[index].Cells[AddressIndex].Value;
                    if (addressValue != null)
                    {
                        object objVisible = dgvRegister.Rows[index].Cells[VisibleIndex].Value;
                        if (objVisible.ToString().ToUpper() == "FALSE")
                        {

                        }
                        else
                        {
                            string address = dgvRegister.Rows[index].Cells[AddressIndex].Value.ToString();
                            string prompt = dgvRegister.Rows[index].Cells[NameIndex].Value.ToString();
                            string strValue = dgvRegister.Rows[index].Cells[SetValueIndex].Value.ToString();
                            string strValueOld = dgvRegister.Rows[index].Cells[SetValueIndex].Tag.ToString();
                            int start = Convert.ToInt32(dgvRegister.Rows[index].Cells[StartIndex].Value.ToString());
                            int length = Convert.ToInt32(dgvRegister.Rows[index].Cells[LengthIndex].Value.ToString());
                            int mask = 0;
                            for (int j = 0; j < length; j++)
                            {
                                mask += 1 << j;
                            }
                            // The mask is inverted so it clears only this field. Example: start 4,
                            // length 2 gives mask 0x3 << 4 = 0x30, and mask becomes ~0x30. With an
                            // old word of 0x0034 and a new field value of 1, the result is (0x34 &
                            // ~0x30) + (1 << 4) = 0x04 + 0x10 = 0x14.
                            mask = ~(mask << start);
                            // The first field of an address starts from the word last read into
                            // its Tag. Later fields at the same address build on the value already
                            // merged, so every edited field in the word survives.
                            if (dictSave.ContainsKey(address))
                            {
                                int value = (dictSave[address] & mask) + (Convert.ToInt32(strValue) << start);
                                dictSave[address] = value;
                            }
                            else
                            {
                                int value = (Convert.ToInt32(strValueOld) & mask) + (Convert.ToInt32(strValue) << start);
                                dictSave.Add(address, value);
                            }

                            DisplayCellColor(index);
                        }
                    }
                }
                foreach (var item in dictSave)
                {
                    // Casts keep only the low 16 bits. A merged value above 0xFFFF is truncated
                    // rather than rejected.
                    ushort address = unchecked((ushort)Convert.ToInt32(item.Key, 16));
                    ushort value = unchecked((ushort)item.Value);

                    // A null Mediator throws here. The catch reports the failure, and words
                    // already written stay written.
                    int res = Mediator.Write(address, value);
                    string message = "Write Address: " + item.Key + " Value：" + value;

                    {
                        if (res == 0)
                        {
                            message += GetLanguageText("StateSuccess");
                        }
                        else
                        {
                            message += GetLanguageText("StateFailure");
                        }
                    }
                    CallbackMessage(message);
                }
            }
            catch
            {
                MessageBox.Show("下载数据异常，请重新下载！");
            }

        }
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }

            SendOperateHandler(OperateEnum.Write, "");
        }

        public void btnReadEEPROMFlag_Click(object sender, EventArgs e)
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }

            SendOperateHandler(OperateEnum.ReadEEPROMFlag, "");
        }

        public void btnSaveFlashFlag_Click(object sender, EventArgs e)
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }

            SendOperateHandler(OperateEnum.SaveFlash, "");
        }
        public void btnClearFlashParaFlag_Click(object sender, EventArgs e)
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }

            SendOperateHandler(OperateEnum.ClearFlashParam, "");
        }

        public void btnUpdateFlag_Click(object sender, EventArgs e)
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }

            SendOperateHandler(OperateEnum.UpdataFlashAndEEPROM, "");
        }

        /// <summary>
        /// Puts the mediator in Update work mode while the modal progress form is open and returns
        /// it to Idle afterwards. It needs a non-null Mediator.
        /// </summary>
        private void ProgressDialog(int milliSecond)
        {
            Mediator.SetWorkType(WorkType.Update);
            ProgressDialog form = new ProgressDialog(milliSecond);
            form.ShowDialog();
            Mediator.SetWorkType(WorkType.Idle);
        }

        #endregion Public Methods

        #region Inherited Methods

        /// <summary>
        /// Order matters: the grid and the cached indexes are built before the overlay combo is
        /// attached and subscribed. That way no selection event runs against default indexes with
        /// cmb wired up.
        /// </summary>
        public void StartModule()
        {
            strPath = AppDomain.CurrentDomain.BaseDirectory + GlobalHelper.ReadSettings("DefaultFile");

            InitDataGridView(strPath);

            this.dgvRegister.Controls.Add(btn);
            this.dgvRegister.Controls.Add(cmb);

            btn.Visible = false;
            cmb.Visible = false;

            cmb.SelectedIndexChanged += new System.EventHandler(cmb_SelectedIndexChanged);
        }

        public void CloseModule()
        {
        }

        #endregion

        #region DataGridView Event

        /// <summary>
        /// Shows the option combo only when the selected cell is SetValue on a register row whose
        /// Option text holds at least two '|'-separated entries. Any other selection hides it.
        /// Exceptions, such as a null Option or SetValue cell, are only logged, and the overlays
        /// keep their previous visibility.
        /// </summary>
        private void dgvRegister_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvRegister.CurrentCell != null)
            {
                {
                    ColIndex = this.dgvRegister.CurrentCell.ColumnIndex;
                    RowIndex = this.dgvRegister.CurrentCell.RowIndex;

                    #region

                    try
                    {
                        object o = dgvRegister.Rows[RowIndex].Cells[AddressIndex].Value;
                        if (o == null)   //判断单元格是否为空
                        {
                            btn.Visible = false;
                            cmb.Visible = false;
                            return;
                        }

                        string strValue = dgvRegister.Rows[RowIndex].Cells[SetValueIndex].Value.ToString();
                        string strAddr = dgvRegister.Rows[RowIndex].Cells[AddressIndex].Value.ToString();

                        string[] options = dgvRegister.Rows[RowIndex].Cells[ItemIndex].Value.ToString().Split('|');
                        if (options.Length <= 1 || ColIndex != SetValueIndex)
                        {
                            btn.Visible = false;
                            cmb.Visible = false;
                        }
                        else
                        {
                            Rectangle rect = dgvRegister.GetCellDisplayRectangle(ColIndex, RowIndex, false);
                            // For this TypeIndex/ModeIndex pair and register 0x0010, the last
                            // option is left out of the list.
                            if (PublicInfo.TypeIndex == 2 && PublicInfo.ModeIndex == 5 && strAddr == "0x0010")
                            {
                                options = options.Take(options.Length - 1).ToArray();
                            }

                            // Clearing DataSource first forces the combo to rebind even when the
                            // new array has the same contents.
                            cmb.DataSource = null;
                            cmb.DataSource = options;

                            // The combo covers the right three quarters of the cell. Example: a
                            // 200-pixel cell gives btnWidth 200 − 150 = 50, and the combo is 150
                            // wide, starting 50 pixels in.
                            int btnWidth = rect.Width - (rect.Width * 3 / 4);
                            cmb.Size = new Size(rect.Width - btnWidth, rect.Height);
                            cmb.DropDownWidth = GetComboboxItemMaxWidth(cmb);
                            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                            cmb.Location = new Point(rect.X + btnWidth, rect.Y + 1);

                            cmb.Visible = true;
                            // Selects the first option whose text starts with the current value.
                            // Setting SelectedIndex also raises cmb_SelectedIndexChanged, which
                            // writes that option's prefix back to the cell.
                            for (int i = 0; i < cmb.Items.Count; i++)
                            {
                                string item = cmb.Items[i].ToString();
                                if (item.IndexOf(strValue) == 0)
                                {
                                    cmb.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.WriteLog(typeof(RegisterModule), ex);
                    }
                    #endregion
                }
            }
            else
            {
                btn.Visible = false;
                cmb.Visible = false;
            }
        }

        /// <summary>
        /// Returns the pixel width of the widest item when drawn in the combo's font, truncated to
        /// an int. A combo with no items gives 0.
        /// </summary>
        private int GetComboboxItemMaxWidth(ComboBox combobox1)
        {
            int maxwidth = 0;
            Graphics graph = this.CreateGraphics();
            for (int i = 0; i < combobox1.Items.Count; i++)
            {
                SizeF sizef = graph.MeasureString(combobox1.Items[i].ToString(), combobox1.Font);
                if (maxwidth < sizef.Width)
                    maxwidth = (int)sizef.Width;
            }
            graph.Dispose();
            return maxwidth;
        }


        /// <summary>
        /// The combo sits at fixed coordinates taken from the cell's display rectangle. Scrolling
        /// would leave it over the wrong cell, so the selection is cleared and the overlays are
        /// hidden.
        /// </summary>
        private void dgvRegister_Scroll(object sender, ScrollEventArgs e)
        {
            {
                dgvRegister.CurrentCell = null;
                btn.Visible = false;
                cmb.Visible = false;
            }
        }

        /// <summary>
        /// Cancels the edit for cells with an option list, for any column other than SetValue, and
        /// for rows whose TypeRW parses to ReadOnly. The header check uses RowIndex from the last
        /// selection change, while the permission check uses the event's row. Any exception, such
        /// as a TypeRW that isn't a PermitType name, is swallowed and the edit goes ahead.
        /// </summary>
        private void dgvRegister_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                object o = dgvRegister.Rows[RowIndex].Cells[AddressIndex].Value;
                if (o == null)   //判断单元格是否为空
                {
                    return;
                }

                string[] options = dgvRegister.Rows[RowIndex].Cells[ItemIndex].Value.ToString().Split('|');
                if (options.Length > 1 || e.ColumnIndex != SetValueIndex)
                {
                    e.Cancel = true;
                }
                string type = dgvRegister.Rows[e.RowIndex].Cells[PermitIndex].Value.ToString();
                if (PermitType.ReadOnly == (PermitType)Enum.Parse(typeof(PermitType), type))
                {
                    e.Cancel = true;
                }

                BeforeEdit = dgvRegister.Rows[RowIndex].Cells[SetValueIndex].Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clamps the typed value into the row's Range text. The range is split at the last '-' so
        /// a negative lower bound stays whole: "-10-10" gives -10 and 10, while "0-100" gives 0 and
        /// 100. Min and Max make the bound order irrelevant, so 150 becomes 100. A non-numeric
        /// entry or range makes the parse throw, and the text saved in BeforeEdit is put back.
        /// </summary>
        private void dgvRegister_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                object o = dgvRegister.Rows[RowIndex].Cells[AddressIndex].Value;
                if (o == null)   //判断单元格是否为空
                {
                    return;
                }

                string content = dgvRegister.Rows[e.RowIndex].Cells[RangeIndex].Value.ToString();
                string strValue = dgvRegister.Rows[e.RowIndex].Cells[SetValueIndex].Value.ToString();
                string strCurrent = dgvRegister.Rows[e.RowIndex].Cells[CurValueIndex].Value.ToString();

                int index = content.LastIndexOf('-');
                string[] result = new string[2];
                result[0] = content.Substring(0, index);
                result[1] = content.Substring(index + 1, content.Length - index - 1);

                if (result.Length != 2)
                {
                    Log4netHelper.WriteLog(typeof(RegisterModule), "content.Split('-').Length != 2");
                    return;
                }
                int iMin = Math.Min(Convert.ToInt32(result[0]), Convert.ToInt32(result[1]));
                int iMax = Math.Max(Convert.ToInt32(result[0]), Convert.ToInt32(result[1]));

                if (Convert.ToInt32(strValue) > iMax)
                    dgvRegister.Rows[e.RowIndex].Cells[SetValueIndex].Value = iMax.ToString();
                if (Convert.ToInt32(strValue) < iMin)
                    dgvRegister.Rows[e.RowIndex].Cells[SetValueIndex].Value = iMin.ToString();

                DisplayCellColor(e.RowIndex);
            }
            catch (Exception ex)
            {
                dgvRegister.Rows[e.RowIndex].Cells[SetValueIndex].Value = BeforeEdit;
                Log4netHelper.WriteLog(typeof(RegisterModule), ex);
            }
        }

        #endregion

        #region Module Event

        /// <summary>
        /// Resizing moves cells the same way scrolling does, so the overlays are hidden and the
        /// selection cleared.
        /// </summary>
        private void RegisterModule_SizeChanged(object sender, EventArgs e)
        {
            dgvRegister.CurrentCell = null;
            btn.Visible = false;
            cmb.Visible = false;
        }

        private void RegisterModule_Load(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Yellow marks a set value that differs from what the device last reported; light grey
        /// marks a match. The comparison is on strings, so "05" and "5" count as different. A null
        /// SetValue or CurValue cell throws.
        /// </summary>
        protected void DisplayCellColor(int index)
        {
            string setValue = dgvRegister.Rows[index].Cells[SetValueIndex].Value.ToString();
            string curValue = dgvRegister.Rows[index].Cells[CurValueIndex].Value.ToString();
            if (setValue == curValue)
            {
                dgvRegister.Rows[index].Cells[SetValueIndex].Style.BackColor = Color.LightGray;
            }
            else
            {
                dgvRegister.Rows[index].Cells[SetValueIndex].Style.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// 根据名称获取语言对应的提示信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected string GetLanguageText(string name)
        {
            try
            {
                // Looks up the row whose name column equals "RegisterModule." plus the key, and
                // returns the text from the column named by PublicInfo.LanguageText. A missing row
                // or any failure gives an empty string, so status messages simply lose their
                // suffix.
                string text = "RegisterModule." + name;
                string strSelect = string.Format("name='{0}'", text);
                DataRow dr = PublicInfo.LanguageTable.Select(strSelect).FirstOrDefault();
                if (dr == null)
                {
                    return "";
                }
                return dr[PublicInfo.LanguageText].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

    }
}
