/*
 * A program made of numbered blocks of command lines, plus the command dictionary used to
 * interpret text. Interpreter parses a command string into one block by running five passes in
 * order over a shared QContext. PrintCmdStr turns a block back into text that ends with its "s"
 * marker, which Interpreter reads back as the end of the block.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELNORA.Models
{
    [Serializable]
    public class QProgram
    {
        public string Name { get; set; }
        public Dictionary<string, QCommand> Commands { get; set; }
        /// <summary>
        /// Only the two-argument constructor reads this, and it overwrites it first. The
        /// parameterless constructor leaves TabBlocks null.
        /// </summary>
        public int BlockNumber = 12;
        public List<QTabBlock> TabBlocks { get; set; }
        public QProgram()
        {
            this.Commands = new Dictionary<string, QCommand>();
        }
        public QProgram(int blockCount, int lineCount)
            : this()
        {
            this.BlockNumber = blockCount;
            this.TabBlocks = new List<QTabBlock>();
            for (int i = 0; i < BlockNumber; i++)
            {
                this.TabBlocks.Add(new QTabBlock(lineCount));
            }
        }
        /// <summary>
        /// Needs the TabBlocks created by the two-argument constructor. An out-of-range tabIndex is
        /// ignored without any error.
        /// </summary>
        public void Interpreter(string strCommand, int tabIndex)
        {
            if (tabIndex < 0 || tabIndex >= this.TabBlocks.Count)
            {
                return;
            }
            else
            {   //create expressioner
                QContext context=new QContext(strCommand,this.TabBlocks[tabIndex].Lines);
                IExpression splitter = new QTokenExpression();
                IExpression clear = new QLetterExpression();
                IExpression toCmd = new QCmdExpression(this.Commands);
                IExpression toValue = new QValueExpression();
                IExpression toLine = new QLineExpression();

                //handler the assign
                splitter.Execute(context);
                clear.Execute(context);
                toCmd.Execute(context);
                toValue.Execute(context);
                toLine.Execute(context);

                TabBlocks[tabIndex].Lines = context.TabLines;
            }
        }
        public void SetTabBlock(QCommand command, int tabIndex, int lineIndex)
        {
            // The command is stored as given, not cloned, so later edits made through the line
            // change the caller's object.
            TabBlocks[tabIndex].SetTabLine(new QTabLine(command), lineIndex);
        }
        public void InsertTabBlock(QTabLine line, int tabIndex, int lineIndex)
        {
            TabBlocks[tabIndex].InsertTabLine(line, lineIndex);
        }

        public QTabBlock GetTabBlock(int tabIndex)
        {
            return TabBlocks[tabIndex];
        }
        private List<QCommand> GetCommands(int tabIndex)
        {
            List<QTabLine> tabLines = this.TabBlocks[tabIndex].GetTabLines();
            List<QCommand> commands = new List<QCommand>();
            for (int i = 0; i < tabLines.Count; i++)
            {
                if (tabLines[i].GetCommand() != null)
                    commands.Add(tabLines[i].GetCommand());
            }
            return commands;
        }
        public string PrintCmdStr(int tabIndex)
        {
            List<QCommand> commands = this.GetCommands(tabIndex);
            string value = string.Empty;
            foreach (var cmd in commands)
            {
                value = value + cmd.GetCmdString();
            }
            // On block 0, a line whose command prints "A5;" followed by 63 blank lines gives
            // "A5;", then 63 ';', then "s0;".
            value = value + "s" + tabIndex + ";";
            return value;
        }
    }
}
