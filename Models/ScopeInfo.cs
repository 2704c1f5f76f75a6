/*
 * Per-driver scope settings and their registry. ScopeInfo holds the register numbers and sample
 * settings one scope setup uses, plus the channel labels it offers. ScopeManage builds seven fixed
 * entries once, through its static Scope instance, keyed by FullName. Several entries share the
 * same register numbers and differ only in labels, RequestNum or SampleStop. All values are
 * literals set in the constructor, and callers pick an entry by looking up its FullName in Infos.
 */
using System.Collections.Generic;

namespace WELNORA.Models
{
    /// <summary>
    /// Settings for one scope setup. The int fields are numbers assigned in ScopeManage and are
    /// neither checked nor interpreted here.
    /// </summary>
    public class ScopeInfo
    {
        public string Name
        {
            get;
            set;
        }
        public string FullName
        {
            get;
            set;
        }
        public int ChannelNo1
        {
            get;
            set;
        }
        public int ChannelNo2
        {
            get;
            set;
        }

        public int SampleInterval
        {
            get;
            set;
        }
        public int DataLogFlag
        {
            get;
            set;
        }
        public int SampleNumber
        {
            get;
            set;
        }
        public int SampleType
        {
            get;
            set;
        }
        public int RequestNum
        {
            get;
            set;
        }
        public int RequestAddr
        {
            get;
            set;
        }
        public int SampleStop
        {
            get;
            set;
        }
        /// <summary>
        /// Channel labels offered for this setup, in list order. Labels that match ChannelManage
        /// keys are formatted with a unit; others, such as "位置给定", fall back to "{0}".
        /// </summary>
        public List<string> Items
        {
            get;
            set;
        }

        public ScopeInfo()
		{
		}
    }

