/*
 * Normalizes analog input settings read as "name=value" lines. The constructor fills fixed
 * positions, alias renames and a display order, and the display order depends on Device.FileType
 * at construction time. ParseKVP then rewrites an alias to its canonical name, hands the line to
 * the base parser with the fixed position as seq, and relabels the matching entry of
 * Device.vAnalogInputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class AnalogInputs : SettingObject
    {
        /// <summary>
        /// Canonical name to a fixed 1-based position from 1 to 22, the same for every file type;
        /// ParseKVP passes it on as seq.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Canonical name to a 1-based index into Device.vAnalogInputs; which names it holds
        /// depends on the file type.
        /// </summary>
        public Dictionary<string, int> sequenceList = new Dictionary<string, int>();
        /// <summary>
        /// ParseKVP ignores names listed here; the constructor leaves it empty.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Alias to canonical name, applied first so the other tables need only canonical keys.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public AnalogInputs(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            AlterParamList();
            CheckAnalogSquenceList();
        }

        /// <summary>
        /// Only the text between the first and second '=' is the value, and a line without '=' gets
        /// an empty value; the seq argument is always replaced. Example: "LVA = 5" becomes "V1A=5"
        /// with seq 1 and displaySeq 1, so input 0 is renamed with "5".
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] tmpToks = kvp.Split('=');

            string paramName = tmpToks[0].Trim();
            string paramValue = tmpToks.Count() > 1 ? tmpToks[1].Trim() : "";
            if (alterParamList.ContainsKey(paramName))
            {
                paramName = alterParamList[paramName];
                kvp = paramName + "=" + paramValue;
            }
            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                // Names absent from sequenceList, such as IA3 on a non-4000 file, get position 1
                // for the slot check but never rename an input.
                int displaySeq = sequenceList.ContainsKey(paramName) ? sequenceList[paramName] : 1;
                // Drops the whole line, base parse included, unless the list holds at least
                // displaySeq entries, which keeps index displaySeq - 1 in range.
                if (Device.vAnalogInputs.Count >= displaySeq)
                {
                    base.ParseKVP(kvp, seq);
                    // I01 and I02 are parsed but never rename an input.
                    if (!paramName.StartsWith("I0") && sequenceList.ContainsKey(paramName))
                    {
                        Device.vAnalogInputs[displaySeq - 1].SetName(paramValue);
                    }
                }
            }

        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this runs once per object; for example I01
        /// gets 15 and IC4 gets 22.
        /// </summary>
        public void AddParamList()
        {
            int seq = 0;
            paramList.Add("V1A", ++seq);
            paramList.Add("V1B", ++seq);
            paramList.Add("V1C", ++seq);
            paramList.Add("V2A", ++seq);
            paramList.Add("V2B", ++seq);
            paramList.Add("V2C", ++seq);
            paramList.Add("I1A", ++seq);
            paramList.Add("I1B", ++seq);
            paramList.Add("I1C", ++seq);
            paramList.Add("I1G", ++seq);
            paramList.Add("I2A", ++seq);
            paramList.Add("I2B", ++seq);
            paramList.Add("I2C", ++seq);
            paramList.Add("I2G", ++seq);
            paramList.Add("I01", ++seq);
            paramList.Add("I02", ++seq);
            paramList.Add("IA3", ++seq);
            paramList.Add("IB3", ++seq);
            paramList.Add("IC3", ++seq);
            paramList.Add("IA4", ++seq);
            paramList.Add("IB4", ++seq);
            paramList.Add("IC4", ++seq);
        }

        /// <summary>
        /// Counts only names the file type includes, so positions shift: for "4500" I2A is 11 and
        /// I02 16, for "4000" I2A is 10 and IC4 18, and any other type stops at I2C with 12.
        /// </summary>
        public void CheckAnalogSquenceList()
        {
            int count = 0;

            sequenceList.Add("V1A", ++count);
            sequenceList.Add("V1B", ++count);
            sequenceList.Add("V1C", ++count);
            sequenceList.Add("V2A", ++count);
            sequenceList.Add("V2B", ++count);
            sequenceList.Add("V2C", ++count);
            sequenceList.Add("I1A", ++count);
            sequenceList.Add("I1B", ++count);
            sequenceList.Add("I1C", ++count);

            if (Device.FileType == "4500")
            {
                sequenceList.Add("I1G", ++count);
            }

            sequenceList.Add("I2A", ++count);
            sequenceList.Add("I2B", ++count);
            sequenceList.Add("I2C", ++count);
            if (Device.FileType == "4500")
            {
                sequenceList.Add("I2G", ++count);
                sequenceList.Add("I01", ++count);
                sequenceList.Add("I02", ++count);
            }
            if (Device.FileType == "4000")
            {
                sequenceList.Add("IA3", ++count);
                sequenceList.Add("IB3", ++count);
                sequenceList.Add("IC3", ++count);
                sequenceList.Add("IA4", ++count);
                sequenceList.Add("IB4", ++count);
                sequenceList.Add("IC4", ++count);
            }
        }
        public void ParamNoDisplayList()
        {
        }

        public void AlterParamList()
        {
            alterParamList.Add("LVA", "V1A");
            alterParamList.Add("LVB", "V1B");
            alterParamList.Add("LVC", "V1C");
            alterParamList.Add("LIA", "I1A");
            alterParamList.Add("LIB", "I1B");
            alterParamList.Add("LIC", "I1C");
            alterParamList.Add("IA2", "I2A");
            alterParamList.Add("IB2", "I2B");
            alterParamList.Add("IC2", "I2C");
            alterParamList.Add("BVA", "V2A");
            alterParamList.Add("BVB", "V2B");
            alterParamList.Add("BVC", "V2C");
        }
    }
}
