/*
 * Extends FormBase1 with an optional module toolbar that takes tableLayoutPanel21's place in its
 * parent and is enabled or disabled by the mediator's work-type notifications. When the connect
 * state turns true it posts IOModuleInit, an empty hook for derived forms. A derived form must
 * call SetToolbarModule before Load fires, or the toolbar is never subscribed.
 */
using System;
using System.Windows.Forms;
using WELNORA.Module;

namespace WELNORA.Forms
{
    /// <summary>
    /// FormBase1 加模块工具栏：工具栏放在顶部栏替代基类的按钮，随工作状态启用/禁用；
    /// 连接后（驱动器类型与型号已存入 PublicInfo）调用 IOModuleInit。
    /// </summary>
    public class FormBase2 : FormBase1
    {
        private ToolBarModule toolBarModule;

        public FormBase2()
        {
            // 排在 FormBase1 的 Load 之后，mediator 已创建
            this.Load += new EventHandler(this.FormBase2_Load);
        }

        protected void SetToolbarModule(ToolBarModule toolBar)
        {
            toolBarModule = toolBar;
            toolBar.Dock = DockStyle.Fill;
            tableLayoutPanel21.Visible = false;
            tableLayoutPanel21.Parent.Controls.Add(toolBar);
            // 最前的控件最后停靠，填充串口模块右边的空间
            toolBar.BringToFront();
        }

        private void FormBase2_Load(object sender, EventArgs e)
        {
            // Null when no toolbar was set, and then nothing is subscribed.
            if (toolBarModule != null)
            {
                mediator.ObserverWorkTypeHandler += toolBarModule.CallbackEnable;
            }
            mediator.ObserverStateHandler += ConnectState;
        }

        private void ConnectState(bool state)
        {
            if (state)
            {
                // 排在 FormBase1 连接处理（InitDriveInfo 存 TypeIndex/ModeIndex）之后执行
                this.BeginInvoke(new Action(IOModuleInit));
            }
        }

        protected virtual void IOModuleInit()
        {
        }
    }
}
