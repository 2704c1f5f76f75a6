/*
 * Base for chart controls, carrying fixed display and maximum point counts, settable real, line
 * and overflow counts, a list of point arrays, and a palette of line colors.
 */
using System;
using System.Collections.Generic;
using WELNORA.Models;

namespace WELNORA.Controls
{
    public class ChartBase:ControlBase,IControl
    {
        /// <summary>
        /// 显示长度
        /// </summary>
        public const Int32 SHOW_COUNT = 2000;
        /// <summary>
        /// 最大长度
        /// </summary>
        public const Int32 MAX_COUNT = 22000;
        /// <summary>
        /// 真实长度
        /// </summary>
        public Int32 REAL_COUNT { get; set; }
        /// <summary>
        /// 线条长度
        /// </summary>
        public Int32 LINE_COUNT { get; set; }
        /// <summary>
        /// 溢出长度
        /// </summary>
        public Int32 OVERFLOW { get; set; }

        /// <summary>
        /// Each entry is a separate array of doubles, and the list starts empty.
        /// </summary>
        public List<Double[]> ShowPoints = new List<Double[]>();

        /// <summary>
        /// Five colors, so valid indexes run from 0 to 4.
        /// </summary>
        public System.Drawing.Color[] LINE_COLOR = new System.Drawing.Color[] 
        { 
            System.Drawing.Color.Yellow,
            System.Drawing.Color.Blue,
            System.Drawing.Color.Red,
            System.Drawing.Color.Magenta,
            System.Drawing.Color.Black 
        };
    }
}
