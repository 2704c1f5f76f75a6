/*
 * Event data pairing an OperateEnum operation type with the name of the file it applies to.
 */
using System;

namespace WELNORA.Models
{
    public class OperateArgs:EventArgs
    {
        public string FileName { get; set; }
        public OperateEnum Type { get; set; }
        public OperateArgs(OperateEnum type, string fileName)
        {
            this.Type = type;
            this.FileName = fileName;
        }
    }
}
