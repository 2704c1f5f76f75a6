/*
 * Lookup tables for scope channels and drivers, all filled in constructors. ChannelBinding pairs
 * channel labels so that each label of a pair maps to the other. ChannelManage maps a channel
 * label to its unit and to a display format string. DriverManage builds a dictionary of DriverInfo
 * records from the rows of DriverParamTable, once per process, through its static Driver instance.
 * Each dictionary is filled with Add, so a repeated key would throw ArgumentException while the
 * object is being built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELNORA.Common;

namespace WELNORA.Models
{
    /// <summary>
    /// 示波器轮询时的绑定数据
    /// </summary>
    /// 
    public class ChannelBinding
    {
        /// <summary>
        /// Symmetric map: each label is a key whose value is its partner, and the partner is in
        /// turn a key that maps back, so a lookup works from either side.
        /// </summary>
        private Dictionary<string, string> Bindings;
        public ChannelBinding()
        {
            // Keys must be unique because Dictionary.Add throws ArgumentException on a repeat, so
            // each label can belong to one pair only.
            Bindings = new Dictionary<string, string>();
            Bindings.Add("速度给定","速度反馈");
            Bindings.Add("速度反馈" , "速度给定");
            Bindings.Add( "电流A给定","电流A反馈");
            Bindings.Add("电流A反馈" , "电流A给定");
            Bindings.Add( "电流B给定" , "电流B反馈");
            Bindings.Add("电流B反馈" , "电流B给定");
    
            Bindings.Add( "Id给定" , "Id反馈");
            Bindings.Add("Id反馈" , "Id给定");
            Bindings.Add( "Iq给定" , "Iq反馈");
            Bindings.Add("Iq反馈" , "Iq给定");

            Bindings.Add("位置反馈" , "位置给定");
            Bindings.Add("位置给定" , "位置反馈");

            // Plain number labels are paired odd with the next even, 1-2, 3-4 and so on up to
            // 9-10, in both directions.
            Bindings.Add( "1" , "2");
            Bindings.Add( "2" , "1");
            Bindings.Add( "3" , "4");
            Bindings.Add( "4" , "3");
            Bindings.Add( "5" , "6");
            Bindings.Add ("6" , "5");
            Bindings.Add( "7" , "8");
            Bindings.Add( "8" , "7");
            Bindings.Add( "9" , "10");
            Bindings.Add( "10" , "9");
        }
        /// <summary>
        /// True only when key1 is a known label and its partner equals content exactly (ordinal
        /// comparison). CheckBinding("1", "2") and CheckBinding("2", "1") are true and
        /// CheckBinding("1", "3") is false. An unknown key1 gives false without throwing because
        /// ContainsKey runs first, but a null key1 makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public bool CheckBinding(string key1 , string content)
        {
            return Bindings.ContainsKey(key1) && Bindings[key1] == content;
        }
    }
    
    /// <summary>
    /// One scope channel: its label, its unit and an Index string. ChannelManage sets only Name and
    /// Unit.
    /// </summary>
    public class ChannelInfo
    {
        public string Name
        {
            get;
            set;
        }
        public string Unit
        {
            get;
            set;
        }
        public string Index
        {
            get;
            set;
        }
        /// <summary>
        /// Composite format string for string.Format: the value placeholder followed directly by
        /// the unit. With Unit "rpm", string.Format(Format, 1500) gives "1500rpm"; a null Unit
        /// leaves just "{0}".
        /// </summary>
        public string Format {
            get
            {
                return "{0}" + Unit;
            }
        }
        public ChannelInfo()
		{
		}
    }
    
    /// <summary>
    /// Maps channel labels to ChannelInfo objects. Each built-in entry is keyed by its own Name, so
    /// the key and the Name agree.
    /// </summary>
    public class ChannelManage
    {
        /// <summary>
        /// Public and mutable, so callers can add or replace channels after construction.
        /// </summary>
        public Dictionary<string,ChannelInfo> Channels;
        public ChannelManage()
        {
            this.Channels = new Dictionary<string , ChannelInfo>();
            ChannelInfo chPositionErr = new ChannelInfo{
                Name = "位置误差",
                Unit = "个",
            };
            ChannelInfo chSpeedSet = new ChannelInfo{
                Name = "速度给定",
                Unit = "rpm",
            };
            ChannelInfo chSpeedFdb = new ChannelInfo{
                Name = "速度反馈",
                Unit = "rpm",
            };
             ChannelInfo chIA_Ref = new ChannelInfo{
               Name = "电流A参考",
               Unit = "mA",
            };
             ChannelInfo chIA_Fdb = new ChannelInfo{
               Name = "电流A反馈",
               Unit = "mA",
            };
             ChannelInfo chIB_Ref = new ChannelInfo{
               Name = "电流B参考",
               Unit = "mA",
            };
             ChannelInfo chIB_Fdb = new ChannelInfo{
               Name = "电流B反馈",
               Unit = "mA",
            };
             ChannelInfo chId_Ref = new ChannelInfo{
               Name = "Id参考",
               Unit = "mA",
            };
             ChannelInfo chId_Fdb = new ChannelInfo{
               Name = "Id反馈",
               Unit = "mA",
            };
             ChannelInfo chIq_Ref = new ChannelInfo{
               Name = "Iq参考",
               Unit = "mA",
            };
             ChannelInfo chIq_Fdb = new ChannelInfo{
               Name = "Iq反馈",
               Unit = "mA",
            };
            // Eleven channels are registered. These keys are the only labels GetUnitFormat can
            // resolve; any other label is formatted with no unit.
            Channels.Add(chPositionErr.Name , chPositionErr);
            Channels.Add(chSpeedSet.Name  , chSpeedSet);
            Channels.Add(chSpeedFdb.Name,chSpeedFdb);
            Channels.Add(chIA_Ref.Name  , chIA_Ref);
            Channels.Add(chIA_Fdb.Name , chIA_Fdb);
            Channels.Add(chIB_Ref.Name  , chIB_Ref);
            Channels.Add(chIB_Fdb.Name  , chIB_Fdb);
            Channels.Add(chId_Ref.Name  , chId_Ref);
            Channels.Add(chId_Fdb.Name  , chId_Fdb);
            Channels.Add(chIq_Ref.Name , chIq_Ref);
            Channels.Add(chIq_Fdb.Name , chIq_Fdb);
        }
        /// <summary>
        /// An unknown key returns "{0}", the value with no unit.
        /// </summary>
        public string GetUnitFormat(string key)
        {
            if(Channels.ContainsKey(key))
            {
                // For example, "电流A反馈" resolves to "{0}mA".
                return Channels[key].Format;    
            }
            else
            {
                return "{0}";
            }
        }
    }

    /// <summary>
    /// Flat record of one driver's settings as read from a DriverParamTable row. Every field is
    /// settable and has no default beyond its type's own.
    /// </summary>
    public class DriverInfo
    {
        public string Name
        {
            get;
            set;
        }
        public string CnName
        {
            get;
            set;
        }
        public string ByName
        {
            get;
            set;
        }
        public string Fullname
        {
            get;
            set;
        }
        public DriverType Type
        {
            get;
            set;
        }
        public int DriverNo
        {
            get;
            set;
        }
        public int DriverModel
        {
            get;
            set;
        }
        public int VersionNo
        {
            get;
            set;
        }
        public int BusVoltage
        {
            get;
            set;
        }
        public int Speed1
        {
            get;
            set;
        }
        public int Speed2
        {
            get;
            set;
        }
        public string ParamPath
        {
            get;
            set;
        }
        public string PA_Visible
        {
            get;
            set;
        }
        public int MotorStatus
        {
            get;
            set;
        }
        public int InputPulse
        {
            get;
            set;
        }
        public int OutputPulse
        {
            get;
            set;
        }
        public int PositionErr
        {
            get;
            set;
        }
        public string SoftwareNo
        {
            get;
            set;
        }

        public DriverInfo()
		{
		}
    }


    /// <summary>
    /// Singleton holding every visible driver record, keyed by Fullname.
    /// </summary>
    public class DriverManage
    {
        public Dictionary<string, DriverInfo> Infos;
        /// <summary>
        /// The static field initializer builds this on first use of DriverManage, so the table is
        /// read once. An exception thrown in the constructor surfaces as a
        /// TypeInitializationException.
        /// </summary>
        public static DriverManage Driver = new DriverManage();
        private DriverManage()
        {
            this.Infos = new Dictionary<string , DriverInfo>();

            var table=SqliteHelper1.GetTableData("DriverParamTable");
            // Walks Index values 1 to Count instead of the rows themselves. Select picks the row
            // whose Index column equals i+1, so records come out in Index order, and a row whose
            // Index lies outside 1..Count is never read.
            for(int i=0;i<table.Rows.Count;i++)
            {
                string filterStr = string.Format("Index='{0}'" , i+1);
                var row = table.Select(filterStr).FirstOrDefault();
                // A step is skipped when no row has that Index, or when the row's Visible text is
                // exactly "false". Any other text, including "False", keeps the row.
                if (row != null && row["Visible"].ToString() != "false")
                {
                    // Convert.ToInt32 throws FormatException when a numeric column holds empty or
                    // non-numeric text. Type is cast from its number without being checked against
                    // DriverType.
                    DriverInfo info = new DriverInfo
                    {
                        Name = row["Name"].ToString(),
                        ByName = row["ByName"].ToString(),
                        CnName = row["CnName"].ToString(),
                        Fullname = row["Fullname"].ToString(),
                        SoftwareNo = row["SoftwareNo"].ToString(),
                        Type = (DriverType)Convert.ToInt32(row["Type"].ToString()),
                        DriverNo = Convert.ToInt32(row["DriverNo"].ToString()),
                        DriverModel = Convert.ToInt32(row["DriverModel"].ToString()),
                        VersionNo = Convert.ToInt32(row["VersionNo"].ToString()),
                        BusVoltage = Convert.ToInt32(row["BusVoltage"].ToString()),
                        Speed1 = Convert.ToInt32(row["Speed1"].ToString()),
                        Speed2 = Convert.ToInt32(row["Speed2"].ToString()),
                        InputPulse = Convert.ToInt32(row["InputPulse"].ToString()),
                        OutputPulse = Convert.ToInt32(row["OutputPulse"].ToString()),
                        PositionErr = Convert.ToInt32(row["PositionErr"].ToString()),
                        ParamPath = row["ParamPath"].ToString(),
                        PA_Visible = row["PA_Visible"].ToString(),
                        MotorStatus = Convert.ToInt32(row["MotorStatus"].ToString())
                    };

                        // Fullname is the key, so two visible rows with the same Fullname make Add
                        // throw ArgumentException.
                        this.Infos.Add(info.Fullname, info);
                }
            }
        }
    }
}
