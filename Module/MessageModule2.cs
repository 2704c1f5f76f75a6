/*
 * A WinForms panel that shows a log: ShowMessage appends the text of each MessageArgs as a new
 * line in a CmdRichText box, and hops to the UI thread when it is called from another thread. The
 * clear button empties the box, and both the context-menu item and Ctrl+C call the box's Copy. A
 * second button does no work of its own: it passes its click to the Callback member.
 * SetControlEnable and the ReadOnly property both change only the box's read-only flag, and
 * StartModule and CloseModule are empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.Controls;
using WELNORA.Models;
namespace WELNORA.Module
{
    /// <summary>
    /// Log panel. The text box starts read-only with "&gt;&gt;" as its text, and its context menu
    /// offers copy.
    /// </summary>
    public class MessageModule2 : ModuleBase, IModule
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnClear;
        private CmdRichText richTextBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 复制ToolStripMenuItem;
        private Button btnScript;

        /// <summary>
        /// This passes straight through to the log box, so setting it true has the same effect as
        /// SetControlEnable(false).
        /// </summary>
        public bool ReadOnly { get { return richTextBox1.ReadOnly; } set { richTextBox1.ReadOnly = value; } }
        public bool Format { get; set; }

        public MessageModule2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The event args must be a MessageArgs. Its Message is appended to the log as a new line.
        /// </summary>
        public void ShowMessage(object sender, EventArgs e)
        {
            // 读写打印来自轮询线程时转到界面线程
            if (InvokeRequired)
            {
                // BeginInvoke queues the same handler with the same sender and args on the UI
                // thread and returns at once, so the caller never waits for the line to be
                // written; the control's handle must already exist.
                BeginInvoke(new EventHandler(ShowMessage), sender, e);
                return;
            }
            MessageArgs me = e as MessageArgs;
            richTextBox1.NewLine(me.Message.ToString());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the log box is cleared; the buttons, Callback and read-only state are left as
            // they are.
            richTextBox1.Clear();
        }

        public void StartModule()
        {
        }

        public void CloseModule()
        {
        }

        /// <summary>
        /// Enabling the panel makes the log editable, and disabling makes it read-only again. The
        /// buttons are not affected.
        /// </summary>
        public override void SetControlEnable(bool Enable)
        {
            richTextBox1.ReadOnly = !Enable;
        }

        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Copy();
        }

        /// <summary>
        /// Modifiers must equal Control exactly, so Ctrl+Shift+C or Ctrl+Alt+C does not copy here.
        /// </summary>
        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    richTextBox1.Copy();
                }
            }
        }

        /// <summary>
        /// The script button only forwards the click to Callback. With no Callback set, nothing
        /// happens.
        /// </summary>
        private void btnScript_Click(object sender, EventArgs e)
        {
            if (Callback != null)
            {
                Callback.Invoke(sender,e);
            }
        }

        /// <summary>
        /// The context menu was created with components as its container, so disposing components
        /// also releases the menu, while base.Dispose handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has a stretching first column and a fixed 59-pixel second column. The log box
        /// spans both columns in the top row, and the bottom row is 30 pixels high, with the script
        /// button docked right in column 0 and the clear button in column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnClear = new Button();
            this.richTextBox1 = new CmdRichText();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.复制ToolStripMenuItem = new ToolStripMenuItem();
            this.btnScript = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
            this.tableLayoutPanel1.Controls.Add(this.btnScript, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.richTextBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(352, 382);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // btnClear
            // 
            this.btnClear.Dock = DockStyle.Fill;
            this.btnClear.Location = new Point(293, 352);
            this.btnClear.Margin = new Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(59, 30);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // richTextBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.richTextBox1, 2);
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Font = new Font("宋体", 9F);
            this.richTextBox1.Location = new Point(3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(346, 346);
            this.richTextBox1.TabIndex = 23;
            this.richTextBox1.Text = ">>";
            this.richTextBox1.KeyDown += new KeyEventHandler(this.richTextBox1_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.复制ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(101, 26);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new Size(100, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // btnScript
            // 
            this.btnScript.Dock = DockStyle.Right;
            this.btnScript.Location = new Point(234, 352);
            this.btnScript.Margin = new Padding(0);
            this.btnScript.Name = "btnScript";
            this.btnScript.Size = new Size(59, 30);
            this.btnScript.TabIndex = 24;
            this.btnScript.Text = "脚本";
            this.btnScript.UseVisualStyleBackColor = true;
            this.btnScript.Click += new EventHandler(this.btnScript_Click);
            // 
            // MessageModule2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "MessageModule2";
            this.Size = new Size(352, 382);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
