/*
 * Turns raw key=value setting lines for a combined neutral overcurrent and directional element
 * into display text, then hands each result to the SettingObject base with a display order number.
 * The constructor fills paramList with twenty-one full parameter names, numbered 1 to 21 in
 * insertion order. ParseKVP prefixes the incoming key with the element name, picks a formatting
 * branch by the key's suffix, and rewrites each entry of the list returned by SplitParamValue.
 * Integer codes become labels, with the direction labels depending on Device.FileVersion; numbers
 * are rounded and given units; unparsable entries become "Invalid" and raise the Invalid flag. The
 * rewritten line goes to base.ParseKVP unless its name is listed in paramNoDisplayList.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D50N51N67 : SettingObject
    {
        /// <summary>
        /// Maps each full parameter name (element prefix plus suffix) to its 1-based display
        /// position. ParseKVP looks the rewritten name up here, so a key missing from this table is
        /// shown with position 1. Dictionary.Add throws on a duplicate key, so each name can appear
        /// only once.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Names listed here are parsed but not forwarded to base.ParseKVP, so they are left out of
        /// the stored settings; nothing in this class adds entries to it.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        string ActualName = string.Empty;
        /// <summary>
        /// The name and id go to the base, and the order table is filled at once, so it is ready
        /// before the first ParseKVP call.
        /// </summary>
        public D50N51N67(string name, string actualName, int id = 1) : base(name, id) 
        {
            ActualName = actualName;
            AddParamList(); 
        }

        void AddParamList()
        {
            // seq is pre-incremented, so the first name gets 1 and the last of the twenty-one gets
            // 21; inserting a line renumbers every name after it.
            int seq = 0;

            paramList.Add("D50N_51N_67_D50_ENAB", ++seq);
            paramList.Add("D50N_51N_67_D50_DIR", ++seq);
            paramList.Add("D50N_51N_67_D50_PKUP_LVL", ++seq);
            paramList.Add("D50N_51N_67_D50_PKUP_DLY", ++seq);
            paramList.Add("D50N_51N_67_D51_ENAB", ++seq);
            paramList.Add("D50N_51N_67_D51_DIR", ++seq);
            paramList.Add("D50N_51N_67_D51_PKUP_LVL", ++seq);
            paramList.Add("D50N_51N_67_CURVE", ++seq);
            paramList.Add("D50N_51N_67_TMS", ++seq);
            paramList.Add("D50N_51N_67_A", ++seq);
            paramList.Add("D50N_51N_67_B", ++seq);
            paramList.Add("D50N_51N_67_P", ++seq);
            paramList.Add("D50N_51N_67_TR", ++seq);
            paramList.Add("D50N_51N_67_ANGLE_ENAB", ++seq);
            paramList.Add("D50N_51N_67_ALPHA", ++seq);
            paramList.Add("D50N_51N_67_BETA", ++seq);
            paramList.Add("D50N_51N_67_DIR_OVER", ++seq);

            // The four multiplier entries continue the same sequence, taking positions 18 to 21.
            paramList.Add("D50N_51N_67_D50_PKUP_LVL_MLP", ++seq);
            paramList.Add("D50N_51N_67_D50_PKUP_TIME_MLP", ++seq);
            paramList.Add("D50N_51N_67_D51_PKUP_LVL_MLP", ++seq);
            paramList.Add("D50N_51N_67_D51_PKUP_TIME_MLP", ++seq);
        }

        void ParamNoDisplayList()
        {

        }

        /// <summary>
        /// Rewrites one raw setting line. Example: with name "D50N_51N_67" and kvp
        /// "D50_PKUP_LVL=1.236", param becomes "D50N_51N_67_D50_PKUP_LVL" and value becomes
        /// "1.236". The output is "D50N_51N_67_D50_PKUP_LVL=1.24 A" with order 3. The seq argument
        /// is replaced by the table lookup before it reaches the base.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the text before the first '=' is the key, and only the text between the first
            // and second '=' is the value; for "A=1=2" the value is "1".
            string[] parts = kvp.Split(new char[] { '=' });

            string param = parts[0].Trim();
            // An empty key gets no element prefix; it then matches no suffix branch and is
            // forwarded unchanged with order 1.
            if (!string.IsNullOrEmpty(param))
            {
                param = name + "_" + param;
            }

            // A line with no '=' gets an empty value, which each branch passes to SplitParamValue
            // as it is.
            string value = parts.Count() > 1 ? parts[1].Trim() : "";

            // The four on/off parameters share one mapping: "0" gives Disabled, "1" gives Enabled,
            // and any other integer also gives Disabled.
            if (param.EndsWith("D50_ENAB") || param.EndsWith("D51_ENAB") || param.EndsWith("ANGLE_ENAB") || param.EndsWith("DIR_OVER"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    int v = 0;
                    // Each list entry is handled on its own. A non-integer entry becomes "Invalid"
                    // and sets the inherited Invalid flag, which this method never clears, while
                    // the other entries are still converted.
                    if (!Int32.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares the original text, not the parsed v, so "01" parses
                        // as an integer but falls to the default case and shows as Disabled.
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Disabled"; break;
                            case "1":
                                valueList[i] = "Enabled"; break;
                            default:
                                valueList[i] = "Disabled"; break;
                        }
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("D50_DIR"))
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
                        // Device.FileVersion selects the code table. For file versions 401, 402
                        // and 403, code 1 means forward; for any other version, code 1 means
                        // directional and forward is code 3. Codes outside the active table are
                        // left as the raw number.
                        if(Device.FileVersion != "403" && Device.FileVersion != "402" && Device.FileVersion != "401")
                        {
                            switch (valueList[i])
                            {
                                case "0":
                                    valueList[i] = "non-directional"; break;
                                case "1":
                                    valueList[i] = "directional"; break;
                                case "2":
                                    valueList[i] = "combined"; break;
                                case "3":
                                    valueList[i] = "forward"; break;
                                case "4":
                                    valueList[i] = "reverse"; break;
                                default:
                                    break;
                            }
                        }
                        
                        // This test is the exact complement of the one above, so exactly one table
                        // is applied to each entry.
                        if(Device.FileVersion == "403" || Device.FileVersion == "402" || Device.FileVersion == "401")
                        {
                            switch (valueList[i])
                            {
                                case "0":
                                    valueList[i] = "non-directional"; break;
                                case "1":
                                    valueList[i] = "forward"; break;
                                case "2":
                                    valueList[i] = "reverse"; break;
                                case "3":
                                    valueList[i] = "forward & in scheme"; break;
                                default:
                                    break;
                            }
                        }
                        
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("D50_PKUP_LVL"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    float v = 0;
                    // Single.TryParse and ToString both use the current culture, so the decimal
                    // separator in input and output follows the machine's settings.
                    if (!Single.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The value is rounded to two decimals and always printed with two, so 5
                        // becomes "5.00 A".
                        v = (float)Math.Round(v, 2);
                        valueList[i] = v.ToString("0.00") + " A";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("D50_PKUP_DLY"))
            {
                // Pickup delay follows the same two-decimal rule as the pickup level but uses a
                // seconds suffix, so 0.3 becomes "0.30 s".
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
            else if (param.EndsWith("D51_DIR"))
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
                        // Outside file versions 401 to 403, the D51 table has seven codes (0 to 6)
                        // and adds the in-scheme variants; for 401 to 403 it is the same four-code
                        // table as D50.
                        if (Device.FileVersion != "403" && Device.FileVersion != "402" && Device.FileVersion != "401")
                        {
                            switch (valueList[i])
                            {
                                case "0":
                                    valueList[i] = "non-directional"; break;
                                case "1":
                                    valueList[i] = "directional"; break;
                                case "2":
                                    valueList[i] = "directional & in scheme"; break;
                                case "3":
                                    valueList[i] = "combined"; break;
                                case "4":
                                    valueList[i] = "forward"; break;
                                case "5":
                                    valueList[i] = "reverse"; break;
                                case "6":
                                    valueList[i] = "forward & in scheme"; break;
                                default:
                                    break;
                            }
                        }
                        
                        if(Device.FileVersion == "403" || Device.FileVersion == "402" || Device.FileVersion == "401")
                        {
                            switch (valueList[i])
                            {
                                case "0":
                                    valueList[i] = "non-directional"; break;
                                case "1":
                                    valueList[i] = "forward"; break;
                                case "2":
                                    valueList[i] = "reverse"; break;
                                case "3":
                                    valueList[i] = "forward & in scheme"; break;
                                default:
                                    break;
                            }
                        }
                        
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("D51_PKUP_LVL"))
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
                        valueList[i] = v.ToString("0.00") + " A";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("CURVE"))
            {
                // Curve codes 0 to 6 name an IEC, IEEE or user-defined curve; any other integer
                // falls back to IEC Standard Inverse, the same label as code 0.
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
                                valueList[i] = "IEC Standard Inverse";
                                break;
                            case "1":
                                valueList[i] = "IEC Very Inverse";
                                break;
                            case "2":
                                valueList[i] = "IEC Extremely Inverse";
                                break;
                            case "3":
                                valueList[i] = "IEEE Moderately Inverse";
                                break;
                            case "4":
                                valueList[i] = "IEEE Very Inverse";
                                break;
                            case "5":
                                valueList[i] = "IEEE Extremely Inverse";
                                break;
                            case "6":
                                valueList[i] = "User Defined";
                                break;
                            default:
                                valueList[i] = "IEC Standard Inverse";
                                break;
                        }
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("TMS"))
            {
                // The time multiplier is printed with two decimals and no unit.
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
                        valueList[i] = v.ToString("0.00");
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("_A"))
            {
                // The curve constants A and B keep four decimals, so 0.14 becomes "0.1400", while
                // P below keeps two.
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
                        v = (float)Math.Round(v, 4);
                        valueList[i] = v.ToString("0.0000");
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("_B"))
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
                        v = (float)Math.Round(v, 4);
                        valueList[i] = v.ToString("0.0000");
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("_P"))
            {
                // These suffix checks include the underscore so that names merely ending in A, B
                // or P do not land here; ALPHA, for example, ends in "A" but not in "_A".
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
                        valueList[i] = v.ToString("0.00");
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("TR"))
            {
                // TR is matched without an underscore; of the names in paramList, only
                // D50N_51N_67_TR ends this way. It gets two decimals and no unit.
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
                        valueList[i] = v.ToString("0.00");
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("ALPHA"))
            {
                // ALPHA and BETA are two-decimal numbers with no unit; the ANGLE_ENAB flag is
                // handled in the first branch instead.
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
                        valueList[i] = v.ToString("0.00");
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("D50_PKUP_LVL_MLP") || param.EndsWith("D50_PKUP_TIME_MLP") || param.EndsWith("D51_PKUP_LVL_MLP") || param.EndsWith("D51_PKUP_TIME_MLP"))
            {
                // The four multipliers print as, for example, "1.50 x setting". Their names end in
                // _MLP, so none of the earlier level or delay suffix tests match them.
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
                        valueList[i] = v.ToString("0.00") + " x setting";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("BETA"))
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
                        valueList[i] = v.ToString("0.00");
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }

            // A name absent from paramList, such as an unrecognised key, still reaches the base
            // with order 1; only names in paramNoDisplayList are dropped.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                // The base receives the rewritten line, including any "Invalid" markers.
                base.ParseKVP(kvp,seq);
            }
        }

        /// <summary>
        /// Adds nothing of its own, so the XML output is whatever the base writes.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);

        }
    }
}
