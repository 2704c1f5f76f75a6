/*
 * StartModule reads the "FullName" setting into FormText and starts a background thread that polls
 * the driver at PublicInfo.StateInterval. Each cycle looks up the motor status address for
 * FormText, reads one 16-bit word through Mediator, and maps bits 0 to 7 onto the eight
 * indicators. With no Mediator, every indicator is set back to 1.
 */
using System;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Models;
using static WELNORA.Models.DriverManage;
using WELNORA.BLL;
using System.Threading;

namespace WELNORA.Module
{
    public partial class StatusModule : ModuleBase, IModule
    {
        public StatusModule()
        {
            InitializeComponent();
            // 1 is the starting state; once a read succeeds the worker only writes 0 or -1.
            sttWrongPhase.State = 1;
            sttOverPosition.State = 1;
            sttUnderVoltage.State = 1;
            sttOverVoltage.State = 1;
            sttBrake.State = 1;
            sttOverCurrent.State = 1;
            sttMemory.State = 1;
            sttEncoder.State = 1;
        }

        #region private

        /// <summary>
        /// WorkerThread keeps looping while this is false.
        /// </summary>
        bool isExist = false;
        /// <summary>
        /// Key into DriverManage.Driver.Infos, so it must be set before the worker starts.
        /// </summary>
        private string FormText = "";

        void WorkerThread()
        {
            while (!isExist)
            {
                // Sleeping first means the first read comes one interval after start.
                Thread.Sleep(PublicInfo.StateInterval);

                // A status address of -1 skips the whole cycle and leaves the indicators
                // unchanged.
                if (DriverManage.Driver.Infos[FormText].MotorStatus != -1)
                {
                    if (Mediator == null)
                    {
                        sttWrongPhase.State = 1;
                        sttOverPosition.State = 1;
                        sttUnderVoltage.State = 1;
                        sttOverVoltage.State = 1;
                        sttBrake.State = 1;
                        sttOverCurrent.State = 1;
                        sttMemory.State = 1;
                        sttEncoder.State = 1;
                        continue;
                    }
                    ushort Value = 0;
                    int r = Mediator.Read((ushort)DriverManage.Driver.Infos[FormText].MotorStatus, ref Value);
                    // Only a result of 0 updates the indicators; any other result keeps their last
                    // states.
                    if (r == 0)
                    {
                        // Each set bit becomes -1 and each clear bit becomes 0. For example, Value
                        // 0x0005 sets WrongPhase and UnderVoltage to -1 and the other six to 0.
                        sttWrongPhase.State = -(Value & 1);
                        sttOverPosition.State = -(Value >> 1 & 1);
                        sttUnderVoltage.State = -(Value >> 2 & 1);
                        sttOverVoltage.State = -(Value >> 3 & 1);
                        sttBrake.State = -(Value >> 4 & 1);
                        sttOverCurrent.State = -(Value >> 5 & 1);
                        sttMemory.State = -(Value >> 6 & 1);
                        sttEncoder.State = -(Value >> 7 & 1);
                    }
                }
            }
        }

        #endregion

        #region IModule 成员

        public void StartModule()
        {
            // Assigned before Start so the worker's first lookup uses this key.
            FormText = GlobalHelper.ReadSettings("FullName");
            Thread thread = new Thread(WorkerThread);
            thread.IsBackground = true;
            thread.Start();
        }

        public void CloseModule()
        {

        }

        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        public override void SetControlEnable(bool Enable)
        {
        }
    }
}
