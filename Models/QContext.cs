/*
 * Shared state for the interpreter passes: the space-free command text, the tokens each pass fills
 * in, the target block's lines, and TabIndex. TabIndex is the text after an "s" code, e.g. "3"
 * from "s3".
 */
using System;
using System.Collections.Generic;

namespace WELNORA.Models
{
    /// <summary>
    /// 上下文
    /// </summary>
    public class QContext
    {
        public string strCmd { get; set; }
        public string TabIndex { get; set; }
        public List<QTabLine> TabLines { get; set; }
        public List<QToken> Tokens { get; set; }
        public QContext()
        {
            this.TabLines = new List<QTabLine>();
            this.Tokens = new List<QToken>();
        }
        public QContext(string cmd, List<QTabLine> lines)
            : this()
        {
            this.strCmd = cmd.Replace(" ", "");
            this.TabLines = lines;
        }
    }
}
