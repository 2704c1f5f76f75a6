/*
 * Splits each token into its letter code and the operand text that follows it, using the first
 * digit or '-' as the boundary.
 */
using System;
namespace WELNORA.Models
{
	///<summary>
    /// 字母表达
    /// 使用表达器表示领域规则
	/// </summary>
    public class QLetterExpression:IExpression
	{
		public QLetterExpression()
		{
		}
		public  void Execute(QContext context)
        {
            foreach (var item in context.Tokens)
            {
                item.Code = GetCmdCode(item.strCmd);
                // An empty token keeps its empty text; calling Replace with an empty code would
                // throw ArgumentException.
                if (item.strCmd != string.Empty)
                {
                    item.strCmd = item.strCmd.Replace(item.Code, "");
                }
            }
        }
        /// <summary>
        /// "A-5" gives code "A". When the first character is a digit, or the token has no digit or
        /// '-', the whole token is the code, so "12" gives "12".
        /// </summary>
        private string GetCmdCode(string cmd)
        {
            string code = string.Empty;
            for (int i = 0; i < cmd.Length; i++)
            {
                if (char.IsDigit(cmd[i]) || cmd[i] == '-')
                {
                    code = cmd.Substring(0, i);
                    break;
                }
            }
            if (code == string.Empty)
            {
                code = cmd;
            }
            return code;
        }
	}
}
