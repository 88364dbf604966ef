/*
 * Turns raw key=value setting lines for the D67N element into display text and hands each one,
 * with a display position, to the SettingObject base. The constructor fills three lookup tables
 * once. ParseKVP then prefixes each key with the element name and renames keys that have no side
 * tag to their HV form. Next it picks a formatter by the key's suffix, rewrites every item in the
 * value list (enable flags, curve names, rounded numbers with units) and passes the rebuilt pair
 * to base.ParseKVP with its position from paramList. An item that fails to parse becomes "Invalid"
 * and sets the inherited Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class D67N : SettingObject
    {
        /// <summary>
        /// Maps each full key to its display position, from 1 for D67N_HV_ENABLED up to 20 for
        /// D67N_LV_BETA. ParseKVP passes this position to the base as seq.
        /// </summary>
        public Dictionary<string, int> paramList = new();
        /// <summary>
        /// Full keys found here are dropped by ParseKVP instead of being passed to the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();
        /// <summary>
        /// Maps a full key to the key it is stored under. ParseKVP applies it before choosing a
        /// formatter, so the new key's suffix decides the format.
        /// </summary>
        public Dictionary<string, string> alterParamList = new();

        public string ActualName = string.Empty;

        public D67N(string name, string actualName, int id = 1) : base(name, id)
        { 
            // The tables are filled with Dictionary.Add, which throws on a duplicate key, so each
            // fill method must run only once per instance, as it does here.
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();

            ActualName = actualName;
        }
        #region Overrides
        /// <summary>
        /// Ignores the caller's seq and uses the paramList position instead. Example: Name "D67N"
        /// and kvp "PKUP_LVL = 1.234" give the key D67N_PKUP_LVL, which is renamed to
        /// D67N_HV_PKUP_LVL. The value becomes "1.23 A" and the pair goes to the base at position
        /// 2.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // The key is the text before the first '=' and the value is the text between the first
            // and second '='. Anything after a second '=' is dropped.
            string[] v = kvp.Split('=');
            string k = v[0].Trim();
            // An empty key is left without a prefix, so it matches no table or suffix and is
            // forwarded unchanged at position 1.
            if (!string.IsNullOrEmpty(k))
            {
                k = Name + "_" + k;
            }
            // A line without '=' gets an empty value.
            string vv = v.Count() > 1 ? v[1].Trim() : "";
            // Renaming also rebuilds kvp, so the renamed key reaches the base even when no
            // formatter below matches.
            if (alterParamList.ContainsKey(k))
            {
                k = alterParamList[k];
                kvp = k + "=" + vv;
            }
            // The suffix tests run in this order and the first match wins. ALPHA and BETA must
            // stay above the bare A test, because both end in A and would otherwise get four
            // decimals and no unit.
            if (k.EndsWith("ENABLED")) //enabled val: disable, enabled
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    // int.TryParse only checks that the item is an integer. The switch below
                    // compares the original text, so only exactly "1" gives Enabled and any other
                    // integer, such as 2, gives Disabled.
                    if (!int.TryParse(val[i], out int l))
                    {
                        // Only the failing item is replaced; the remaining items in the list are
                        // still converted.
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (val[i])
                        {
                            case "0":
                                val[i] = "Disabled"; break;
                            case "1": val[i] = "Enabled"; break;
                            default: val[i] = "Disabled"; break;
                        }
                    }
                }
                // The rebuilt pair carries the full, prefixed key, not the short key from the
                // input line.
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("PKUP_LVL"))//pickup lvl val: #.##
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    // Invariant culture with AllowThousands reads "1,234.5" as 1234.5 whatever the
                    // machine's locale.
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Math.Round works on the value widened to double and rounds halves to
                        // even, so 1.234 gives 1.23 and shows as "1.23 A". ToString uses the
                        // current culture, so the decimal separator follows the machine's locale.
                        l = (float)Math.Round(l, 2);
                        val[i] = l.ToString("0.00") + " A";
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("ALPHA"))
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Angles keep one decimal, so 45.67 becomes "45.7 Deg".
                        l = (float)Math.Round(l, 1);
                        val[i] = l.ToString("0.0") + " Deg";
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("BETA"))
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Uses the same one-decimal degree format as ALPHA.
                        l = (float)Math.Round(l, 1);
                        val[i] = l.ToString("0.0") + " Deg";
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("CURVE"))
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!int.TryParse(val[i], out int l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Codes 0 to 6 each name a curve. Any other integer, such as 9, falls back
                        // to "IEC Standard Inverse".
                        switch (val[i])
                        {
                            case "0": val[i] = "IEC Standard Inverse"; break;
                            case "1": val[i] = "IEC Very Inverse"; break;
                            case "2": val[i] = "IEC Extremely Inverse"; break;
                            case "3": val[i] = "IEEE Moderately Inverse"; break;
                            case "4": val[i] = "IEEE Very Inverse"; break;
                            case "5": val[i] = "IEEE Extremely Inverse"; break;
                            case "6": val[i] = "User defined"; break;
                            default: val[i] = "IEC Standard Inverse"; break;
                        }
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("TMS"))
            {
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // TMS keeps two decimals and has no unit, so 0.256 becomes "0.26".
                        l = (float)Math.Round(l, 2);
                        val[i] = l.ToString("0.00");
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("A"))
            {
                // Reached by keys that end in A but are not ALPHA or BETA, such as D67N_HV_A. It
                // keeps four decimals and no unit, so 0.14 becomes "0.1400".
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        l = (float)Math.Round(l, 4);
                        val[i] = l.ToString("0.0000");
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("B"))
            {
                // B uses the same four-decimal format as A.
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        l = (float)Math.Round(l, 4);
                        val[i] = l.ToString("0.0000");
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("P"))
            {
                // P keeps two decimals with no unit, so 0.02 shows as "0.02".
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        l = (float)Math.Round(l, 2);
                        val[i] = l.ToString("0.00");
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }
            else if (k.EndsWith("TR"))
            {
                // TR keeps two decimals. A key with none of the listed suffixes skips every branch
                // and keeps its value text as given.
                List<string> val = vv.SplitParamValue();
                for (int i = 0; i < val.Count; i++)
                {
                    if (!float.TryParse(val[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float l))
                    {
                        val[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        l = (float)Math.Round(l, 2);
                        val[i] = l.ToString("0.00");
                    }
                }
                string modifiedVal = val.JoinParamValues();
                kvp = k + "=" + modifiedVal;
            }

            // Keys in paramNoDisplayList stop here. Every other key goes to the base with its
            // paramList position, or with 1 when it is not listed, so all unlisted keys share
            // position 1.
            if (!paramNoDisplayList.ContainsKey(k))
            {
                seq = paramList.ContainsKey(k) ? paramList[k] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        /// <summary>
        /// Adds no formatting of its own; the XML comes from the base.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        #endregion
        #region function
        /// <summary>
        /// Numbers the keys 1 to 20 in the order they are added, HV keys first. Inserting a key
        /// shifts the position of every key after it.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("D67N_HV_ENABLED", i += 1);
            paramList.Add("D67N_HV_PKUP_LVL", i += 1);
            paramList.Add("D67N_HV_CURVE", i += 1);
            paramList.Add("D67N_HV_TMS", i += 1);
            paramList.Add("D67N_HV_A", i += 1);
            paramList.Add("D67N_HV_B", i += 1);
            paramList.Add("D67N_HV_P", i += 1);
            paramList.Add("D67N_HV_TR", i += 1);
            paramList.Add("D67N_HV_ALPHA", i += 1);
            paramList.Add("D67N_HV_BETA", i += 1);
            paramList.Add("D67N_LV_ENABLED", i += 1);
            paramList.Add("D67N_LV_PKUP_LVL", i += 1);
            paramList.Add("D67N_LV_CURVE", i += 1);
            paramList.Add("D67N_LV_TMS", i += 1);
            paramList.Add("D67N_LV_A", i += 1);
            paramList.Add("D67N_LV_B", i += 1);
            paramList.Add("D67N_LV_P", i += 1);
            paramList.Add("D67N_LV_TR", i += 1);
            paramList.Add("D67N_LV_ALPHA", i += 1);
            paramList.Add("D67N_LV_BETA", i += 1);

            return;
        }

        public void ParamNoDisplayList()
        {

            return;
        }

        /// <summary>
        /// Maps keys without a side tag to the HV keys, so a line such as ENABLED=1 under D67N is
        /// stored as D67N_HV_ENABLED.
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

            return;
        }
        #endregion

    }
}
