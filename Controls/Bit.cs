/*
 * Holds one bit field of an integer word: Real shifts a word down by Start and masks it to Length
 * bits, Show exposes that field value, and the stored value keeps the field at its Start position.
 * Start and Length are read when Real is assigned, so set them first.
 */
using System;
using System.ComponentModel;

namespace WELNORA.Controls
{
    public class Bit
    {
        private Int32 myValue;

        /// <summary>
        /// 显示属性
        /// </summary>
        public Int32 Show
        {
            get { return myValue >> Start; }
            set { myValue = value << Start; }
        }

        /// <summary>
        /// 真实属性
        /// </summary>
        [Browsable(false)]
        public Int32 Real
        {
            get { return myValue; }
            // Example with Start 4 and Length 4: value 0x1234 gives 0x123 & 15 = 3, stored as
            // 0x30.
            set { this.Show = (value >> Start) & And; }
        }

        private Int32 And
        {
            //位与位的位置有关
            get
            {
                Int32 result = 0;
                for (int i = 0; i < length; i++)
                    result += (1 << i);

                return result;
            }
        }

        /// <summary>
        /// 位开始
        /// </summary>
        public Int32 Start
        {
            get;
            set;
        }

        private Int32 length = 16;
        /// <summary>
        /// 位长度
        /// </summary>
        public Int32 Length
        {
            get { return length; }
            set
            {
                // Values outside 1 to 16 are ignored and the previous length stays.
                if (value < 1 || value > 16) return;
                length = value;
            }
        }
    }
}
