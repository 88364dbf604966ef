/*
 * Converts each raw key=value setting line of this element into display text and passes it, with a
 * fixed position, to the SettingObject base. The constructor fills three lookup tables that
 * ParseKVP reads on every call: paramList for positions, alterParamList for renaming older flat
 * names to their HV form, and paramNoDisplayList for keys to hold back. ParseKVP prefixes the key
 * with the element name, renames it if needed, picks a formatting branch by key suffix, converts
 * each entry of the value, rebuilds the line and hands it on. Any entry that fails to parse sets
 * the inherited Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    /// <summary>
    /// Turns raw key=value lines for the HV and LV stages into display text and orders them through
    /// paramList.
    /// </summary>
    public class D67 : SettingObject
    {
        /// <summary>
        /// Keys here are full prefixed names such as D67_HV_TMS, so a lookup only succeeds when
        /// ParseKVP was called with Name "D67".
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Any key listed here would still be parsed and formatted, but it would never be handed to
        /// the base class.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Both sides are full prefixed names, and the target must also be a key in paramList for
        /// the renamed line to get its proper position.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = string.Empty;
        public D67(string name, string actualName, int id = 1) : base(name, id)
        {
            // ParseKVP reads all three tables, so they are filled here before any line can be
            // parsed; calling a fill method a second time would throw on the duplicate keys.
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Only the text before the first '=' is the key and only the text between the first and
        /// second '=' is the value. A line with no '=' gets an empty value. An empty key stays
        /// unprefixed.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // Split always returns at least one element, so KVP[0] exists even for an empty line.
            var KVP = kvp.Split('=');
            var key = KVP[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // With Name "D67" the line "HV_TMS=0.10" gives key "D67_HV_TMS", which paramList
                // places at position 4; the same line under another Name still gets TMS formatting
                // but position 1.
                key = Name + "_" + key;
            }
            var value = KVP.Count() > 1 ? KVP[1].Trim() : "";
            // Old unprefixed names are renamed to HV before the suffix checks. The line is rebuilt
            // so the base class stores it under the HV name and position.
            if (alterParamList.ContainsKey(key))
            {
                // Example: "ENABLED=1" with Name "D67" becomes key "D67_ENABLED", then
                // "D67_HV_ENABLED", and kvp becomes "D67_HV_ENABLED=1".
                key = alterParamList[key];
                kvp = key + "=" + value;
            }
            // The first matching suffix wins. ALPHA and BETA both end in "A", so they must be
            // tested before the bare "A" branch. Otherwise they would get 4 decimals and no degree
            // unit.
            if (key.EndsWith("ENABLED"))
            {
                // A value may hold several entries; each one is converted on its own and written
                // back in place, then the list is joined again.
                var list = value.SplitParamValue();
                for (int i = 0; i < list.Count; i++)
                {
                    int v = 0;
                    // The switch below compares the text, not v, so an entry like "01" parses as
                    // an integer yet falls to the default case.
                    if (!int.TryParse(list[i], out v))
                    {
                        list[i] = "Invalid";
                        // Invalid is set here and never cleared within this class, so one bad
                        // entry marks the whole object.
                        Invalid = true;
                    }
                    else
                    {
                        switch (list[i])
                        {
                            case "0":
                                list[i] = "Disabled";
                                break;
                            case "1":
                                list[i] = "Enabled";
                                break;
                            // Any integer other than 0 or 1 is shown as Disabled. Only text that
                            // does not parse sets Invalid.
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
                    // NumberStyles.Float with AllowThousands under the invariant culture accepts
                    // "1,250.5" as 1250.5, because the comma is read as a group separator.
                    if (!float.TryParse(list[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        list[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (Device.FileType == "4500")
                    {
                        v = (float)Math.Round(v, 2);
                        // Example for a "4500" file: 1.234 rounds to 1.23 and is shown as "1.23
                        // A".
                        list[i] = v.ToString("0.00") + " A";
                    }
                    else if (Device.FileType == "4000")
                    {
                        v = (float)Math.Round(v, 2);
                        // The same 1.234 in a "4000" file is shown as "1.23 pu".
                        list[i] = v.ToString("0.00") + " pu";
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("ALPHA"))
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
                        // One place with degrees, so 45.06 is shown as "45.1 Deg".
                        v = (float)Math.Round(v, 1);
                        list[i] = v.ToString("0.0") + " Deg";
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("BETA"))
            {
                // BETA uses the same one-place degree format as ALPHA, so 30 is shown as "30.0
                // Deg".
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
                        v = (float)Math.Round(v, 1);
                        list[i] = v.ToString("0.0") + " Deg";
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
                        // As with ENABLED, matching is on the text, so "03" parses but gets the
                        // default name rather than IEEE Moderately Inverse.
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
                            // Any code outside 0 to 6 falls back to IEC Standard Inverse, the same
                            // as 0.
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
                        // Math.Round rounds a midpoint to even by default, so 0.125, which float
                        // holds exactly, becomes 0.12 and is shown as "0.12".
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("A"))
            {
                // Any key ending in "A" that gets this far lands here, including an unlisted one,
                // so a new key ending in A needs its own branch above to be formatted differently.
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
                        // Four places, so 0.02 is shown as "0.0200" and 13.5 as "13.5000".
                        v = (float)Math.Round(v, 4);
                        list[i] = v.ToString("0.0000");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            else if (key.EndsWith("B"))
            {
                // B uses the same four-place format as A, so 1 is shown as "1.0000".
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
                        // Two places, so 2 is shown as "2.00" and 0.02 as "0.02".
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
                    else
                    {
                        // Unlike D59N, TR here has no unit and does not depend on the file type.
                        v = (float)Math.Round(v, 2);
                        list[i] = v.ToString("0.00");
                    }
                }
                var kvpVal = list.JoinParamValues();
                kvp = key + "=" + kvpVal;
            }
            // paramNoDisplayList is empty, so every key is passed on. Unlisted keys share position
            // 1.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The seq argument is overwritten here, so the value a caller passes has no effect
                // on the stored position.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                // A key that matched no branch and was not renamed still carries the raw line as
                // kvp, with its original unprefixed key, while every formatted line carries the
                // prefixed key.
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
        /// <summary>
        /// Positions run 1 to 20, with HV before LV and the same order in each group. Adding a key
        /// twice throws.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("D67_HV_ENABLED", ++i);
            paramList.Add("D67_HV_PKUP_LVL", ++i);
            paramList.Add("D67_HV_CURVE", ++i);
            paramList.Add("D67_HV_TMS", ++i);
            paramList.Add("D67_HV_A", ++i);
            paramList.Add("D67_HV_B", ++i);
            paramList.Add("D67_HV_P", ++i);
            paramList.Add("D67_HV_TR", ++i);
            // ALPHA and BETA take positions 9 and 10, so the LV group starts at 11; inserting a
            // key anywhere shifts every later position.
            paramList.Add("D67_HV_ALPHA", ++i);
            paramList.Add("D67_HV_BETA", ++i);
            paramList.Add("D67_LV_ENABLED", ++i);
            paramList.Add("D67_LV_PKUP_LVL", ++i);
            paramList.Add("D67_LV_CURVE", ++i);
            paramList.Add("D67_LV_TMS", ++i);
            paramList.Add("D67_LV_A", ++i);
            paramList.Add("D67_LV_B", ++i);
            paramList.Add("D67_LV_P", ++i);
            paramList.Add("D67_LV_TR", ++i);
            paramList.Add("D67_LV_ALPHA", ++i);
            paramList.Add("D67_LV_BETA", ++i);
        }
        public void ParamNoDisplayList()
        {
        }
        /// <summary>
        /// Maps the flat older names onto HV only. Older files have no way to fill LV.
        /// </summary>
        public void AlterParamList()
        {
            // Only these ten flat names are renamed; any other flat name keeps its key, matches no
            // paramList entry and gets position 1.
            alterParamList.Add("D67_ENABLED", "D67_HV_ENABLED");
            alterParamList.Add("D67_PKUP_LVL", "D67_HV_PKUP_LVL");
            alterParamList.Add("D67_CURVE", "D67_HV_CURVE");
            alterParamList.Add("D67_TMS", "D67_HV_TMS");
            alterParamList.Add("D67_A", "D67_HV_A");
            alterParamList.Add("D67_B", "D67_HV_B");
            alterParamList.Add("D67_P", "D67_HV_P");
            alterParamList.Add("D67_TR", "D67_HV_TR");
            alterParamList.Add("D67_ALPHA", "D67_HV_ALPHA");
            alterParamList.Add("D67_BETA", "D67_HV_BETA");
        }
    }
}
