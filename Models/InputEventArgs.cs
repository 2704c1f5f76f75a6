/*
 * Event data for an input notification, carrying a message and an address as strings. The
 * four-argument constructor also sets Type and Bit; the two-argument one leaves them null.
 */
using System;

namespace WELNORA.Models
{
    public class InputEventArgs:EventArgs
    {
        public string Address { get; set; }
        public string Type { get; set; }
        public string Bit { get; set; }
        public string Message { get; set; }
        public InputEventArgs(string message, string address)
        {
            this.Message = message;
            this.Address = address;
        }
        public InputEventArgs(string message,string address,string type,string bit)
            :this(message,address)
        {
            this.Type = type;
            this.Bit = bit;
        }
    }
}
