using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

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
    }
}
