/*
 * Named list of Register records; the list starts empty rather than null.
 */
using System.Collections.Generic;

namespace WELNORA.Models
{
    public class Storage
    {
        public string Name { get; set; }
        public List<Register> Registers { get; set; }
        public Storage()
        {
            this.Registers = new List<Register>();
        }
    }
}
