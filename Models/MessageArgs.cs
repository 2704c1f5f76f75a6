/*
 * Event data holding a message plus either an empty ObjDict or a Package object. Only the
 * one-argument constructor creates ObjDict, so with the two-argument one it stays null.
 */
using System;
using System.Collections.Generic;

namespace WELNORA.Models
{
    public class MessageArgs:EventArgs
    {
        public string Message { get; set; }
        public Object Package { get; set; }
        public Dictionary<string, object> ObjDict { get; set; }
        public MessageArgs(string message)
        {
            this.Message = message;
            this.ObjDict = new Dictionary<string, object>();
        }
        public MessageArgs(string message, Object package)
        {
            this.Message = message;
            this.Package = package;
        }
    }
}
