/*
 * Converts raw key=value setting lines for two voltage elements into display text: D59 covers two
 * stages with V1 and V2 sub-settings, and D59G covers two stages of a single set. Each constructor
 * fills paramList with the known full names and their display order. ParseKVP prefixes the key
 * with the element name and renames it through alterParamList if listed there. It then formats
 * each SplitParamValue entry by suffix (on/off, AND/OR gate, volts or seconds) and passes the line
 * to base.ParseKVP unless paramNoDisplayList holds the name. Unparsable entries become "Invalid"
 * and set the Invalid flag.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D59 : SettingObject
    {
        /// <summary>
        /// Holds sixteen names in order 1 to 16: stage 1 V1 and V2, then stage 2 V1 and V2, with
        /// four settings each. Names not found here are shown with order 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a prefixed incoming name to the name it is stored under. The lookup happens before
        /// suffix matching, so the replacement name decides which branch runs.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();


        private string ActualName = string.Empty;
        /// <summary>
        /// The order table is filled before ActualName is set; nothing in this class fills
        /// alterParamList or paramNoDisplayList.
        /// </summary>
        public D59(string name, string actualName, int id = 1) : base(name, id) 
        {
            AddParamList();
            ActualName = actualName;
        }

        void AddParamList()
        {
            int seq = 0;

            paramList.Add("D59_1_V1_ENAB", ++seq);
            paramList.Add("D59_1_V1_GATESWITCH", ++seq);
            paramList.Add("D59_1_V1_PICKUP", ++seq);
            paramList.Add("D59_1_V1_TP", ++seq);
            paramList.Add("D59_1_V2_ENAB", ++seq);
            paramList.Add("D59_1_V2_GATESWITCH", ++seq);
            paramList.Add("D59_1_V2_PICKUP", ++seq);
            paramList.Add("D59_1_V2_TP", ++seq);

            paramList.Add("D59_2_V1_ENAB", ++seq);
            paramList.Add("D59_2_V1_GATESWITCH", ++seq);
            paramList.Add("D59_2_V1_PICKUP", ++seq);
            paramList.Add("D59_2_V1_TP", ++seq);
            paramList.Add("D59_2_V2_ENAB", ++seq);
            paramList.Add("D59_2_V2_GATESWITCH", ++seq);
            paramList.Add("D59_2_V2_PICKUP", ++seq);
            paramList.Add("D59_2_V2_TP", ++seq);
        }

        void AlterParamList()
        {
        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            string[] parts = kvp.Split(new char[] { '=' });

            string param = parts[0].Trim();
            if (!string.IsNullOrEmpty(param))
            {
                param = name + "_" + param;
            }

            string value = parts.Count() > 1 ? parts[1].Trim() : "";

            // After a rename, kvp carries the raw value; if no suffix branch matches, that raw
            // line is what the base receives.
            if (alterParamList.ContainsKey(param))
            {
                param = alterParamList[param];
                kvp = param + "=" + value;
            }

            // Unlike D59G and D50N51N67, any integer other than 0 shows as Enabled here. "2" gives
            // Enabled, and so does "01", because the switch compares text.
            if (param.EndsWith("ENAB"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    int v = 0;
                    if (!Int32.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Disabled"; break;
                            case "1":
                                valueList[i] = "Enabled"; break;
                            default:
                                valueList[i] = "Enabled"; break;
                        }
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("GATESWITCH"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    int v = 0;
                    if (!Int32.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Gate code 0 is OR and 1 is AND; any other integer is also shown as AND.
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "OR"; break;
                            case "1":
                                valueList[i] = "AND"; break;
                            default:
                                valueList[i] = "AND"; break;
                        }
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("PICKUP"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    float v = 0;
                    // The pickup is rounded to one decimal and given a volts suffix, so 57.74
                    // gives "57.7 V".
                    if (!float.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        v = (float)Math.Round(v, 1);
                        valueList[i] = v.ToString("0.0") + " V";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("TP"))
            {
                // TP values print with two decimals and a seconds suffix, so 0.5 gives "0.50 s".
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    float v = 0;
                    if (!float.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        v = (float)Math.Round(v, 2);
                        valueList[i] = v.ToString("0.00") + " s";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }

            // The incoming seq is replaced by the table position before the base call, as in D59G.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp,seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);

        }
    }

    /// <summary>
    /// A two-stage element with enable, pickup level and pickup delay per stage. Its constructor
    /// also runs the rename and hidden-name setup methods, which add no entries.
    /// </summary>
    public class D59G : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        public string ActualName = string.Empty;
        public D59G(string name, string actualName, int id = 1) : base(name, id) 
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Follows the same flow as D59.ParseKVP, but prefixes with the Name parameter and uses a
        /// different suffix set. Example: "1_PKUP_LVL=60" under name "D59G" becomes
        /// "D59G_1_PKUP_LVL=60.0 V" with order 2.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            string[] parts = kvp.Split(new char[] { '=' });

            string param = parts[0].Trim();
            if (!string.IsNullOrEmpty(param))
            {
                param = Name + "_" + param;
            }

            string value = parts.Count() > 1 ? parts[1].Trim() : "";

            if (alterParamList.ContainsKey(param))
            {
                param = alterParamList[param];
                kvp = param + "=" + value;
            }

            if (param.EndsWith("ENAB"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    int v = 0;
                    if (!Int32.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Disabled"; break;
                            case "1":
                                valueList[i] = "Enabled"; break;
                            default:
                                // Here an unknown integer shows as Disabled, the opposite of D59.
                                valueList[i] = "Disabled"; break;
                        }
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("PKUP_LVL"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    float v = 0;
                    if (!Single.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The level keeps one decimal with a volts suffix; the delay below keeps
                        // two decimals with seconds.
                        v = (float)Math.Round(v, 1);
                        valueList[i] = v.ToString("0.0") + " V";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("PKUP_DLY"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    float v = 0;
                    if (!Single.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        v = (float)Math.Round(v, 2);
                        valueList[i] = v.ToString("0.00") + " s";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }

            // Only names held in paramNoDisplayList are kept from the base; every other line is
            // forwarded, with order 1 if paramList lacks it.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp,seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);

        }

        /// <summary>
        /// Adds six names: order 1 to 3 for stage 1 and 4 to 6 for stage 2. The method is public,
        /// and a second call would throw, because Dictionary.Add rejects the duplicate keys.
        /// </summary>
        public void AddParamList()
        {
            int seq = 0;

            paramList.Add("D59G_1_ENAB", ++seq);
            paramList.Add("D59G_1_PKUP_LVL", ++seq);
            paramList.Add("D59G_1_PKUP_DLY", ++seq);
            
            paramList.Add("D59G_2_ENAB", ++seq);
            paramList.Add("D59G_2_PKUP_LVL", ++seq);
            paramList.Add("D59G_2_PKUP_DLY", ++seq);
        }

        public void ParamNoDisplayList()
        {

        }

        public void AlterParamList()
        {

        }
    }
}
