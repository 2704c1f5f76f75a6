/*
 * One instruction definition: its code, its operand layout and two QParameter operands. It is
 * built from a database row and cloned for each program line, and GetCmdString turns a filled
 * command back into text ending in ';'.
 */
using System;
using System.Data;
namespace WELNORA.Models
{
    [Serializable]
    public class QCommand
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string Address { get; set; }
        public QOperType OperType { get; set; }
        public QCmdType CmdType { get; set; }
        public string CmdTypeName { get; set; }
        public  QParameter Param1 { get; set; }
        public QParameter Param2 { get; set; }
        public  string Param0 { get; set; }
        public string Mark { get; set; }
        public string Note
        {
            get
            {
                return string.Format("{0} ({1})", this.Code, this.Mark);
            }
        }
        public bool Visible { get; set; }
        /// <summary>
        /// Both operands start as empty QParameter objects, so their Value can be read right after
        /// construction without null checks.
        /// </summary>
        public QCommand()
        {
            Param1 = new QParameter();
            Param2 = new QParameter();
            Param0 = "";
            CmdType = QCmdType.COMMANDNULL;
        }
        public QCommand(DataRow row)
            : this()
        {
            this.Address = row["地址"].ToString();
            this.Name = row["指令符"].ToString();
            this.Code = row["指令符"].ToString();
            this.Mark = row["说明"].ToString();
            // The row stores a hidden flag, so Visible is its negation. bool.Parse throws
            // FormatException for text other than true or false.
            this.Visible = !bool.Parse(row["隐藏"].ToString());
            this.CmdType = (QCmdType)Enum.Parse(typeof(QCmdType), row["指令类型"].ToString());
            this.CmdTypeName = row["指令类别"].ToString();
            this.OperType = (QOperType)Enum.Parse(typeof(QOperType), row["操作类型"].ToString());
            this.Param0 = row["操作数0"].ToString();
            this.Param1 = new QParameter(row["操作数1"].ToString());
            this.Param2 = new QParameter(row["操作数2"].ToString());
        }
        /// <summary>
        /// Makes a shallow copy, then gives it fresh copies of both operands. Setting a clone's
        /// operand values leaves the source command unchanged, but the Items1 and Items2 arrays
        /// stay shared.
        /// </summary>
        public QCommand Clone()
        {
            QCommand cmd = (QCommand)this.MemberwiseClone();
            cmd.Param1 = this.Param1.Clone();
            cmd.Param2 = this.Param2.Clone();
            return cmd;
        }
        /// <summary>
        /// Builds Code, then the operand values, then ';'. A TWO_PARAM command with Code "A",
        /// Param1 "1" and Param2 "25" gives "A125;". Null parts add nothing, so a blank command
        /// gives ";".
        /// </summary>
        public string GetCmdString()
        {
            string code = string.Empty;
            if (this.OperType == QOperType.ONE_PARAM)
            {
                code = this.Code + this.Param1.Value + ";";
            }
            else if (this.OperType == QOperType.TWO_PARAM)
            {
                code = this.Code + this.Param1.Value;
                code = code + this.Param2.Value + ";";
            }
            else
            {
                code = this.Code + ";";
            }
            return code;
        }
    }
}
