/*
 * Plain data record for one adjust-group entry: Id, an int Address, CnName, EnName, VarName,
 * Describe and Mark, all settable after construction.
 */
namespace WELNORA.Models
{
    /// <summary>
    /// 调整一组参数的数据结构
    /// </summary>
    public class AdjustGroup
    {
        public int Id { get; set; }
        /// <summary>
        /// 十六进制地址
        /// </summary>
        public int Address { get; set; }
        public string CnName { get; set; }
        public string EnName { get; set; }
        public string VarName { get; set; }
        public string Describe { get; set; }
        public string Mark { get; set; }
        public AdjustGroup()
		{
		}
    }
}
