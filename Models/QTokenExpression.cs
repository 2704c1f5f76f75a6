/*
 * Splits the context text at each ';' into tokens. "A1;s0;" yields "A1", "s0" and a trailing empty
 * token.
 */
using System;
namespace WELNORA.Models
{
    public class QTokenExpression:IExpression
    {
        private char charSplit;
        public QTokenExpression()
        {
            charSplit = ';';
        }
        public  void Execute(QContext context)
        {
            string[] lines = context.strCmd.Split(this.charSplit);
            foreach (var line in lines)
            {
                QToken token=new QToken
                {
                    strCmd=line
                };
                context.Tokens.Add(token);
            }
        }
	}
}
