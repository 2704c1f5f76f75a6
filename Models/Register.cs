/*
 * Serializable record of one register: Id, an int Address, names, display, set and default values,
 * a Range string, a description and a mark. It holds no logic.
 */
using System;

namespace WELNORA.Models
{
    [Serializable]
    public class Register
    {
        public int Id { get; set; }
        /// <summary>
        /// 十六进制地址
        /// </summary>
        public int Address { get; set; }
        public string CnName { get; set; }
        public string EnName { get; set; }
        public string VarName { get; set; }
        public int Display { get; set; }
        public int SetValue { get; set; }
        public int Default { get; set; }
        public string Range { get; set; }
        public string Describe { get; set; }
        public string Mark { get; set; }
        public Register()
		{
		}
    }
}
