/*
 * One program line: a label, a note and a command. The command's code and operand values are
 * exposed as text for display, and read as empty text when there is no command.
 */
using System;

namespace WELNORA.Models
{
    [Serializable]
    public class QTabLine
    {
        public string Label { get; set; }
        public  QCommand Cmd { get; set; }
        public string CmdText
        {
            get
            {
                if (Cmd == null) return "";
                return Cmd.Code;
            }
            set
            {
                // Writes into the shared command object, and throws NullReferenceException when
                // Cmd is null.
                Cmd.Code = value;
            }
        }
        public string Param1
        {
            get
            {
                if (Cmd == null) return "";
                return Cmd.Param1.Value;
            }
        }
        public string Param2
        {
            get
            {
                if (Cmd == null) return "";
                return Cmd.Param2.Value;
            }
        }
        public string Note { get; set; }
        public QTabLine()
        {
            this.Label = string.Empty;
            this.Note = string.Empty;
            // A new line starts with a blank command rather than null, so the getters show empty
            // values.
            this.Cmd = new QCommand();
        }
        public QTabLine(QCommand cmd):this()
        {
            this.Cmd = cmd;
        }
        public void SetCommand(QCommand cmd)
        {
            this.Cmd = cmd;
        }
        public QCommand GetCommand()
        {
            return this.Cmd;
        }
    }
}
