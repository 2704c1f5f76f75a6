/*
 * Describes one named status bit and whether its value is inverted; new instances start with Bit
 * zero and Negate false.
 */
using System;

namespace WELNORA.Models
{
    [Serializable]
    public class StateInfo
    {
        public string Name { get; set; }

        public int Bit { get; set; }

        public bool Negate { get; set; }

        public StateInfo()
        {
            Negate = false;
            Name = "状态名称";
            Bit = 0;
        }
    }
}
