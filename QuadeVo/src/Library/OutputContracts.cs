/*
 * Formats output contact settings and keeps the device's output objects named to match. ParseKVP
 * renames each pair ending in "_TD" to a Dropout_Timers_Output_N name. It forwards a pair to the
 * base class only if the device has enough outputs, using the paramList position as seq. An OUTn
 * pair also renames the matching entry of Device.vOutput. The constructor fills paramList with
 * positions 1 to 21 for OUT1 to OUT21 and 22 to 42 for the timers.
 */
using QuadeVo.Library;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuadeVo.Library
{
    public class OutputContracts : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public OutputContracts(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            var kvpArr = kvp.Split('=');
            var paramName = kvpArr[0].Trim();
            var paramValue = kvpArr.Count() > 1 ? kvpArr[1].Trim() : "";
            if(paramName.EndsWith("_TD"))
            {
                // Takes the first underscore-separated segment and drops its first three
                // characters, so "OUT12_TD" gives "12" and the name "Dropout_Timers_Output_12". A
                // first segment shorter than three characters makes Substring throw.
                var outN = paramName.Split("_")[0].Substring(3);
                paramName = "Dropout_Timers_Output_" + outN;
                float dblDuration;
                // The parse only validates: a valid value keeps its typed text and gets " s", so
                // "0.50" becomes "0.50 s" without rounding.
                if (!float.TryParse(paramValue, out dblDuration))
                {
                    paramValue = "Invalid";
                    this.Invalid = true;
                }
                else
                {
                    paramValue += " s";
                }
                kvp = paramName + "=" + paramValue;
            }
            if(!this.paramNoDisplayList.ContainsKey(paramName))
            {
                seq = this.paramList.ContainsKey(paramName) ? this.paramList[paramName] : 1;
                if (paramName.StartsWith("Dropout_Timers"))
                {
                    // Timer positions start at 22, so with 8 outputs the limit is 29: timers 1 to
                    // 8 (positions 22 to 29) pass, and timer 9 (position 30) is dropped.
                    if (Device.vOutput.Count + 21 >= seq)
                    {
                        base.ParseKVP(kvp, seq);
                    }
                }
                else if (paramName.StartsWith("OUT"))
                {
                    // OUT positions equal output numbers, so with 8 outputs OUT9 and above are
                    // dropped. Since positions are 1-based, vOutput[seq - 1] is the matching
                    // output, and it takes the raw value text as its name.
                    if (Device.vOutput.Count >= seq)
                    {
                        base.ParseKVP(kvp, seq);
                        Device.vOutput[seq - 1].SetName(paramValue);
                    }
                }
                else
                {
                    // Any other name is forwarded with its paramList position, or 1 if it is not
                    // listed.
                    base.ParseKVP(kvp, seq);
                }
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Timer names start at position 22, right after OUT21, and the gate in ParseKVP relies on
        /// that offset of 21.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            this.paramList.Add("OUT1", i += 1);
            this.paramList.Add("OUT2", i += 1);
            this.paramList.Add("OUT3", i += 1);
            this.paramList.Add("OUT4", i += 1);
            this.paramList.Add("OUT5", i += 1);
            this.paramList.Add("OUT6", i += 1);
            this.paramList.Add("OUT7", i += 1);
            this.paramList.Add("OUT8", i += 1);
            this.paramList.Add("OUT9", i += 1);
            this.paramList.Add("OUT10", i += 1);
            this.paramList.Add("OUT11", i += 1);
            this.paramList.Add("OUT12", i += 1);
            this.paramList.Add("OUT13", i += 1);
            this.paramList.Add("OUT14", i += 1);
            this.paramList.Add("OUT15", i += 1);
            this.paramList.Add("OUT16", i += 1);
            this.paramList.Add("OUT17", i += 1);
            this.paramList.Add("OUT18", i += 1);
            this.paramList.Add("OUT19", i += 1);
            this.paramList.Add("OUT20", i += 1);
            this.paramList.Add("OUT21", i += 1);
            this.paramList.Add("Dropout_Timers_Output_1", i += 1);
            this.paramList.Add("Dropout_Timers_Output_2", i += 1);
            this.paramList.Add("Dropout_Timers_Output_3", i += 1);
            this.paramList.Add("Dropout_Timers_Output_4", i += 1);
            this.paramList.Add("Dropout_Timers_Output_5", i += 1);
            this.paramList.Add("Dropout_Timers_Output_6", i += 1);
            this.paramList.Add("Dropout_Timers_Output_7", i += 1);
            this.paramList.Add("Dropout_Timers_Output_8", i += 1);
            this.paramList.Add("Dropout_Timers_Output_9", i += 1);
            this.paramList.Add("Dropout_Timers_Output_10", i += 1);
            this.paramList.Add("Dropout_Timers_Output_11", i += 1);
            this.paramList.Add("Dropout_Timers_Output_12", i += 1);
            this.paramList.Add("Dropout_Timers_Output_13", i += 1);
            this.paramList.Add("Dropout_Timers_Output_14", i += 1);
            this.paramList.Add("Dropout_Timers_Output_15", i += 1);
            this.paramList.Add("Dropout_Timers_Output_16", i += 1);
            this.paramList.Add("Dropout_Timers_Output_17", i += 1);
            this.paramList.Add("Dropout_Timers_Output_18", i += 1);
            this.paramList.Add("Dropout_Timers_Output_19", i += 1);
            this.paramList.Add("Dropout_Timers_Output_20", i += 1);
            this.paramList.Add("Dropout_Timers_Output_21", i += 1);
        }

        public void ParamNoDisplayList()
        {

        }
    }
}
