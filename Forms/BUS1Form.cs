/*
 * Builds the MODBUS drive debugging window from designer-created child modules and wires their
 * events to handlers in this form. The constructor sets up the shared mediator singleton with a
 * command filter and a print callback, then registers each module in the base form's Modules
 * collection before it starts the connection thread. User actions come in two ways: toolbar
 * clicks, which btnUpdateFlag_Click routes by button Name, and register module operations, which
 * RegisterCallback dispatches on OperateArgs.Type. Device work goes through base.mediator, whose
 * work type is Dialog while a modal dialog is open and Default afterwards. Dispose removes the
 * print handler from the singleton, so the singleton stops holding this form's message module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Models;
using WELNORA.Module;

namespace WELNORA.Forms
{
	/// <summary>
	/// Main window for a MODBUS drive: registers its child modules with the base form by name,
	/// wires their callbacks and starts the connection thread.
	/// </summary>
	public class BUS1Form : FormBase2
	{
		private IContainer components = null;

		private WELNORA.Module.MessageModule2 messageModule1;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private WELNORA.Module.StatusModule3 statusModule21;

		private TabControl tabControl2;

		private TabPage tabPage3;

		private TabPage tabPage4;

		private TabPage tabPage5;

		private TabPage tabPage6;

		private WELNORA.Module.RegisterModule registerModule1;

		private WELNORA.Module.IOConfigModule ioConfigModule1;

		private WELNORA.Module.SegmentModule segmentModule1;

		private WELNORA.Module.MonitorModule monitorModule1;

		private TabPage tabPage8;

		private WELNORA.Module.StatusModule3 InputModule;

		private WELNORA.Module.StatusModule3 OutputModule;

		private GroupBox groupBox2;

		private GroupBox groupBox1;

		private WELNORA.Module.DemoModule demoModule1;

		private WELNORA.Module.MessageModule2 messageModule2;

		private TabControl tabControl3;

		private TabPage tabPage7;

		private TabPage tabPage9;

		private TableLayoutPanel tableLayoutPanel1;

		public BUS1Form()
		{
			// Creates every field used below, so it has to run before any of the wiring that
			// follows.
			this.InitializeComponent();
			WELNORA.Module.ToolBarModule toolBarModule = new WELNORA.Module.ToolBarModule();
			// Toolbar clicks all arrive at the btnUpdateFlag_Click override, which picks the
			// action from the clicked button's Name.
			toolBarModule.Callback += new EventHandler(this.btnUpdateFlag_Click);
			this.SetToolbarModule(toolBarModule);
			// ParamType is set again before StartModule, so the value does not depend on designer
			// code.
			this.registerModule1.ParamType = "基础参数";
			this.registerModule1.StartModule();
			this.monitorModule1.StartModule();
			// Register module messages go to messageModule1 through ShowMessage, and its operation
			// requests go to RegisterCallback.
			this.registerModule1.Callback += new EventHandler(this.ShowMessage);
			this.registerModule1.OperateHandler += new EventHandler(this.RegisterCallback);
			this.messageModule2.Callback += new EventHandler(this.MessageCallback);
			// Mediator output is printed into messageModule2. Dispose removes this same handler,
			// because the singleton would otherwise keep a reference to the module after the form
			// closes.
			BLL.Mediator.CreateInstance().CallBack += new EventHandler(this.messageModule2.ShowMessage);
			// The filter must be set on the shared mediator instance before the connection thread
			// starts.
			BLL.Mediator.CreateInstance().SetFilter(this.CreateCMDFilter());
			// Each key is the same as the designer field name of the module it registers.
			base.Modules.Add("messageModule1", this.messageModule1);
			base.Modules.Add("messageModule2", this.messageModule2);
			base.Modules.Add("registerModule1", this.registerModule1);
			base.Modules.Add("statusModule21", this.statusModule21);
			base.Modules.Add("demoModule1", this.demoModule1);
			base.Modules.Add("ioConfigModule1", this.ioConfigModule1);
			base.Modules.Add("segmentModule1", this.segmentModule1);
			base.Modules.Add("monitorModule1", this.monitorModule1);
			base.Modules.Add("InputModule", this.InputModule);
			base.Modules.Add("OutputModule", this.OutputModule);
			// Opens the command print tab so mediator output is visible at startup.
			this.tabControl3.SelectedIndex = 1;
			// Runs after every module is registered in Modules, so the connection thread can find
			// all of them.
			this.InitConnectThread();
			base.InitFormBaseText();
		}

		/// <summary>
		/// Command filter handed to the mediator, keyed by command codes 0 through 12, each with an
		/// empty string value.
		/// </summary>
		private Dictionary<ushort, string> CreateCMDFilter()
		{
			// Thirteen entries. The int literals become ushort keys through implicit constant
			// conversion.
			return new Dictionary<ushort, string>
			{
				{
					0,
					""
				},
				{
					1,
					""
				},
				{
					2,
					""
				},
				{
					3,
					""
				},
				{
					4,
					""
				},
				{
					5,
					""
				},
				{
					6,
					""
				},
				{
					7,
					""
				},
				{
					8,
					""
				},
				{
					9,
					""
				},
				{
					10,
					""
				},
				{
					11,
					""
				},
				{
					12,
					""
				}
			};
		}

		private void MessageCallback(object sender, EventArgs e)
		{
			// Work type goes to Dialog only while the script dialog is open. If the base mediator
			// is null, no dialog is shown.
			ScriptForm scriptForm = new ScriptForm();
			if (base.mediator != null)
			{
				base.mediator.SetWorkType(WorkType.Dialog);
				scriptForm.ShowDialog();
				base.mediator.SetWorkType(WorkType.Default);
			}
		}

		private void ShowMessage(object sender, EventArgs e)
		{
			// The register module may raise this callback off the UI thread, so the message is
			// marshalled onto the form's thread.
			base.BeginInvoke(new Action(delegate
			{
				// The lambda captures the original sender and args. BeginInvoke returns without
				// waiting, so the text appears once the UI thread handles the queued call.
				messageModule1.ShowMessage(sender, e);
			}));
		}

		protected override void btnUpdateFlag_Click(object sender, EventArgs e)
		{
			// Only Button senders are expected; any other sender type gives a null button and
			// fails on Name.
			Button button = sender as Button;
			switch (button.Name)
			{
			case "btnUpdateProgram":
			{
				// The update dialog is modal. It is disposed explicitly after it closes, because
				// ShowDialog does not dispose the form.
				IAPForm iapForm = new IAPForm();
				iapForm.ShowDialog();
				iapForm.Dispose();
				break;
			}
			case "btnClearFlashFlag":
				// The toolbar's sender and args are passed on unchanged, so the register module
				// handlers see the toolbar button as their sender. A button name not listed here
				// does nothing.
				this.registerModule1.btnClearFlashParaFlag_Click(sender, e);
				break;
			case "btnSaveFlashFlag":
				this.registerModule1.btnSaveFlashFlag_Click(sender, e);
				break;
			case "btnReadEEPROMFlag":
				this.registerModule1.btnReadEEPROMFlag_Click(sender, e);
				break;
			case "btnUpdateParam":
				this.registerModule1.btnUpdateFlag_Click(sender, e);
				break;
			}
		}

		private string GetLanguageText(string name)
		{
			// Language keys are looked up under the "SSD1Form." prefix, not this form's name. A
			// missing entry gives an empty string.
			string text = "SSD1Form." + name;
			string expression = string.Format("name='{0}'", text);
			// Only the first matching row is used. The text comes from the column named by
			// PublicInfo.LanguageText.
			DataRow dataRow = PublicInfo.LanguageTable.Select(expression).FirstOrDefault<DataRow>();
			if (dataRow == null)
			{
				return "";
			}
			return dataRow[PublicInfo.LanguageText].ToString();
		}

		private void ProgressDialog(int milliSecond)
		{
			// The mediator is switched to Dialog work type while the modal progress dialog waits,
			// then back to Default once it closes.
			base.mediator.SetWorkType(WorkType.Dialog);
			WELNORA.Dialogs.ProgressDialog progressDialog = new WELNORA.Dialogs.ProgressDialog(milliSecond);
			progressDialog.ShowDialog();
			progressDialog.Dispose();
			base.mediator.SetWorkType(WorkType.Default);
		}

		private void RegisterCallback(object sender, EventArgs e)
		{
			OperateArgs operateArgs = e as OperateArgs;
			// Only OperateArgs is expected here; any other EventArgs makes operateArgs null and
			// the switch throws.
			switch (operateArgs.Type)
			{
			// ReadBasic performs the same read as Read. The difference is that ReadBasic shows no
			// success message and only reports failures.
			case OperateEnum.ReadBasic:
				try
				{
					this.registerModule1.ReadRegisterFunc();
				}
				catch
				{
					MessageBox.Show("上传数据异常，请重新上传");
				}
				break;
			case OperateEnum.Export:
			{
				// Export and Import have no try block, so a file or table error reaches whoever
				// raised OperateHandler.
				DataTable dataTable = this.registerModule1.WriteDataTable();
				FileHelper.WriteCSV(operateArgs.FileName, dataTable);
				break;
			}
			case OperateEnum.Import:
				this.registerModule1.ReadDataTable(operateArgs.FileName);
				break;
			case OperateEnum.Read:
				try
				{
					this.registerModule1.ReadRegisterFunc();
					MessageBox.Show(this.GetLanguageText("UploadSuccess"));
				}
				catch
				{
					MessageBox.Show("上传数据异常，请重新上传");
				}
				break;
			case OperateEnum.Write:
				try
				{
					this.registerModule1.WriteRegisterFunc();
					MessageBox.Show(this.GetLanguageText("DownloadSuccess"));
				}
				catch
				{
					MessageBox.Show("下载数据异常，请重新下载");
				}
				break;
			case OperateEnum.Restore:
				// Restore and SaveEEPROM differ only in the value written to register 43 (1 versus
				// 2); both then wait 3000 ms before reporting success.
				base.mediator.Write(43, 1);
				// The 3000 ms progress dialog runs before the success text, and no reply from the
				// device is checked.
				this.ProgressDialog(3000);
				MessageBox.Show(this.GetLanguageText("RestoreSuccess"));
				break;
			case OperateEnum.ReadEEPROM:
				// This waits 2000 ms before reading, and a failure in any of the four reads shows
				// one shared error message.
				this.ProgressDialog(2000);
				try
				{
					this.registerModule1.ReadRegisterFunc();
					this.segmentModule1.ReadParameter();
					this.demoModule1.ReadParameter();
					this.ioConfigModule1.ReadParameter();
					MessageBox.Show(this.GetLanguageText("ReadEEPROMSuccess"));
				}
				catch
				{
					MessageBox.Show("读取掉电参数异常，请重新读取");
				}
				break;
			case OperateEnum.SaveEEPROM:
				base.mediator.Write(43, 2);
				this.ProgressDialog(3000);
				MessageBox.Show(this.GetLanguageText("SaveEEPROMSuccess"));
				break;
			// Despite the name, this case writes the basic registers and saves the teach and
			// segment parameters. An exception in any step skips the remaining ones.
			case OperateEnum.ReadOther:
				try
				{
					this.registerModule1.WriteRegisterFunc();
					this.demoModule1.SaveParameter();
					this.segmentModule1.SaveParameter();
					MessageBox.Show("下载参数完成");
				}
				catch
				{
					MessageBox.Show("下载数据异常，请重新下载");
				}
				break;
			// Any other operation type is ignored.
			default:
				break;
			}
		}

		protected override void IOModuleInit()
		{
			// Mode index 4 uses the Dio4/Do2 terminal layouts; every other mode shows the locked
			// layouts.
			if (PublicInfo.ModeIndex == 4)
			{
				// The input and output layouts always change together, so both panels match the
				// same mode.
				this.InputModule.StateInfosChanging(StateInfoType.Dio4);
				this.OutputModule.StateInfosChanging(StateInfoType.Do2);
				return;
			}
			this.InputModule.StateInfosChanging(StateInfoType.DioLocked);
			this.OutputModule.StateInfosChanging(StateInfoType.DoLocked);
		}

		public override void LanguageChanged()
		{
			// Refreshes the text of every control on this form through FormHelper after a language
			// switch.
			FormHelper.ForeachAllControls(this);
		}

		/// <summary>
		/// The designer container is disposed first, then the mediator handler is removed, then the
		/// base form runs its own cleanup. The unsubscription runs only on an explicit Dispose, not
		/// from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			if (disposing)
			{
				BLL.Mediator.CreateInstance().CallBack -= new EventHandler(this.messageModule2.ShowMessage);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout is a 2×2 table. The left column is a fixed 243 px wide; its top row (286 px)
		/// holds the status, monitor and I/O terminal tabs, and its lower row holds the message and
		/// command print tabs. The parameter tabs are in the right column and span both rows. Each
		/// status module's StateInfos array is loaded from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BUS1Form));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.statusModule21 = new WELNORA.Module.StatusModule3();
			this.tabPage2 = new TabPage();
			this.monitorModule1 = new WELNORA.Module.MonitorModule();
			this.tabPage8 = new TabPage();
			this.groupBox2 = new GroupBox();
			this.OutputModule = new WELNORA.Module.StatusModule3();
			this.groupBox1 = new GroupBox();
			this.InputModule = new WELNORA.Module.StatusModule3();
			this.tabControl2 = new TabControl();
			this.tabPage3 = new TabPage();
			this.registerModule1 = new WELNORA.Module.RegisterModule();
			this.tabPage4 = new TabPage();
			this.demoModule1 = new WELNORA.Module.DemoModule();
			this.tabPage5 = new TabPage();
			this.segmentModule1 = new WELNORA.Module.SegmentModule();
			this.tabPage6 = new TabPage();
			this.ioConfigModule1 = new WELNORA.Module.IOConfigModule();
			this.tabControl3 = new TabControl();
			this.tabPage7 = new TabPage();
			this.messageModule1 = new WELNORA.Module.MessageModule2();
			this.tabPage9 = new TabPage();
			this.messageModule2 = new WELNORA.Module.MessageModule2();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabControl3.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage9.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 243f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tabControl2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tabControl3, 0, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 99);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 286f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1197, 585);
			this.tableLayoutPanel1.TabIndex = 8;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(237, 280);
			this.tabControl1.TabIndex = 1;
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.statusModule21);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(229, 254);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "驱动器状态";
			this.statusModule21.Address = "0x0007";
			this.statusModule21.Location = new System.Drawing.Point(28, 30);
			this.statusModule21.Name = "statusModule21";
			this.statusModule21.Size = new System.Drawing.Size(193, 220);
			this.statusModule21.StateInfos = new StateInfo[]
			{
				(StateInfo)resources.GetObject("statusModule21.StateInfos"),
				(StateInfo)resources.GetObject("statusModule21.StateInfos1"),
				(StateInfo)resources.GetObject("statusModule21.StateInfos2"),
				(StateInfo)resources.GetObject("statusModule21.StateInfos3"),
				(StateInfo)resources.GetObject("statusModule21.StateInfos4")
			};
			this.statusModule21.TabIndex = 0;
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.monitorModule1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(229, 254);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "参数监控";
			this.monitorModule1.Dock = DockStyle.Fill;
			this.monitorModule1.Location = new System.Drawing.Point(3, 3);
			this.monitorModule1.Name = "monitorModule1";
			this.monitorModule1.Size = new System.Drawing.Size(223, 248);
			this.monitorModule1.TabIndex = 0;
			this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage8.Controls.Add(this.groupBox2);
			this.tabPage8.Controls.Add(this.groupBox1);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage8.Size = new System.Drawing.Size(229, 254);
			this.tabPage8.TabIndex = 2;
			this.tabPage8.Text = "I/O端子状态";
			this.groupBox2.Controls.Add(this.OutputModule);
			this.groupBox2.Dock = DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(3, 173);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(223, 79);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "输出端子";
			this.OutputModule.Address = "0x0009";
			this.OutputModule.Dock = DockStyle.Fill;
			this.OutputModule.Location = new System.Drawing.Point(3, 17);
			this.OutputModule.Name = "OutputModule";
			this.OutputModule.Size = new System.Drawing.Size(217, 59);
			this.OutputModule.StateInfos = new StateInfo[]
			{
				(StateInfo)resources.GetObject("OutputModule.StateInfos"),
				(StateInfo)resources.GetObject("OutputModule.StateInfos1"),
				(StateInfo)resources.GetObject("OutputModule.StateInfos2"),
				(StateInfo)resources.GetObject("OutputModule.StateInfos3")
			};
			this.OutputModule.TabIndex = 3;
			this.groupBox1.Controls.Add(this.InputModule);
			this.groupBox1.Dock = DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(223, 170);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "输入端子";
			this.InputModule.Address = "0x0008";
			this.InputModule.Dock = DockStyle.Fill;
			this.InputModule.Location = new System.Drawing.Point(3, 17);
			this.InputModule.Name = "InputModule";
			this.InputModule.Size = new System.Drawing.Size(217, 150);
			this.InputModule.StateInfos = new StateInfo[]
			{
				(StateInfo)resources.GetObject("InputModule.StateInfos"),
				(StateInfo)resources.GetObject("InputModule.StateInfos1"),
				(StateInfo)resources.GetObject("InputModule.StateInfos2"),
				(StateInfo)resources.GetObject("InputModule.StateInfos3"),
				(StateInfo)resources.GetObject("InputModule.StateInfos4"),
				(StateInfo)resources.GetObject("InputModule.StateInfos5"),
				(StateInfo)resources.GetObject("InputModule.StateInfos6"),
				(StateInfo)resources.GetObject("InputModule.StateInfos7"),
				(StateInfo)resources.GetObject("InputModule.StateInfos8"),
				(StateInfo)resources.GetObject("InputModule.StateInfos9")
			};
			this.InputModule.TabIndex = 2;
			this.tabControl2.Controls.Add(this.tabPage3);
			this.tabControl2.Controls.Add(this.tabPage4);
			this.tabControl2.Controls.Add(this.tabPage5);
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Dock = DockStyle.Fill;
			this.tabControl2.ItemSize = new System.Drawing.Size(120, 18);
			this.tabControl2.Location = new System.Drawing.Point(246, 3);
			this.tabControl2.Name = "tabControl2";
			this.tableLayoutPanel1.SetRowSpan(this.tabControl2, 2);
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(948, 579);
			this.tabControl2.SizeMode = TabSizeMode.Fixed;
			this.tabControl2.TabIndex = 2;
			this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.registerModule1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(940, 553);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "基础参数";
			this.registerModule1.Dock = DockStyle.Fill;
			this.registerModule1.Location = new System.Drawing.Point(3, 3);
			this.registerModule1.Name = "registerModule1";
			this.registerModule1.ParamType = "基础参数";
			this.registerModule1.Size = new System.Drawing.Size(934, 547);
			this.registerModule1.TabIndex = 0;
			this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage4.Controls.Add(this.demoModule1);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(940, 553);
			this.tabPage4.TabIndex = 1;
			this.tabPage4.Text = "试教界面";
			this.demoModule1.Dock = DockStyle.Fill;
			this.demoModule1.Location = new System.Drawing.Point(3, 3);
			this.demoModule1.Name = "demoModule1";
			this.demoModule1.Size = new System.Drawing.Size(934, 547);
			this.demoModule1.TabIndex = 0;
			this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage5.Controls.Add(this.segmentModule1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(940, 553);
			this.tabPage5.TabIndex = 2;
			this.tabPage5.Text = "多段参数配置";
			this.segmentModule1.Dock = DockStyle.Fill;
			this.segmentModule1.Location = new System.Drawing.Point(3, 3);
			this.segmentModule1.Name = "segmentModule1";
			this.segmentModule1.Size = new System.Drawing.Size(934, 547);
			this.segmentModule1.TabIndex = 0;
			this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage6.Controls.Add(this.ioConfigModule1);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(940, 553);
			this.tabPage6.TabIndex = 3;
			this.tabPage6.Text = "输入/输出端参数";
			this.ioConfigModule1.Dock = DockStyle.Fill;
			this.ioConfigModule1.Location = new System.Drawing.Point(3, 3);
			this.ioConfigModule1.Name = "ioConfigModule1";
			this.ioConfigModule1.Size = new System.Drawing.Size(934, 547);
			this.ioConfigModule1.TabIndex = 0;
			this.tabControl3.Controls.Add(this.tabPage7);
			this.tabControl3.Controls.Add(this.tabPage9);
			this.tabControl3.Dock = DockStyle.Fill;
			this.tabControl3.Location = new System.Drawing.Point(3, 289);
			this.tabControl3.Name = "tabControl3";
			this.tabControl3.SelectedIndex = 0;
			this.tabControl3.Size = new System.Drawing.Size(237, 293);
			this.tabControl3.TabIndex = 3;
			this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage7.Controls.Add(this.messageModule1);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(229, 267);
			this.tabPage7.TabIndex = 0;
			this.tabPage7.Text = "消息提示";
			this.messageModule1.Dock = DockStyle.Fill;
			this.messageModule1.Format = false;
			this.messageModule1.Location = new System.Drawing.Point(3, 3);
			this.messageModule1.Margin = new System.Windows.Forms.Padding(0);
			this.messageModule1.Name = "messageModule1";
			this.messageModule1.ReadOnly = true;
			this.messageModule1.Size = new System.Drawing.Size(223, 261);
			this.messageModule1.TabIndex = 0;
			this.tabPage9.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage9.Controls.Add(this.messageModule2);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage9.Size = new System.Drawing.Size(229, 267);
			this.tabPage9.TabIndex = 1;
			this.tabPage9.Text = "命令打印";
			this.messageModule2.Dock = DockStyle.Fill;
			this.messageModule2.Format = false;
			this.messageModule2.Location = new System.Drawing.Point(3, 3);
			this.messageModule2.Margin = new System.Windows.Forms.Padding(0);
			this.messageModule2.Name = "messageModule2";
			this.messageModule2.ReadOnly = true;
			this.messageModule2.Size = new System.Drawing.Size(223, 261);
			this.messageModule2.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1197, 706);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "BUS1Form";
			this.Text = "MODBUS总线系列调试软件V2.0";
			base.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabControl3.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
