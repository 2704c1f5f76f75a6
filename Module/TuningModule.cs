/*
 * Binds the tuning screen's designer-built input controls to register reads and writes. The
 * constructor files each of the nineteen InputControls in ControlDict under a string key, and the
 * Read and Write buttons pass control to the ReadRegister and WriteRegister methods this class
 * inherits.
 */
using System;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Models;

namespace WELNORA.Module
{
    public partial class TuningModule : SetupModule,IModule
    {
        public TuningModule()
        {
            // Must come first: the inputControl fields stay null until InitializeComponent creates
            // them, so adding them earlier would register nulls.
            InitializeComponent();
            // Each key is the number in the control's field name, so key "1" maps to
            // inputControl1.
            ControlDict.Add("1", inputControl1);
            ControlDict.Add("2", inputControl2);
            ControlDict.Add("3", inputControl3);
            ControlDict.Add("4", inputControl4);
            ControlDict.Add("5", inputControl5);
            ControlDict.Add("6", inputControl6);
            ControlDict.Add("7", inputControl7);
            ControlDict.Add("8", inputControl8);
            ControlDict.Add("9", inputControl9);
            ControlDict.Add("10", inputControl10);
            ControlDict.Add("11", inputControl11);
            ControlDict.Add("12", inputControl12);
            ControlDict.Add("13", inputControl13);
            ControlDict.Add("14", inputControl14);
            ControlDict.Add("15", inputControl15);
            ControlDict.Add("16", inputControl16);
            ControlDict.Add("17", inputControl17);
            ControlDict.Add("18", inputControl18);
            ControlDict.Add("19", inputControl19);
        }

        /// <summary>
        /// Left empty, so starting or closing this module does no work of its own.
        /// </summary>
        public void StartModule()
        {
        }

        public void CloseModule()
        {
        }

        /// <summary>
        /// Wired to btnRead.Click in InitializeComponent, like btnWrite_Click below.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadRegister();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            WriteRegister();
        }
    }
}
