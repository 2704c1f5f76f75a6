/*
 * A fixed-length list of program lines. Insert and delete keep the count at LineNumber by dropping
 * the last line or appending a blank one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELNORA.Models
{
    [Serializable]
    public class QTabBlock
    {
        public string Name { get; set; }
        public List<QTabLine> Lines { get; set; }
        public int LineNumber = 64;
        private QTabBlock()
        {
            this.Lines = new List<QTabLine>();
        }
        public QTabBlock(int count)
            : this()
        {
            this.LineNumber = count;
            for (int i = 0; i < LineNumber; i++)
            {
                this.Lines.Add(new QTabLine());
            }
        }
        public List<QTabLine> GetTabLines()
        {
            return this.Lines;
        }
        public void SetTabLine(QTabLine line, int index)
        {
            this.Lines[index] = line;
        }

        public QTabLine GetTabline(int index)
        {
            return this.Lines[index];
        }
        public void InsertTabLine(QTabLine line, int index)
        {
            // Indexes up to Count pass the check. Inserting at 3 into 64 lines gives 65, then the
            // line at index 64, the old last line, is dropped.
            if (index > this.Lines.Count)
            {
                throw new IndexOutOfRangeException();
            }
            this.Lines.Insert(index, line);
            this.Lines.RemoveAt(this.LineNumber);
        }
        public void DeleteTabLine(int index)
        {
            // At index Count the check passes but RemoveAt throws ArgumentOutOfRangeException, so
            // the usable indexes are 0 to Count-1.
            if (index > this.Lines.Count)
            {
                throw new IndexOutOfRangeException();
            }
            this.Lines.RemoveAt(index);
            this.Lines.Add(new QTabLine());
        }
        public void Load()
        {
        }
        public void Save()
        {
        }
    }
}
