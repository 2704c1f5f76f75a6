using System;
using System.Collections.Generic;

namespace WELNORA.Models
{
    /// <summary>
    /// 指令表达
    /// </summary>
    public class QCmdExpression : IExpression
    {
        private Dictionary<string, QCommand> Commands;
        public QCmdExpression()
        {
            this.Commands = new Dictionary<string, QCommand>();
        }
        public QCmdExpression(Dictionary<string, QCommand> commands)
            : this()
        {
            this.Commands = commands;
        }
        /// <summary>
        /// An "s" token (compared case-insensitively) holds the block index and ends the block: it
        /// and the tokens after it are removed.
        /// </summary>
        public  void Execute(QContext context)
        {
            for (int i = 0; i < context.Tokens.Count; i++)
            {
                if (context.Tokens[i].Code.ToLower() == "s")
                {
                    context.TabIndex = context.Tokens[i].strCmd;
                    context.Tokens.RemoveRange(i, context.Tokens.Count - i);
                    return;
                }
                else
                {
                    try
                    {
                        QCommand command = new QCommand();
                        // An empty code, such as the one from a trailing ';', maps to a blank
                        // QCommand. Any other code must exist in Commands, or the indexer throws
                        // KeyNotFoundException. Each line gets its own copy of the command.
                        if (context.Tokens[i].Code != "")
                            command = this.Commands[context.Tokens[i].Code].Clone();
                        context.Tokens[i].Command = command;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }
    }
}
