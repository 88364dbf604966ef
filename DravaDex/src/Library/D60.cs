/*
 * Formats one element's settings for display. ParseKVP puts the element name in front of the key
 * and chooses a converter by the key's ending. It rewrites each value item as a state or as a
 * number with its unit, then passes the pair to base.ParseKVP at the position AddParamList
 * assigned. Unlike the classes with alterParamList, keys are never renamed. Items that fail to
 * parse become "Invalid" and set the inherited Invalid flag.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D60 : SettingObject
    {
        //design file param values
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Nothing in this class adds to this table, so its check in ParseKVP lets every key
        /// through.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = string.Empty;


        /// <summary>
        /// Constructor for class
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        public D60(string name, string actualName, int id = 1) : base(name, id)
        {
            // The positions must exist before ParseKVP runs. AddParamList uses Dictionary.Add, so
            // calling it again on the same object throws.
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
            // Positions start at 1 and follow Add order: 60_ENAB is 1 and 60_I_NPS is 6.
            paramList.Add("60_ENAB", ++seq);
            paramList.Add("60_I1_BLOCK", ++seq);
            paramList.Add("60_3I0_BLOCK", ++seq);
            paramList.Add("60_NEG_SEQ_MONITOR", ++seq);
            paramList.Add("60_V_NPS", ++seq);
            paramList.Add("60_I_NPS", ++seq);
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
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the text between the first and second '=' is kept as the value. A pair with no
            // '=' gets an empty value.
            string[] parts = kvp.Split('=');
            string key = parts[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // For example, name "60" with key "ENAB" gives "60_ENAB", the form paramList
                // holds. An empty key stays empty and matches no branch.
                key = name + "_" + key;
            }
            string value = parts.Count() > 1 ? parts[1].Trim() : "";
            
            //D60 has either HV or LV
            //0 - Disabled;1 - Enabled
            if (key.EndsWith("ENAB"))
            {
                // Values are mapped by their text. "0" is Disabled and "1" is Enabled. Any other
                // integer text, such as "2" or "01", shows as Disabled. Non-integers become
                // Invalid.
                List<String> valueList = value.SplitParamValue();
                for(int i = 0; i < valueList.Count; i++)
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
            //float, 0.05-50, unit is A
            else if (key.EndsWith("I1_BLOCK"))
            {
                // Ends-with matching sends any key ending in I1_BLOCK here. "3I0_BLOCK" does not
                // end with "I1_BLOCK", so the two block currents never share a branch.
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
                        // Rounded to two decimals with banker's rounding, which keeps the 0.05
                        // minimum of the stated 0.05-50 range. Example: 0.05 shows as "0.05 A" and
                        // 0.15 as "0.15 A".
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " A";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //float, 0.05-50
            else if (key.EndsWith("3I0_BLOCK"))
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
                        // Same two-decimal amp format as I1_BLOCK: "1.5" shows as "1.50 A".
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " A";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //0 - Disabled;1 - Enabled
            else if (key.EndsWith("NEG_SEQ_MONITOR"))
            {
                // Unlike the ENAB branch, the default here is Enabled, so an integer such as "2"
                // shows as Enabled. Only an exact "0" gives Disabled.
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
                                valueList[i] = "Enabled";
                                break;
                        }
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //valtage
            else if (key.EndsWith("V_NPS"))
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
                        // Voltages keep one decimal: "3.26" rounds to 3.3 and shows as "3.3 V".
                        test = (float)Math.Round(test, 1);
                        valueList[i] = test.ToString("0.0") + " V";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //current
            else if (key.EndsWith("I_NPS"))
            {
                // V_NPS is tested before I_NPS, but neither suffix ends the other, so their order
                // does not change which branch runs.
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
                        // Kept to 2 decimals, like the block currents above.
                        // Example: 0.125 becomes "0.12 A" because midpoints round to the even
                        // digit.
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " A";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }

            // When no branch matched, kvp is still the original text with the unprefixed key. Only
            // the lookups below use the prefixed key.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The seq argument is overwritten. A key in paramList gets its listed position;
                // any other key gets 1.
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
