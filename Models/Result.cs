/*
 * Operation result with a code, a type, a data object and optional Describe and Abnormal texts.
 * The parameterless constructor sets Code to -1; the three-argument one leaves both texts null.
 */
using System;

namespace WELNORA.Models
{
    public class Result
    {
        public int Code { get; set; }
        public object Data { get; set; }
        public string Describe { get; set; }
        public string Abnormal { get; set; }
        public ResultType Type { get; set; }
        public Result(int code, ResultType type, object data, string describe, string abnormal):this(code,type,data)
        {
            this.Describe = describe;
            this.Abnormal = abnormal;
        }
        public Result(int code, ResultType type, object data)
        {
            this.Code = code;
            this.Type = type;
            this.Data = data;
        }
        public Result()
        {
            this.Code = -1;
        }
    }
}
