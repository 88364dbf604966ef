/*
 * Turns raw key=value setting lines for one protection function into readable text and hands them
 * to the SettingObject base with a display position. The constructor builds the lookup tables
 * before any parsing. paramList gives each qualified key its position, alterParamList renames keys
 * that lack an HV or LV part to their HV form, and paramNoDisplayList holds keys to drop. ParseKVP
 * prefixes the key with the passed name and applies the rename. It then picks a formatter from the
 * key's ending, flags the object Invalid on any entry that fails to parse, and forwards the
 * rebuilt pair to the base parser.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D67N : SettingObject
    {
        /// <summary>
        /// Display position for each fully qualified key: HV parameters take 1 to 10 and LV
        /// parameters 11 to 20. Any key not listed is sent with position 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys named here are parsed but never passed to the base; the constructor leaves it
        /// empty, so as built every key is forwarded.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps keys that carry no HV or LV part onto the matching HV key, so a bare setting is
        /// shown as the HV one.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = string.Empty;
        /// <summary>
        /// The tables must be filled here before ParseKVP runs, because its rename and position
        /// lookups read them. Calling AddParamList or AlterParamList a second time would throw,
        /// since Dictionary.Add rejects a key already present.
        /// </summary>
        public D67N(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();

            ActualName = actualName;
        }

        /// <summary>
        /// The incoming seq is ignored and replaced by the paramList position. Example with Name
        /// "D67N": "HV_TMS=0.1" becomes key "D67N_HV_TMS" with value "0.10" and is forwarded as
        /// "D67N_HV_TMS=0.10" with position 4.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // Only the text before the first '=' and between the first and second '=' is used.
            // Anything after a second '=' is dropped, and a line with no '=' gets an empty value.
            string[] parts = kvp.Split('=');
            string key = parts[0].Trim();
            // An empty key stays empty rather than becoming the name plus an underscore.
            if (!String.IsNullOrEmpty(key))
            {
                key = Name + "_" + key;
            }

            string value = parts.Count() > 1 ? parts[1].Trim() : "";


            // Renaming also rebuilds kvp with the qualified key, so even if no formatter below
            // matches, the base receives the HV name.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + value;
            }

            // The order of suffix tests matters: ALPHA and BETA both end in "A", so they must be
            // tested before the plain A branch or their values would get four decimals and no
            // unit. A key matching none of these branches keeps kvp as it came in, which lacks the
            // name prefix unless the rename above rewrote it.
            if (key.EndsWith("ENABLED"))
            {
                // Each entry of the value is converted on its own; the SplitParamValue and
                // JoinParamValues extensions decide how entries are separated and rejoined.
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    int val = 0;
                    // A non-integer entry is replaced by the text Invalid and sets the object's
                    // Invalid flag, which this code never clears.
                    if (int.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch tests the original text, not the parsed number, so "1" gives
                        // Enabled while "01" or "2" fall to the default and show Disabled.
                        switch (vals[i])
                        {
                            case "0":
                                vals[i] = "Disabled";
                                break;
                            case "1":
                                vals[i] = "Enabled";
                                break;
                            default:
                                vals[i] = "Disabled";
                                break;
                        }
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            else if (key.EndsWith("PKUP_LVL"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    // float.TryParse and ToString both use the current culture here, so the
                    // decimal separator read and written follows the machine settings.
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Rounded to two places, then shown with an amp unit, e.g. "1.5" becomes
                        // "1.50 A".
                        val = (float)Math.Round(val, 2);
                        vals[i] = val.ToString("0.00") + " A";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("ALPHA"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // ALPHA and BETA values become angles with one decimal, e.g. "30" becomes
                        // "30.0 Deg".
                        val = (float)Math.Round(val, 1);
                        vals[i] = val.ToString("0.0") + " Deg";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            else if (key.EndsWith("BETA"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 1);
                        vals[i] = val.ToString("0.0") + " Deg";
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            else if (key.EndsWith("CURVE"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    int val = 0;
                    if (int.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Codes 0 to 6 name the curve. Any other integer, including negatives,
                        // falls back to IEC Standard Inverse, the same text as code 0, so such a
                        // value can't be told apart from 0 in the output.
                        switch (vals[i])
                        {
                            case "0":
                                vals[i] = "IEC Standard Inverse";
                                break;
                            case "1":
                                vals[i] = "IEC Very Inverse";
                                break;
                            case "2":
                                vals[i] = "IEC Extremely Inverse";
                                break;
                            case "3":
                                vals[i] = "IEEE Moderately Inverse";
                                break;
                            case "4":
                                vals[i] = "IEEE Very Inverse";
                                break;
                            case "5":
                                vals[i] = "IEEE Extremely Inverse";
                                break;
                            case "6":
                                vals[i] = "User defined";
                                break;
                            default:
                                vals[i] = "IEC Standard Inverse";
                                break;
                        }
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;
            }
            else if (key.EndsWith("TMS"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // TMS is shown with two decimals and no unit.
                        val = (float)Math.Round(val, 2);
                        vals[i] = val.ToString("0.00");
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("A"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The A and B coefficients keep four decimals, e.g. "0.14" becomes
                        // "0.1400".
                        val = (float)Math.Round(val, 4);
                        vals[i] = val.ToString("0.0000");
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("B"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 4);
                        vals[i] = val.ToString("0.0000");
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("P"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // P and TR, like TMS, keep two decimals without a unit.
                        val = (float)Math.Round(val, 2);
                        vals[i] = val.ToString("0.00");
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }
            else if (key.EndsWith("TR"))
            {
                List<string> vals = value.SplitParamValue();
                for (int i = 0; i < vals.Count; i++)
                {
                    float val = 0;
                    if (float.TryParse(vals[i], out val) == false)
                    {
                        vals[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 2);
                        vals[i] = val.ToString("0.00");
                    }
                }

                string pValue = vals.JoinParamValues();
                kvp = key + "=" + pValue;

            }

            // Keys in paramNoDisplayList stop here. Others get their position from paramList, e.g.
            // D67N_LV_TMS is 14, while any unlisted key is sent with 1, the same position as
            // D67N_HV_ENABLED.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        /// <summary>
        /// Adds nothing to the base XML formatting.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {            
            base.FormatXml(e);

        }

        /// <summary>
        /// The counter is pre-incremented, so positions start at 1: the HV block takes 1 to 10 and
        /// the LV block 11 to 20 in the same parameter order. Inserting a key shifts every later
        /// position.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("D67N_HV_ENABLED", ++i);
            paramList.Add("D67N_HV_PKUP_LVL", ++i);
            paramList.Add("D67N_HV_CURVE", ++i);
            paramList.Add("D67N_HV_TMS", ++i);
            paramList.Add("D67N_HV_A", ++i);
            paramList.Add("D67N_HV_B", ++i);
            paramList.Add("D67N_HV_P", ++i);
            paramList.Add("D67N_HV_TR", ++i);
            paramList.Add("D67N_HV_ALPHA", ++i);
            paramList.Add("D67N_HV_BETA", ++i);

            paramList.Add("D67N_LV_ENABLED", ++i);
            paramList.Add("D67N_LV_PKUP_LVL", ++i);
            paramList.Add("D67N_LV_CURVE", ++i);
            paramList.Add("D67N_LV_TMS", ++i);
            paramList.Add("D67N_LV_A", ++i);
            paramList.Add("D67N_LV_B", ++i);
            paramList.Add("D67N_LV_P", ++i);
            paramList.Add("D67N_LV_TR", ++i);
            paramList.Add("D67N_LV_ALPHA", ++i);
            paramList.Add("D67N_LV_BETA", ++i);

        }

        /// <summary>
        /// Adds no keys, so paramNoDisplayList starts empty.
        /// </summary>
        public void ParamNoDisplayList()
        {

        }

        /// <summary>
        /// Only HV targets are listed, so a bare key is always treated as HV. With Name "D67N",
        /// "PKUP_LVL=2" becomes "D67N_PKUP_LVL", then "D67N_HV_PKUP_LVL", and is shown as "2.00 A"
        /// at position 2.
        /// </summary>
        public void AlterParamList()
        {
            alterParamList.Add("D67N_ENABLED", "D67N_HV_ENABLED");
            alterParamList.Add("D67N_PKUP_LVL", "D67N_HV_PKUP_LVL");
            alterParamList.Add("D67N_CURVE", "D67N_HV_CURVE");
            alterParamList.Add("D67N_TMS", "D67N_HV_TMS");
            alterParamList.Add("D67N_A", "D67N_HV_A");
            alterParamList.Add("D67N_B", "D67N_HV_B");
            alterParamList.Add("D67N_P", "D67N_HV_P");
            alterParamList.Add("D67N_TR", "D67N_HV_TR");
            alterParamList.Add("D67N_ALPHA", "D67N_HV_ALPHA");
            alterParamList.Add("D67N_BETA", "D67N_HV_BETA");
        }

    }
}
