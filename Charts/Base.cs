/*
 * Defines the shared chart-element model. Abstract names six change handlers, and Base gives them
 * empty defaults plus a string-keyed item store and a locked draw. ChartArgs carries a type tag
 * with a '|'-separated text payload that the handlers split and parse.
 */
using System.Collections.Generic;
using System.Drawing;
using System;

namespace WELNORA.Charts
{
    public abstract class Abstract
    {
        public abstract void OnSizeChanged(object sender, EventArgs e);

        public abstract void OnColorChanged(object sender, EventArgs e);

        public abstract void OnFontChanged(object sender, EventArgs e);

        public abstract void OnScaleChanged(object sender, EventArgs e);

        public abstract void OnCoorChanged(object sender, EventArgs e);

        public abstract void OnAreaChanged(object sender, EventArgs e);
    }

    /// <summary>
    /// Holds a named set of drawable items. The default draw paints them all under itemsLock, so a
    /// rebuild that clears Items under the same lock never runs during a paint.
    /// </summary>
    public class Base : Abstract, IDraw
    {
        protected object itemsLock = new object();

        public string Name { get; set; }

        public Chart Chart { get; set; }

        /// <summary>
        /// Because storage is keyed, writing an existing key replaces that item rather than adding
        /// a second one.
        /// </summary>
        protected Dictionary<string, IDraw> Items { get; set; }

        public Font Font { get; set; }

        public Color Color { get; set; }

        /// <summary>
        /// Raised by subclasses to pass results outward; Coor uses it to send a COOR message.
        /// </summary>
        public EventHandler CallBack;

        public Base(Chart chart) 
        {
            // Items and Chart are set here, before a subclass constructor body runs, so subclasses
            // can call OnSizeChanged from their own constructors.
            this.Items = new Dictionary<string, IDraw>();
            this.Chart = chart;
        }

        public override void OnSizeChanged(object sender, EventArgs e)
        {

        }

        public override void OnColorChanged(object sender, EventArgs e)
        {

        }

        public override void OnFontChanged(object sender, EventArgs e)
        {

        }

        public override void OnScaleChanged(object sender, EventArgs e)
        {

        }

        public virtual void Draw(Graphics g)
        {
            lock (itemsLock)
            {
                foreach (IDraw item in this.Items.Values)
                {
                    // Null entries are skipped rather than drawn.
                    if (item != null) item.Draw(g);
                }
            }
        }

        public override void OnCoorChanged(object sender, EventArgs e)
        {

        }

        public override void OnAreaChanged(object sender, EventArgs e)
        {

        }
    }

    public class ChartArgs : EventArgs
    {
        public ArgsType ArgsType { get; set; }

        /// <summary>
        /// Handlers split this on '|' and convert each part, so non-numeric text makes Convert
        /// throw inside the handler.
        /// </summary>
        public string Message { get; set; }

        public ChartArgs(ArgsType type, string msg) 
        {
            this.ArgsType = type;
            this.Message = msg;
        }
    }
}
