/*
 * Paints whatever items have been placed in Items, without taking itemsLock, and rejects a null
 * Graphics with ArgumentNullException.
 */
using System;
using System.Drawing;

namespace WELNORA.Charts
{
    public class Image : Base, IDraw
    {
        public Image(Chart chart)
            : base(chart)
        { 

        }

        public override void Draw(Graphics g)
        {
            if (g == null) throw new ArgumentNullException();

            foreach (IDraw item in this.Items.Values)
            {
                item.Draw(g);
            }
        }
    }
}
