/*
 * Formats raw key=value setting lines for the D60 group into display text and passes each one to
 * SettingObject with a position taken from paramList. ParseKVP adds the given name to the key,
 * chooses a formatter by the key's ending, and rebuilds the line from the formatted values. Unlike
 * D59N it has no rename table, so an unqualified D60_ENABLED keeps its own position. Unparseable
 * values become "Invalid" and set the inherited Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class D60 : SettingObject
    {
        /// <summary>
        /// Positions 1 to 13 follow insertion order, with D60_ENABLED at 2 between the MAIN switch
        /// and the MAIN settings. A key not listed here goes to the base with position 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys to hide from the base; it stays empty because ParamNoDisplayList adds none.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = string.Empty;
        /// <summary>
        /// Both tables are built before ActualName is set. Calling AddParamList again would throw
        /// on the duplicate keys.
        /// </summary>
        public D60(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            ActualName = actualName;
        }
        /// <summary>
        /// Insertion order defines the positions: MAIN items take 1 and 3 to 7, the unqualified
        /// switch takes 2, and AUX items take 8 to 13.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("D60_MAIN_ENABLED", ++i);
            paramList.Add("D60_ENABLED", ++i);
            paramList.Add("D60_MAIN_I1_BLOCK", ++i);
            paramList.Add("D60_MAIN_3IO_BLOCK", ++i);
            paramList.Add("D60_MAIN_NEG_SEQ_MONITOR", ++i);
            paramList.Add("D60_MAIN_V_NPS", ++i);
            paramList.Add("D60_MAIN_I_NPS", ++i);
            paramList.Add("D60_AUX_ENABLED", ++i);
            paramList.Add("D60_AUX_I1_BLOCK", ++i);
            paramList.Add("D60_AUX_3IO_BLOCK", ++i);
            paramList.Add("D60_AUX_NEG_SEQ_MONITOR", ++i);
            paramList.Add("D60_AUX_V_NPS", ++i);
            paramList.Add("D60_AUX_I_NPS", ++i);
        }

        public void ParamNoDisplayList()
        {
        }
        /// <summary>
        /// The incoming seq is always overwritten before the base call. A key that matches no
        /// suffix branch reaches the base with the original line text and an unprefixed key. A
        /// matched key is rebuilt with the prefix and only the text between the first and second
        /// '='.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            var KVP = kvp.Split('=');
            var key = KVP[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                key = name + "_" + key;
            }
            var value = KVP.Count() > 1 ? KVP[1].Trim() : "";
            // Branches are tried in order and the first matching suffix wins. The suffixes here do
            // not overlap; for example, V_NPS keys do not end in I_NPS.
            if (key.EndsWith("ENABLED"))
            {
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    int v = 0;
                    if (!int.TryParse(list[i], out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Matching is on the text, so any integer other than exactly "0" or "1"
                        // becomes an empty string rather than Invalid. In that case the Invalid
                        // flag stays unset.
                        switch (list[i])
                        {
                            case "0":
                                list[i] = "Disabled";
                                break;
                            case "1":
                                list[i] = "Enabled";
                                break;
                            default:
                                list[i] = "";
                                break;
                        }
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("I1_BLOCK"))
            {
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    float v = 0;
                    if (!float.TryParse(list[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // One decimal plus an ampere unit. For example, "0.25" rounds half to even
                        // to 0.2 and shows as "0.2 A".
                        v = (float)Math.Round(v, 1);
                        list[i] = v.ToString("0.0") + " A";
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("3IO_BLOCK"))
            {
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    float v = 0;
                    if (!float.TryParse(list[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Same one-decimal ampere formatting as the I1_BLOCK branch.
                        v = (float)Math.Round(v, 1);
                        list[i] = v.ToString("0.0") + " A";
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("NEG_SEQ_MONITOR"))
            {
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    int v = 0;
                    if (!int.TryParse(list[i], out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Unlike the ENABLED branch, any integer other than "0" shows as Enabled
                        // here, including "01".
                        switch (list[i])
                        {
                            case "0":
                                list[i] = "Disabled";
                                break;
                            case "1":
                                list[i] = "Enabled";
                                break;
                            default:
                                list[i] = "Enabled";
                                break;
                        }
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("V_NPS"))
            {
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    float v = 0;
                    if (!float.TryParse(list[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Volts to one decimal, so "3" becomes "3.0 V".
                        v = (float)Math.Round(v, 1);
                        list[i] = v.ToString("0.0") + " V";
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("I_NPS"))
            {
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    float v = 0;
                    if (!float.TryParse(list[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // These currents keep two decimals, one more than the BLOCK settings, so
                        // "0.5" shows as "0.50 A".
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00") + " A";
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The position comes from paramList, so D60_AUX_I_NPS gives 13 and an unknown key
                // gets 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
