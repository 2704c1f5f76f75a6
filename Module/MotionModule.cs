/*
 * A WinForms panel that copies five text fields (accel, decel, speed, delay, pulse) into the
 * shared Motion.MotionObject instance and runs the board through it. Both move buttons store the
 * fields as raw text and then call MotionBoardInit, which returns an empty string on success or
 * error text that is shown before the handler stops. After that, the single-axis path announces
 * the sample start through Callback, clears the board, starts the move and disables the panel
 * until Controller enables it again. StartModule opens the board, CloseModule closes it, and the
 * stop and clear buttons call the matching board methods directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.Models;
namespace WELNORA.Module
{
    /// <summary>
    /// Sets up the motion board from five text fields and starts single-axis or back-and-forth
    /// moves.
    /// </summary>
    public class MotionModule : ModuleBase, IModule
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox txtAccel;
        private TextBox txtDecel;
        private Label label2;
        private TextBox txtSpeed;
        private Label label3;
        private TextBox txtDelay;
        private Label label4;
        private TextBox txtPulse;
        private Label label5;
        private Button btnSingleAxisMotion;
        private Button btnStopMotion;
        private Button btnRepeatMotion;
        private Button btnClearMotion;
        private Button btnOpenCard;

        public MotionModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 单轴运动
        /// </summary>
        private void btnSingleAxisMotion_Click(object sender, EventArgs e)
        {
            // Only empty fields are rejected. The text goes to the motion object unparsed, so
            // "abc" passes this check.
            if (txtAccel.Text == "" || txtDecel.Text == "" || txtDelay.Text == "" || txtPulse.Text == "" || txtSpeed.Text == "")
            {
                MessageBox.Show("请输入正确数字");
                return;
            }

            // On this path the fields are stored before MotionBoardInit runs.
            Motion.MotionObject.CInstance().Pulse = txtPulse.Text;
            Motion.MotionObject.CInstance().Accel = txtAccel.Text;
            Motion.MotionObject.CInstance().Decel = txtDecel.Text;
            Motion.MotionObject.CInstance().Speed = txtSpeed.Text;
            Motion.MotionObject.CInstance().Delay = txtDelay.Text;
            // An empty string means success. Any other text is the error shown to the user.
            string MoStr = Motion.MotionObject.CInstance().MotionBoardInit();
            if (MoStr != string.Empty)
            {
                // The board's error text is shown under a fixed first line.
                MessageBox.Show("运动控制板异常\r\n" + MoStr);
                return;
            }

            // With no Callback, the board is initialised but no move starts.
            if (Callback == null)
                return;

            // The title uses speed and accel text, e.g. 1000 and 0.1 give "speed 1000pulse time
            // 0.1s".
            MessageArgs message = new MessageArgs("开始采样");
            string str = string.Format("speed {0}pulse time {1}s", txtSpeed.Text, txtAccel.Text);
            // ObjDict carries the title and an empty path under these two keys, alongside the
            // message text given to the constructor.
            message.ObjDict.Add("title", str);
            message.ObjDict.Add("path", "");
            // Listeners hear about the sample start before the axis position is cleared and the
            // move begins.
            Callback.Invoke(this, message);
            // The move starts only after ClearAxisPos and then ClearMotion have run, in that
            // order.
            Motion.MotionObject.CInstance().ClearAxisPos();
            Motion.MotionObject.CInstance().ClearMotion();
            Motion.MotionObject.CInstance().SingleAxisMotion();
            // The panel stays disabled until Controller re-enables it.
            this.Enabled = false;
        }

        /// <summary>
        /// May be called off the UI thread. BeginInvoke queues the re-enable on the UI thread, so
        /// the control's handle must exist.
        /// </summary>
        public void Controller(object obj, EventArgs e)
        {
            // If the args are not MessageArgs, nothing goes to the console, but the panel is still
            // re-enabled.
            MessageArgs args = e as MessageArgs;
            if (args != null)
            {
                Console.WriteLine(args.Message);
            }
            this.BeginInvoke(new Action(() =>
            {
                this.Enabled = true;
            }));
        }

        /// <summary>
        /// Opening follows the same rule as init: an empty return means success and shows a
        /// confirmation, and any other text is shown as the error.
        /// </summary>
        public void StartModule()
        {
            string str = Motion.MotionObject.CInstance().MotionBoardOpen();
            if (str != string.Empty)
            {
                MessageBox.Show(str);
                return;
            }
            MessageBox.Show("打开控制板成功");
        }

        public void CloseModule()
        {
            // The return value of MotionBoardClose is not examined here.
            Motion.MotionObject.CInstance().MotionBoardClose();
        }
        /// <summary>
        /// Clear and stop act on the board at once, with no field or Mediator check, and they leave
        /// the panel's enabled state unchanged.
        /// </summary>
        private void btnClearMotion_Click(object sender, EventArgs e)
        {
            Motion.MotionObject.CInstance().ClearMotion();
        }

        /// <summary>
        /// Setting Enabled to false on the panel after a single-axis move also disables this
        /// button, so stop cannot be clicked until Controller runs.
        /// </summary>
        private void btnStopMotion_Click(object sender, EventArgs e)
        {
            Motion.MotionObject.CInstance().StopMotion();
        }

        private void btnRepeatMotion_Click(object sender, EventArgs e)
        {
            // Back-and-forth needs a Mediator, which is checked before the fields.
            if (Mediator == null)
            {
                MessageBox.Show("请先连1411测试板!");
                return;
            }
            // This is the same empty-only check as in single-axis, and it runs only after the
            // Mediator check has passed.
            if (txtAccel.Text == "" || txtDecel.Text == "" || txtDelay.Text == "" || txtPulse.Text == "" || txtSpeed.Text == "")
            {
                MessageBox.Show("请输入正确数字");
                return;
            }
            Motion.MotionObject.CInstance().Pulse = txtPulse.Text;
            Motion.MotionObject.CInstance().Accel = txtAccel.Text;
            Motion.MotionObject.CInstance().Decel = txtDecel.Text;
            Motion.MotionObject.CInstance().Speed = txtSpeed.Text;
            Motion.MotionObject.CInstance().Delay = txtDelay.Text;
            string MoStr = Motion.MotionObject.CInstance().MotionBoardInit();
            if (MoStr != string.Empty)
            {
                MessageBox.Show("运动控制板异常\r\n" + MoStr);
                return;
            }
            // Unlike single-axis, this sends no Callback message and does not disable the panel.
            Motion.MotionObject.CInstance().RepeatMotion();
        }

        /// <summary>
        /// The button is hidden, and success is not reported.
        /// </summary>
        private void btnOpenCard_Click(object sender, EventArgs e)
        {
            string str = Motion.MotionObject.CInstance().MotionBoardOpen();
            if (str != string.Empty)
                MessageBox.Show(str);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fields start with defaults of 0.1 for accel, decel and delay, 1000 for speed and
        /// 4000 for pulse, so both move buttons work without any typing. The move buttons are
        /// anchored bottom-left, so they stay at the bottom when the panel is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtAccel = new TextBox();
            this.txtDecel = new TextBox();
            this.label2 = new Label();
            this.txtSpeed = new TextBox();
            this.label3 = new Label();
            this.txtDelay = new TextBox();
            this.label4 = new Label();
            this.txtPulse = new TextBox();
            this.label5 = new Label();
            this.btnSingleAxisMotion = new Button();
            this.btnStopMotion = new Button();
            this.btnRepeatMotion = new Button();
            this.btnClearMotion = new Button();
            this.btnOpenCard = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(28, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "加速时间：";
            // 
            // txtAccel
            // 
            this.txtAccel.Location = new Point(93, 15);
            this.txtAccel.Name = "txtAccel";
            this.txtAccel.Size = new Size(129, 21);
            this.txtAccel.TabIndex = 1;
            this.txtAccel.Text = "0.1";
            // 
            // txtDecel
            // 
            this.txtDecel.Location = new Point(93, 42);
            this.txtDecel.Name = "txtDecel";
            this.txtDecel.Size = new Size(129, 21);
            this.txtDecel.TabIndex = 3;
            this.txtDecel.Text = "0.1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(28, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "减速时间：";
            // 
            // txtSpeed
            // 
            this.txtSpeed.Location = new Point(93, 69);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new Size(129, 21);
            this.txtSpeed.TabIndex = 5;
            this.txtSpeed.Text = "1000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(28, 72);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "最大速度：";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new Point(93, 96);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new Size(129, 21);
            this.txtDelay.TabIndex = 7;
            this.txtDelay.Text = "0.1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(52, 99);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "延时：";
            // 
            // txtPulse
            // 
            this.txtPulse.Location = new Point(93, 123);
            this.txtPulse.Name = "txtPulse";
            this.txtPulse.Size = new Size(129, 21);
            this.txtPulse.TabIndex = 9;
            this.txtPulse.Text = "4000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(28, 126);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "目标位置：";
            // 
            // btnSingleAxisMotion
            // 
            this.btnSingleAxisMotion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSingleAxisMotion.Location = new Point(30, 203);
            this.btnSingleAxisMotion.Name = "btnSingleAxisMotion";
            this.btnSingleAxisMotion.Size = new Size(95, 32);
            this.btnSingleAxisMotion.TabIndex = 10;
            this.btnSingleAxisMotion.Text = "单轴运动";
            this.btnSingleAxisMotion.UseVisualStyleBackColor = true;
            this.btnSingleAxisMotion.Click += new EventHandler(this.btnSingleAxisMotion_Click);
            // 
            // btnStopMotion
            // 
            this.btnStopMotion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnStopMotion.Location = new Point(30, 241);
            this.btnStopMotion.Name = "btnStopMotion";
            this.btnStopMotion.Size = new Size(95, 32);
            this.btnStopMotion.TabIndex = 11;
            this.btnStopMotion.Text = "停止";
            this.btnStopMotion.UseVisualStyleBackColor = true;
            this.btnStopMotion.Click += new EventHandler(this.btnStopMotion_Click);
            // 
            // btnRepeatMotion
            // 
            this.btnRepeatMotion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRepeatMotion.Location = new Point(127, 203);
            this.btnRepeatMotion.Name = "btnRepeatMotion";
            this.btnRepeatMotion.Size = new Size(95, 32);
            this.btnRepeatMotion.TabIndex = 12;
            this.btnRepeatMotion.Text = "正反转";
            this.btnRepeatMotion.UseVisualStyleBackColor = true;
            this.btnRepeatMotion.Click += new EventHandler(this.btnRepeatMotion_Click);
            // 
            // btnClearMotion
            // 
            this.btnClearMotion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClearMotion.Location = new Point(127, 241);
            this.btnClearMotion.Name = "btnClearMotion";
            this.btnClearMotion.Size = new Size(95, 32);
            this.btnClearMotion.TabIndex = 13;
            this.btnClearMotion.Text = "清零";
            this.btnClearMotion.UseVisualStyleBackColor = true;
            this.btnClearMotion.Click += new EventHandler(this.btnClearMotion_Click);
            // 
            // btnOpenCard
            // 
            this.btnOpenCard.Location = new Point(30, 165);
            this.btnOpenCard.Name = "btnOpenCard";
            this.btnOpenCard.Size = new Size(192, 32);
            this.btnOpenCard.TabIndex = 14;
            this.btnOpenCard.Text = "打开控制卡";
            this.btnOpenCard.UseVisualStyleBackColor = true;
            this.btnOpenCard.Visible = false;
            this.btnOpenCard.Click += new EventHandler(this.btnOpenCard_Click);
            // 
            // MotionModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnOpenCard);
            this.Controls.Add(this.btnClearMotion);
            this.Controls.Add(this.btnRepeatMotion);
            this.Controls.Add(this.btnStopMotion);
            this.Controls.Add(this.btnSingleAxisMotion);
            this.Controls.Add(this.txtPulse);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDelay);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSpeed);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDecel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAccel);
            this.Controls.Add(this.label1);
            this.Name = "MotionModule";
            this.Size = new Size(251, 273);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
