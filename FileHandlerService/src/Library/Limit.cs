/*
 * Converts the alarm references and chatter settings of a limit block into readable text, then
 * passes every line to the base class. The two window fields keep their values between calls. Each
 * *_CHATTER_TIME is its count times the window parsed earlier, so the window key must come first
 * or the time reads as zero.
 */
using System;
using System.Linq;

namespace FileHandlerService.Library
{
    public class Limit : SettingObject
    {
        private decimal EI_CHATTER_WINDOW;
        private decimal DET_CHATTER_WINDOW;

        public Limit(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            var tokens = kvp.Split('=');
            var key = tokens[0].Trim();
            var data = tokens.Count() > 1 ? tokens[1].Trim() : "";
            if (key == "COMM_ALARM" || key == "REC_ALARM" || key == "TIME_SYNC_LOSS") {
                // The data is looked up in the alarm table and replaced by the matching entry;
                // data with no match is kept unchanged.
                data = Device.saAlam.Property.ContainsKey(data) ? Device.saAlam.Property[data].ToString() : data;
                kvp = key + "=" + data;
                Invalid = false;
            } else if (key == "EI_CHATTER_WINDOW") {
                // Convert.ToDecimal throws on non-numeric data; empty data is taken as zero.
                EI_CHATTER_WINDOW = data == "" ? 0m : Convert.ToDecimal(data);
                // For example, 240 gives 240/120/4 = 0.5 Sec.
                EI_CHATTER_WINDOW = Math.Round(EI_CHATTER_WINDOW/120/4, 3);
                kvp = key + "=" + EI_CHATTER_WINDOW.ToString() + " Sec";
                Invalid = false;
            } else if (key == "EI_CHATTER_TIME") {
                var count = data == "" ? 0m : Convert.ToDecimal(data);
                // For example, a 0.5 Sec window and a count of 4 give 2 Sec.
                var time = Math.Round(EI_CHATTER_WINDOW * count, 3);
                kvp = key + "=" + time.ToString() + " Sec";
                Invalid = false;
            } else if (key == "DET_CHATTER_WINDOW") {
                DET_CHATTER_WINDOW = data == "" ? 0m : Convert.ToDecimal(data);
                // Unlike the EI window, this one is not divided by 4, e.g. 60 gives 0.5 Sec.
                DET_CHATTER_WINDOW = Math.Round(DET_CHATTER_WINDOW / 120, 3);
                kvp = key + "=" + DET_CHATTER_WINDOW.ToString() + " Sec";
                Invalid = false;
            } else if (key == "DET_CHATTER_TIME") {
                var count = data == "" ? 0m : Convert.ToDecimal(data);
                var time = Math.Round(DET_CHATTER_WINDOW * count, 3);
                kvp = key + "=" + time.ToString() + " Sec";
                Invalid = false;
            }

            base.ParseKVP(kvp);
        }
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
