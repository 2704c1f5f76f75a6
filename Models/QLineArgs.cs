/*
 * Event data naming a program line and a Next number. Every constructor chains to the
 * parameterless one, so any part left unset stays null or 0.
 */
using System;

namespace WELNORA.Models
{
    public class QLineArgs : EventArgs
    {
        public QTabLine Line { get; set; }
        public int Next { get; set; }
        public QLineArgs(QTabLine line, int next)
            : this(line)
        {
            this.Next = next;
        }
        public QLineArgs(int next): this()
        {
            this.Next = next;
        }
        public QLineArgs(QTabLine line): this()
        {
            this.Line = line;
        }
        public QLineArgs()
        {
            this.Line = null;
            this.Next = 0;
        }
    }
}
