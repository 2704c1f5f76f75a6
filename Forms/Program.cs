/*
 * Starts the application with the Form type named by the FullName setting, built with its
 * parameterless constructor; if the name cannot be resolved, Type.GetType returns null and
 * CreateInstance throws.
 */
using System;
using System.Windows.Forms;
using WELNORA.Common;

namespace WELNORA.Forms
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：打开配置项FullName指定的窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run((Form)Activator.CreateInstance(Type.GetType(GlobalHelper.ReadSettings("FullName"))));
        }
    }
}
