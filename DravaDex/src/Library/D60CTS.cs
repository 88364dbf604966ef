/*
 * Converts one element's settings, held as MAIN and AUX sets, into display text and passes each
 * pair to SettingObject. ParseKVP puts the element name in front of the key. By the key's ending,
 * it formats the value as an on/off state, a delay in seconds, a voltage or a current. It then
 * calls base.ParseKVP with the position from paramList. Items that do not parse become "Invalid"
 * and set the inherited Invalid flag.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D60CTS: SettingObject
    {
        //design file param values
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = string.Empty;

        /// <summary>
        /// Constructor for class
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        public D60CTS(string name, string actualName, int id = 1): base(name, id)
        {
            // The positions must be in place before ParseKVP reads them. Calling AddParamList
            // again would throw on the first duplicate key.
            AddParamList();
            ParamNoDisplayList();
            ActualName = actualName;
        }

        /// <summary>
        /// Customisation for Setting-Writer
        /// </summary>
        public void AddParamList()
        {
            int seq = 0;
            // MAIN keys take positions 1 to 4 and AUX keys 5 to 8, in Add order. Name "D60CTS_AUX"
            // with key "DELAY" gives "D60CTS_AUX_DELAY", position 8.
            paramList.Add("D60CTS_MAIN_ELEMENT", ++seq);
            paramList.Add("D60CTS_MAIN_INPS", ++seq);
            paramList.Add("D60CTS_MAIN_VNPS", ++seq);
            paramList.Add("D60CTS_MAIN_DELAY", ++seq);

            paramList.Add("D60CTS_AUX_ELEMENT", ++seq);
            paramList.Add("D60CTS_AUX_INPS", ++seq);
            paramList.Add("D60CTS_AUX_VNPS", ++seq);
            paramList.Add("D60CTS_AUX_DELAY", ++seq);
        }

        /// <summary>
        /// Customisation for Setting-Writer
        /// </summary>
        public void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Parses a key-value pair and formats it based on specific conditions.Parameters kvp (string): A string containing a key-value pair in the format "key=value".
        /// Name(string): A string to be used as a prefix for the key.seq (int, optional): An integer representing the sequence number.Default value is 1.
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="name"></param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp, string name,int seq = 1)
        {
            // Only the text between the first and second '=' is kept as the value. A pair with no
            // '=' gets an empty value.
            string[] parts = kvp.Split('=');
            string key = parts[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                key = name + "_" + key;
            }
            string value = parts.Count() > 1 ? parts[1].Trim() : "";
            //D60CTS may have either HV or LV
            ////0 - Disabled;1 - Enabled
            if (key.EndsWith("ELEMENT"))
            {
                // An exact "0" or "1" maps to Disabled or Enabled. Any other integer text, such as
                // "5" or "+1", shows as Disabled.
                List<String> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    int test = 0;
                    if (!int.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Disabled";
                                break;
                            case "1":
                                valueList[i] = "Enabled";
                                break;
                            default:
                                valueList[i] = "Disabled";
                                break;
                        }
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //float, 0.00-60.00, unit is s
            else if (key.EndsWith("DELAY"))
            {
                List<String> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Example: "2.5" shows as "2.50 s".
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " s";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //voltage, float, limit to 2 decimal places
            else if (key.EndsWith("VNPS"))
            {
                // VNPS is tested before INPS, but neither ends with the other, so either order
                // picks the same branch. Example: "0.333" shows as "0.33 V".
                List<String> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " V";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //current
            else if (key.EndsWith("INPS"))
            {
                List<String> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Example: "1" shows as "1.00 A".
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " A";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            // If no branch matched, the original kvp text with its unprefixed key goes to the base
            // unchanged.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The seq argument is replaced. A key in paramList gets its position; any other
                // key gets 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// FormatXml creates child nodes for XML Element passed
        /// </summary>
        /// <param name="e"></param>
        public override void FormatXml(XmlElement e)
        {
            // Adds nothing of its own; only delegates to the base implementation.
            base.FormatXml(e);
        }
    }
}
