/*
 * Base UserControl with a Callback delegate field and empty, overridable start and close hooks.
 */
using System;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    public class ControlBase:UserControl
    {
        public EventHandler Callback;

        public virtual void StartControl()
        { }

        public virtual void CloseControl()
        { }
    }
}
