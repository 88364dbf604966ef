/*
 * Turns raw key=value setting lines for the D59N group into display text and passes them to
 * SettingObject in a fixed display order. ParseKVP first adds the group name to each key. It then
 * uses alterParamList to rename keys that lack a MAIN/AUX segment to their MAIN form. Next it
 * picks a formatter by the key's ending and rebuilds the line from the formatted values. The
 * constructor fills the three lookup tables once, and ParseKVP only reads them. Any value that
 * fails to parse becomes "Invalid" and sets the inherited Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class D59N : SettingObject
    {
        /// <summary>
        /// Maps each prefixed key to its 1-based display position. A key not found here goes to the
        /// base with position 1, the same as D59N_MAIN_ENABLED.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are parsed but never passed to the base. ParamNoDisplayList adds none,
        /// so every key currently reaches the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Renames a prefixed key before formatting, so the new name decides both the formatter
        /// branch and the sequence number.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = string.Empty;
        /// <summary>
        /// The tables are filled before ActualName is set. Calling AddParamList or AlterParamList
        /// again on the same object would throw, because Dictionary.Add rejects a key that is
        /// already present.
        /// </summary>
        public D59N(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// The seq argument is never used as given, because it is always replaced by the paramList
        /// lookup before the base call. Only the text between the first and second '=' is kept as
        /// the value, and anything after a second '=' is dropped whenever the line is rebuilt
        /// below.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            var KVP = kvp.Split('=');
            var key = KVP[0].Trim();
            // An empty key (nothing before '=') is left without a prefix, matches none of the
            // suffix branches, and reaches the base with position 1.
            if (!string.IsNullOrEmpty(key))
            {
                key = Name + "_" + key;
            }
            // A line without '=' gets an empty value.
            var value = KVP.Count() > 1 ? KVP[1].Trim() : "";
            // Example with Name "D59N": "TMS = 0.1" gives key "D59N_TMS", which is renamed to
            // "D59N_MAIN_TMS", formatted as "0.10", and sent with position 4.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                // kvp is rebuilt here so that a renamed key which matches no suffix branch still
                // reaches the base under its new name. Without a rename or a branch match, kvp
                // keeps its original text with the key unprefixed.
                kvp = key + "=" + value;
            }
            // The suffix tests run in this order and the first match wins. The single-letter A, B
            // and P tests catch any key ending in that letter, so a new key ending in A, B or P
            // lands there unless a longer suffix above matches first.
            if (key.EndsWith("ENABLED"))
            {
                // Each element of a multi-value setting is formatted on its own, and one invalid
                // element does not stop the rest.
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
                        // The switch compares the original text, not the parsed number. So "01" or
                        // "+1" parse but fall to the default and show as Disabled, as does any
                        // integer other than 1.
                        switch (list[i])
                        {
                            case "0":
                                list[i] = "Disabled";
                                break;
                            case "1":
                                list[i] = "Enabled";
                                break;
                            default:
                                list[i] = "Disabled";
                                break;
                        }
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("PKUP_LVL"))
            {
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    float v = 0;
                    // The file's decimal separator is always a dot, whatever the machine's culture.
                    if (!float.TryParse(list[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Math.Round rounds half to even by default. ToString uses the current
                        // culture, so the output decimal mark follows the machine even though
                        // parsing does not. For example, "57.7" becomes "57.70 V".
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00") + " V";
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("CURVE"))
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
                        // Codes 0 to 5 name the IEC and IEEE inverse curves and 6 means user
                        // defined. Any other integer, or a code written as "03", shows as IEC
                        // Standard Inverse.
                        switch (list[i])
                        {
                            case "0":
                                list[i] = "IEC Standard Inverse";
                                break;
                            case "1":
                                list[i] = "IEC Very Inverse";
                                break;
                            case "2":
                                list[i] = "IEC Extremely Inverse";
                                break;
                            case "3":
                                list[i] = "IEEE Moderately Inverse";
                                break;
                            case "4":
                                list[i] = "IEEE Very Inverse";
                                break;
                            case "5":
                                list[i] = "IEEE Extremely Inverse";
                                break;
                            case "6":
                                list[i] = "User defined";
                                break;
                            default:
                                list[i] = "IEC Standard Inverse";
                                break;
                        }
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("TMS"))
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
                        // Two decimals with no unit. For example, "0.125" is exactly
                        // representable, so half-to-even rounding gives "0.12", not "0.13".
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("A"))
            {
                // Four decimals, so "0.14" becomes "0.1400".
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
                        v = (float)Math.Round(v, 4);
                        list[i] = v.ToString("0.0000");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("B"))
            {
                // Same four-decimal formatting as the A branch, so "2" becomes "2.0000".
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
                        v = (float)Math.Round(v, 4);
                        list[i] = v.ToString("0.0000");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("P"))
            {
                // Two decimals with no unit, so "2" becomes "2.00".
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
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("TR"))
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
                    else if (Device.FileType == "4500")
                    {
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00") + " s";
                    }
                    else if (Device.FileType == "4000")
                    {
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            // Keys in paramNoDisplayList stop here and never reach the base.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The position comes from paramList, so D59N_AUX_TR gives 16 and an unknown key
                // gets 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
        /// <summary>
        /// Positions follow insertion order, 1 to 8 for MAIN and 9 to 16 for AUX, so reordering
        /// these lines changes the display order.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("D59N_MAIN_ENABLED", ++i);
            paramList.Add("D59N_MAIN_PKUP_LVL", ++i);
            paramList.Add("D59N_MAIN_CURVE", ++i);
            paramList.Add("D59N_MAIN_TMS", ++i);
            paramList.Add("D59N_MAIN_A", ++i);
            paramList.Add("D59N_MAIN_B", ++i);
            paramList.Add("D59N_MAIN_P", ++i);
            paramList.Add("D59N_MAIN_TR", ++i);
            paramList.Add("D59N_AUX_ENABLED", ++i);
            paramList.Add("D59N_AUX_PKUP_LVL", ++i);
            paramList.Add("D59N_AUX_CURVE", ++i);
            paramList.Add("D59N_AUX_TMS", ++i);
            paramList.Add("D59N_AUX_A", ++i);
            paramList.Add("D59N_AUX_B", ++i);
            paramList.Add("D59N_AUX_P", ++i);
            paramList.Add("D59N_AUX_TR", ++i);
        }
        public void ParamNoDisplayList()
        {
        }
        /// <summary>
        /// Every target is a MAIN key, so an unqualified key is always treated as MAIN and never
        /// maps to AUX.
        /// </summary>
        public void AlterParamList()
        {
            alterParamList.Add("D59N_ENABLED", "D59N_MAIN_ENABLED");
            alterParamList.Add("D59N_PKUP_LVL", "D59N_MAIN_PKUP_LVL");
            alterParamList.Add("D59N_CURVE", "D59N_MAIN_CURVE");
            alterParamList.Add("D59N_TMS", "D59N_MAIN_TMS");
            alterParamList.Add("D59N_A", "D59N_MAIN_A");
            alterParamList.Add("D59N_B", "D59N_MAIN_B");
            alterParamList.Add("D59N_P", "D59N_MAIN_P");
            alterParamList.Add("D59N_TR", "D59N_MAIN_TR");
        }
    }
}
