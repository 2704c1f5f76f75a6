/*
 * Describes one wave series by name, color, X/Y axis choice, and free-form format and type
 * strings.
 */
using System;
using System.Drawing;

namespace WELNORA.Models
{
    public class WaveInfo
    {
        public string Name { get; set; }

        public Color Color { get; set; }

        public AxisX AxisX { get; set; }

        public AxisY AxisY { get; set; }

        public string Format { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Both axes start Primary; Color stays default(Color) unless the two-argument constructor
        /// sets it.
        /// </summary>
        public WaveInfo()
        {
            this.AxisX = AxisX.Primary;
            this.AxisY = AxisY.Primary;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the axis defaults apply before Name is
        /// set.
        /// </summary>
        public WaveInfo(string name)
            : this()
        {
            Name = name;
        }

        public WaveInfo(string name, Color color)
            : this(name)
        {
            Color = color;
        }
    }
}