    /// <summary>
    /// Singleton registry of the built-in scope setups.
    /// </summary>
    public class ScopeManage
    {
        /// <summary>
        /// Public and mutable; the seven entries added in the constructor are only the starting
        /// set.
        /// </summary>
        public Dictionary<string, ScopeInfo> Infos;
        /// <summary>
        /// The static field initializer builds this on first use of ScopeManage, so the entries are
        /// created once and shared by every caller.
        /// </summary>
        public static ScopeManage Scope = new ScopeManage();
        private ScopeManage()
        {
            this.Infos = new Dictionary<string , ScopeInfo>();
            // info1 and info6 offer the same thirteen labels, ending with the position pair. info2
            // and info4 offer only the first eleven.
            var info1 = new ScopeInfo
            {
                Name="闭环步进驱动器",
                FullName = "WELNORA.Forms.SSD1Form",
                ChannelNo1 = 80,
                ChannelNo2 = 81,
                SampleInterval = 82,
                DataLogFlag = 83,
                SampleNumber = 84,
                SampleType = 85,
                RequestNum = 2000,
                RequestAddr = 200,
                SampleStop = -1,
                Items = new List<string>
                {
                    "位置误差",
                    "速度给定","速度反馈",
                    "电流A参考","电流A反馈",
                    "电流B参考","电流B反馈",
                    "Id给定","Id反馈",
                    "Iq给定","Iq反馈",
                    "位置给定","位置反馈"
                }
            };
            // info2, info3, info31 and info5 all use registers 105 to 110 for the channel and
            // sample fields. They differ in labels, RequestNum and SampleStop.
            var info2 = new ScopeInfo
            {
                Name="混合伺服驱动器",
                FullName = "WELNORA.Forms.MSS3Form2",
                ChannelNo1 = 105,
                ChannelNo2 = 106,
                SampleInterval = 107,
                DataLogFlag = 108,
                SampleNumber = 109,
                SampleType = 110,
                RequestNum = 2000,
                RequestAddr = 200,
                SampleStop = -1,
                Items = new List<string>
                {
                    "位置误差",
                    "速度给定","速度反馈",
                    "电流A参考","电流A反馈",
                    "电流B参考","电流B反馈",
                    "Id给定","Id反馈",
                    "Iq给定","Iq反馈",
                }
            };
            // info3 and info31 carry the same eleven labels, none of which is a ChannelManage key,
            // so each formats as "{0}". Apart from Name and FullName, only RequestNum differs:
            // 2000 against 500.
            var info3 = new ScopeInfo
            {
                Name="MS-M3力矩模式",
                FullName = "WELNORA.Forms.MSM3Form",
                ChannelNo1 = 105,
                ChannelNo2 = 106,
                SampleInterval = 107,
                DataLogFlag = 108,
                SampleNumber = 109,
                SampleType = 110,
                RequestNum = 2000,
                RequestAddr = 200,
                SampleStop = -1,
                Items = new List<string>
                {
                    "Iq_pi.Ref",
                    "Iq_pi.Fdb",
                    "Id_pi.Ref",
                    "Id_pi.Fdb",
                    "Speed_Ref",
                    "Speed_Fdb",
                    "TQ_IActual",
                    "r1","r2","r3","r4" 
                }
            };
            var info31 = new ScopeInfo
            {
                Name="ESS42力矩模式",
                FullName = "WELNORA.Forms.ESS42Form",
                ChannelNo1 = 105,
                ChannelNo2 = 106,
                SampleInterval = 107,
                DataLogFlag = 108,
                SampleNumber = 109,
                SampleType = 110,
                RequestNum = 500,
                RequestAddr = 200,
                SampleStop = -1,
                Items = new List<string>
                {
                    "Iq_pi.Ref",
                    "Iq_pi.Fdb",
                    "Id_pi.Ref",
                    "Id_pi.Fdb",
                    "Speed_Ref",
                    "Speed_Fdb",
                    "TQ_IActual",
                    "r1","r2","r3","r4" 
                }
            };
            // info4 uses its own register block, 117 to 123, with a RequestNum of 95 and a
            // RequestAddr of 210.
            var info4 = new ScopeInfo
            {
                Name="数字型驱动器",
                FullName = "WELNORA.Forms.YKDForm",
                ChannelNo1 = 118,
                ChannelNo2 = 119,
                SampleInterval = 120,
                DataLogFlag = 121,
                SampleNumber = 122,
                SampleType = 123,
                RequestNum = 95,
                RequestAddr = 210,
                SampleStop = 117,
                Items = new List<string>
                {
                    "位置误差",
                    "速度给定","速度反馈",
                    "电流A参考","电流A反馈",
                    "电流B参考","电流B反馈",
                    "Id给定","Id反馈",
                    "Iq给定","Iq反馈"
                }
            };
            // info5 offers only two labels, neither of them a ChannelManage key.
            var info5 = new ScopeInfo
            {
                Name="测试软件",
                FullName = "WELNORA.Forms.TESTForm1",
                ChannelNo1 = 105,
                ChannelNo2 = 106,
                SampleInterval = 107,
                DataLogFlag = 108,
                SampleNumber = 109,
                SampleType = 110,
                RequestNum = 2000,
                RequestAddr = 200,
                SampleStop = 111,
                Items = new List<string>
                {
                    "脉冲","速度"
                }
            };
            // info6 is the only entry with -1 in DataLogFlag and RequestNum. Its SampleType
            // register, 190, sits below its channel registers.
            var info6 = new ScopeInfo
            {
                Name="BLD-直流无刷驱动器",
                FullName = "WELNORA.Forms.BLD1Form",
                ChannelNo1 = 193,
                ChannelNo2 = 194,
                SampleInterval = 195,
                DataLogFlag = -1,
                SampleNumber = 196,
                SampleType = 190,
                RequestNum = -1,
                RequestAddr = 200,
                SampleStop = 199,
                Items = new List<string>
                {
                    "位置误差",
                    "速度给定","速度反馈",
                    "电流A参考","电流A反馈",
                    "电流B参考","电流B反馈",
                    "Id给定","Id反馈",
                    "Iq给定","Iq反馈",
                    "位置给定","位置反馈"
                }
            };
            // The keys are the FullName values, which all differ, since a repeated FullName would
            // make Add throw ArgumentException. info31 is added after info4, not in the order it
            // was declared.
            this.Infos.Add(info1.FullName , info1);
            this.Infos.Add(info2.FullName , info2);
            this.Infos.Add(info3.FullName , info3);
            this.Infos.Add(info4.FullName , info4);
            this.Infos.Add(info31.FullName , info31);
            this.Infos.Add(info5.FullName , info5);
            this.Infos.Add(info6.FullName , info6);
        }
    }
}
