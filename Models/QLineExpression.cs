/*
 * Writes each token's command into the block line with the same index and stops once tokens
 * outnumber lines. Lines past the last token keep their content.
 */
using System;
using System.Linq;

namespace WELNORA.Models
{
    public class QLineExpression : IExpression
    {
        public QLineExpression()
        {
        }
        public  void Execute(QContext context)
        {
            for (int i = 0; i < context.Tokens.Count; i++)
            {
                if (i >=context.TabLines.Count)
                {
                    return;
                }
                // Each written line is a new QTabLine, so its Label and Note are reset to empty.
                QTabLine line = new QTabLine(context.Tokens[i].Command);
                context.TabLines[i] = line;
            }
        }
    }
}
