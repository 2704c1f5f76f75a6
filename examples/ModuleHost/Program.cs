/*
 * Opens a window with one tab page per module named on the command line and wires the modules to
 * each other. The constructor creates each module by type name, records it in Modules, sends its
 * Callback to the console and hands RegisterModule operations back to the window. Every module's
 * Callback is then subscribed to the Controller of each other module, all modules are started, and
 * only after that are the connection thread and window text set up. Closing the window closes
 * every module.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Forms;
using WELNORA.Models;
using WELNORA.Module;

namespace WELNORA.Examples
{
    /// <summary>
    /// 模块宿主：命令行给出的每个模块（WELNORA.Module下的类型名）占一页，登记到Modules后启动，
    /// 连接沿用FormBase1的串口与中介者。一个模块的Callback接到其他模块的Controller（有则接），
    /// 如MotionModule与ScopeModule_MC或ScopeModule_TEST。
    /// </summary>
    public class ModuleHostForm : FormBase1
    {
        private TabControl tabControl1 = new TabControl();

        public ModuleHostForm(string[] names)
        {
            tabControl1.Dock = DockStyle.Fill;
            foreach (string name in names)
            {
                // GetType with true throws for an unknown name, and the cast throws for a type
                // that is not a ModuleBase, so one bad argument stops the window before it opens.
                ModuleBase module = (ModuleBase)Activator.CreateInstance(typeof(ModuleBase).Assembly.GetType("WELNORA.Module." + name, true));
                module.Dock = DockStyle.Fill;
                module.Callback += new EventHandler(ShowMessage);
                TabPage page = new TabPage(name);
                page.Controls.Add(module);
                tabControl1.TabPages.Add(page);
                Modules.Add(name, module);
                if (module is RegisterModule)
                {
                    ((RegisterModule)module).OperateHandler += RegisterCallback;
                }
            }
            Controls.Add(tabControl1);
            // Index 0 is docked last, so the filling tab control gets only the space that the
            // form's other docked controls leave.
            Controls.SetChildIndex(tabControl1, 0);

            foreach (ModuleBase module in Modules.Values)
            {
                foreach (ModuleBase other in Modules.Values)
                {
                    MethodInfo controller = other.GetType().GetMethod("Controller");
                    // A module never gets its own Controller: with A and B both having one, A's
                    // Callback calls B.Controller and B's calls A.Controller. CreateDelegate needs
                    // Controller to take (object, EventArgs).
                    if (other != module && controller != null)
                    {
                        module.Callback += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), other, controller);
                    }
                }
            }
            // Wiring comes first, so whatever a module raises while starting already reaches
            // ShowMessage and the other modules.
            foreach (ModuleBase module in Modules.Values)
            {
                ((IModule)module).StartModule();
            }

            InitConnectThread();
            InitFormBaseText();
            //关闭时模块保存各自的数据(如QConfigModule的参数表)
            FormClosing += (sender, e) =>
            {
                foreach (ModuleBase module in Modules.Values)
                {
                    ((IModule)module).CloseModule();
                }
            };
        }

        public override void LanguageChanged()
        {
            FormHelper.ForeachAllControls(this);
        }

        /// <summary>
        /// 参数模块的按钮只发出操作，由窗口执行(同ESS42Form)
        /// </summary>
        private void RegisterCallback(object sender, EventArgs e)
        {
            RegisterModule module = (RegisterModule)sender;
            OperateArgs args = (OperateArgs)e;
            switch (args.Type)
            {
                // Default reads just as Read does, and any other operation type does nothing.
                case OperateEnum.Default:
                case OperateEnum.Read:
                    module.ReadRegisterFunc();
                    break;
                case OperateEnum.Write:
                    module.WriteRegisterFunc();
                    break;
                case OperateEnum.Save:
                    FileHelper.WriteCSV(args.FileName, module.WriteDataTable());
                    break;
                case OperateEnum.Open:
                    module.ReadDataTable(args.FileName);
                    break;
            }
        }

        protected override void ShowMessage(object sender, EventArgs e)
        {
            MessageArgs args = e as MessageArgs;
            if (args != null)
            {
                Console.WriteLine(sender.GetType().Name + ": " + args.Message);
            }
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ModuleHostForm(args));
        }
    }
}
