using System;

namespace WELNORA.Models
{
    public class QValueExpression : IExpression 
    {
        public QValueExpression()
        {
        }
        /// <summary>
        /// Fills the parameter values from the text left after the code was removed. Command is the
        /// line's own copy of the dictionary's command.
        /// </summary>
        public  void Execute(QContext context)
        {
            foreach (var item in context.Tokens)
            {
                try
                {
                    switch (item.Command.OperType)
                    {
                        case QOperType.ONE_PARAM:
                            {
                                item.Command.Param1.Value = item.strCmd;
                                break;
                            }
                        // The first character goes to Param1 and the rest to Param2. For example,
                        // "125" gives "1" and "25"; a code with no digits leaves both unset.
                        case QOperType.TWO_PARAM:
                            {
                                if (item.strCmd == string.Empty)
                                {
                                    break;
                                }
                                item.Command.Param1.Value = item.strCmd.Substring(0, 1);
                                int sublength = item.strCmd.Length - 1;
                                item.Command.Param2.Value = item.strCmd.Substring(1, sublength);
                                break;
                            }
                        case QOperType.NULL_OPER:
                            break;
                        case QOperType.REGISTER:
                            break;
                        case QOperType.JMP_CALL:
                            break;
                        case QOperType.JMP_GOTO:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
