using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Forms;
using Xunit;

namespace WELNORA.Tests
{
    /// <summary>
    /// Window helpers shared by the test classes.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Pumps window messages for ms milliseconds.
        /// </summary>
        public static void Pump(int ms)
        {
            Pump(() => false, ms);
        }

        /// <summary>
        /// Pumps window messages until the condition holds or ms milliseconds pass; returns the condition.
        /// </summary>
        public static bool Pump(Func<bool> until, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return until();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// Reads one drive register through the mediator; the read must succeed.
        /// </summary>
        public static ushort Register(ushort address)
        {
            ushort value = 0;
            Assert.Equal(0, Mediator.CreateInstance().Read(address, ref value));
            return value;
        }

        /// <summary>
        /// The mediator is a singleton: notes the handlers it has now and returns what puts them
        /// back (dropping those of closed windows), with no filter and no work type.
        /// </summary>
        public static Action KeepMediatorHandlers()
        {
            Mediator mediator = Mediator.CreateInstance();
            Action<bool> stateHandlers = mediator.ObserverStateHandler;
            Action<bool> workHandlers = mediator.ObserverWorkTypeHandler;
            EventHandler print = mediator.CallBack;
            return () =>
            {
                mediator.ObserverStateHandler = stateHandlers;
                mediator.ObserverWorkTypeHandler = workHandlers;
                mediator.CallBack = print;
                mediator.SetFilter(new Dictionary<ushort, string>());
                mediator.SetWorkType(WorkType.None);
            };
        }

        /// <summary>
        /// Meets message boxes and modal dialogs by a timer on the test thread: notes each new one
        /// in Shown (a box's text, else the dialog's type name) and closes it, unless OnDialog
        /// takes it (returns true). Windows and the progress dialog are left alone.
        /// </summary>
        public sealed class DialogCloser : IDisposable
        {
            public readonly List<string> Shown = new List<string>();
            public Func<Form, bool> OnDialog;
            private readonly HashSet<Form> handled = new HashSet<Form>();
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public DialogCloser()
            {
                timer.Tick += Watch;
                timer.Start();
            }

            /// <summary>
            /// Mono shows each file dialog in one form: meet it again when it opens again.
            /// </summary>
            public void Forget()
            {
                handled.Clear();
            }

            public void Dispose()
            {
                timer.Dispose();
            }

            private void Watch(object sender, EventArgs e)
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog is FormBase1 || !dialog.Visible || dialog is WELNORA.Dialogs.ProgressDialog || !handled.Add(dialog))
                    {
                        continue;
                    }
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(text != null ? (string)text.GetValue(dialog) : dialog.GetType().Name);
                    // 在消息循环里处理，回调里再弹出的对话框由下一次计时处理
                    dialog.BeginInvoke(new Action(() =>
                    {
                        if (text != null || OnDialog == null || !OnDialog(dialog))
                        {
                            dialog.Close();
                        }
                    }));
                }
            }
        }
    }
}
