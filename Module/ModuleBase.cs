/*
 * Base for modules. It holds the mediator, which is null until connected, and exposes Callback for
 * text messages to the host. It also turns mediator enable notifications into SetControlEnable
 * calls on the UI thread.
 */
using System;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Models;

namespace WELNORA.Module
{
    /// <summary>
    /// 模块基类
    /// </summary>
    public class ModuleBase : UserControl
    {
        /// <summary>
        /// 模块向窗体发送消息
        /// </summary>
        public EventHandler Callback;

        /// <summary>
        /// 中介者，未连接时为空
        /// </summary>
        public AbstractMediator Mediator { get; private set; }

        public virtual void SetMediator(AbstractMediator mediator)
        {
            Mediator = mediator;
        }

        /// <summary>
        /// Empty here; subclasses override it to enable or disable their own controls.
        /// </summary>
        public virtual void SetControlEnable(bool Enable)
        {
        }

        /// <summary>
        /// 中介者工作状态改变时调用，可能不在界面线程
        /// </summary>
        public void CallbackEnable(bool Enable)
        {
            // When called from another thread, the change is posted, so SetControlEnable always
            // runs on the control's own thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetControlEnable(Enable)));
            }
            else
            {
                SetControlEnable(Enable);
            }
        }

        protected void CallbackMessage(string message)
        {
            if (Callback != null)
            {
                Callback(this, new MessageArgs(message));
            }
        }
    }
}
