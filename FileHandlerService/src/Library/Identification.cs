/*
 * Parses the identification block, normalising some values before the base class stores them and
 * copying device-wide facts into the shared Device state. Key order matters: PRODUCT_CFGID sets
 * Device.FileType, which SETTINGS_VERS then passes to Device.UpdateChannelInfo, so PRODUCT_CFGID
 * must be parsed first.
 */
using System;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class Identification : SettingObject
    {
        public Identification(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            var tokens = kvp.Split('=');
            var key = tokens[0].Trim();
            var data = tokens.Count() > 1 ? tokens[1].Trim() : "";
            if (key == "SYSTEM_FREQUENCY") {
                int nFrequency = 0;
                if (!int.TryParse(data, out nFrequency)) {
                    data = "Invalid";
                    Invalid = true;
                }
                else
                {
                    data += " Hz"; 
                    Invalid = false;
                }
                kvp = key + "=" + data;
            } else if (key == "SAMPLE_RATE" || key == "SAMPLE_RATE_HS") {
                // Both sample-rate keys are stored under one name, and their data is kept as is
                // with no numeric check.
                key = "SAMPLE_RATE";
                kvp = key + "=" + data + " Samples/Cycle";
                Invalid = false;
            }

            if(key == "LOAD_DATE")
            {
                // A LOAD_DATE line also adds the source file name as its own property, marked
                // valid.
                cProperties.Add("File Name", sFileName);
                isInvalidStatusList.Add("File Name", false);
            }

            // IEDTYPE and NUM_BANKS are read but never stored as properties.
            if (key != "IEDTYPE" && key != "NUM_BANKS")
                base.ParseKVP(kvp);
            if (key == "PRODUCT_CFGID") {
                var tmp = data.Split('-');
                // The base frequency comes from the sixth dash-separated field only when there are
                // more than six fields, otherwise it is 60. For example, "X_4000_A1-a-b-c-d-50-e"
                // gives 50, and the "4000" and leading "A" in its first field select file type
                // 4006.
                Device.iBaseFrequency = tmp.Length > 6 ? int.Parse(tmp[5]) : 60;
                var hold = tmp[0].Split('_');
                if (hold.Length > 2) {
                    if ( hold[1].Trim() == "4000") {
                        if (hold[2].Trim().StartsWith("A")) {
                            Device.FileType = "4006";
                        } else if (hold[2].Trim().StartsWith("S")) {
                            Device.FileType = "4005";
                        }
                    }
                }
            }
            if (key == "SERIAL_NUM") {
                Device.SerialNo = data;
            }
            if (key == "SETTINGS_VERS") {
                Device.UpdateChannelInfo(data, Device.FileType);
            }
            if (key == "NUM_A_CHANNELS") {
                // int.Parse throws on empty or non-numeric data. A count of zero or less leaves
                // channelsInfo untouched.
                noOfChannel = int.Parse(data);
                if (noOfChannel > 0)
                {
                    Device.channelsInfo.UpdateProperty("NUM_AI", noOfChannel.ToString());
                    Device.channelsInfo.UpdateProperty("NUM_SYNCHROPHASORS", noOfChannel.ToString()); 
                    Invalid = false;
                }
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
