/*
 * Operand description parsed from a '|'-separated definition string: range, bit position, rate and
 * up to two item lists.
 */
using System;

namespace WELNORA.Models
{
    [Serializable]
    public class QParameter
    {
        public string Name { get; set; }
        public QParamType Type { get; set; }
        public string Value { get; set; }
        public string Default { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public int Start { get; set; }
        public int Length { get; set; }
        public double Rate { get; set; }
        public string[] Items1 { get; set; }
        public int Index1 { get; set; }
        public string[] Items2 { get; set; }
        public int Index2 { get; set; }
        public string Mark { get; set; }
        public QParameter()
        {
            this.Type = QParamType.NULL;
        }
        /// <summary>
        /// The format is min~max|start:length|rate|items1, optionally followed by |items2.
        /// "0~100|0:8|1|a;b" sets Min 0, Max 100, Start 0, Length 8, Rate 1 and Items1 {a, b}.
        /// </summary>
        public QParameter(string str)
            : this()
        {
            string[] param = str.Split('|');
            // With fewer than four parts the parameter keeps Type NULL and gets no range.
            if (param.Length < 4)
            {
                return;
            }
            this.Type = QParamType.INT;
            // A missing '~' or ':' makes the [1] index throw IndexOutOfRangeException, and
            // non-numeric text makes Convert throw FormatException.
            this.Min = Convert.ToInt32(param[0].Split('~')[0]);
            this.Max = Convert.ToInt32(param[0].Split('~')[1]);
            this.Start = Convert.ToInt32(param[1].Split(':')[0]);
            this.Length = Convert.ToInt32(param[1].Split(':')[1]);
            this.Rate = Convert.ToDouble(param[2]);
            if (param[3] != "")
            {
                this.Items1 = param[3].Split(';');
            }
            if (param.Length < 5)
            {
                return;
            }
            if (param[4] != "")
            {
                this.Items2 = param[4].Split(';');
            }
        }
        public QParameter Clone()
        {
            return (QParameter)this.MemberwiseClone();
        }
    }
}
