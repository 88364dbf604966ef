/*
 * Turns raw "key=value" setting lines for a D24 section into labelled display text and passes each
 * one to the base SettingObject with a display position. The constructor fills paramList with 20
 * known keys. ParseKVP then prefixes each incoming key with the section name and applies any
 * rename from alterParamList. It picks a formatter by the key's suffix and finally hands the
 * rewritten line and its position to base.ParseKVP unless the key is in paramNoDisplayList.
 */
using AlveTro.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace AlveTro.Library
{
    public class D24 : SettingObject
    {
        /// <summary>
        /// Maps the full prefixed key, such as "D24DEF_1_MAIN_PKUP_LVL", to its display position.
        /// Keys not listed here get position 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are still formatted but are never passed to the base class.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a prefixed key to a replacement key. The rename happens before the suffix tests, so
        /// the replacement name decides which formatter runs and which position is used.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        private string ActualName = string.Empty;

        public D24(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        private void AddParamList()
        {
            // Positions run from 1 to 20 in insertion order. Dictionary.Add throws on a duplicate
            // key, so every name here must be unique.
            int i = 0;
            paramList.Add("D24INV_MAIN_ENABLED", ++i);
            paramList.Add("D24INV_MAIN_K", ++i);
            paramList.Add("D24INV_MAIN_PKUP_LVL", ++i);
            paramList.Add("D24INV_MAIN_RESET", ++i);
            paramList.Add("D24DEF_1_MAIN_ENABLED", ++i);
            paramList.Add("D24DEF_1_MAIN_PKUP_LVL", ++i);
            paramList.Add("D24DEF_1_MAIN_DEFINE", ++i);
            paramList.Add("D24DEF_2_MAIN_ENABLED", ++i);
            paramList.Add("D24DEF_2_MAIN_PKUP_LVL", ++i);
            paramList.Add("D24DEF_2_MAIN_DEFINE", ++i);
            paramList.Add("D24INV_AUX_ENABLED", ++i);
            paramList.Add("D24INV_AUX_K", ++i);
            paramList.Add("D24INV_AUX_PKUP_LVL", ++i);
            paramList.Add("D24INV_AUX_RESET", ++i);
            paramList.Add("D24DEF_1_AUX_ENABLED", ++i);
            paramList.Add("D24DEF_1_AUX_PKUP_LVL", ++i);
            paramList.Add("D24DEF_1_AUX_DEFINE", ++i);
            paramList.Add("D24DEF_2_AUX_ENABLED", ++i);
            paramList.Add("D24DEF_2_AUX_PKUP_LVL", ++i);
            paramList.Add("D24DEF_2_AUX_DEFINE", ++i);
        }

        private void AlterParamList()
        {
        }

        /// <summary>
        /// The name argument plus "_" plus the raw key must match a paramList key; for example,
        /// name "D24DEF_1" with key "MAIN_PKUP_LVL" gives position 6. Only the text between the
        /// first and second '=' is kept as the value.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            var parts = kvp.Split('=');
            var paramName = parts[0].Trim();
            // An empty key stays empty, matches no suffix and is passed on unchanged with position
            // 1.
            if (!string.IsNullOrEmpty(paramName))
            {
                //add name prefix
                paramName = name + "_" + paramName;

            }
            // A line without '=' gives an empty value, which still goes through the chosen
            // formatter.
            var value = parts.Count() > 1 ? parts[1].Trim() : "";
            if (alterParamList.ContainsKey(paramName))
            {
                paramName = alterParamList[paramName];
                kvp = paramName + "=" + value;
            }
            // The suffix tests are tried in order and the first match wins, so a key is formatted
            // by the earliest branch whose suffix it ends with.
            if (paramName.EndsWith("ENABLED"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    // Text that is not a whole number becomes "Invalid" and marks the whole object
                    // invalid. Parsed values are then compared as their original text, so only "1"
                    // shows "Enabled", while "0", "2" or "01" show "Disabled".
                    if (!int.TryParse(values[i], out var o))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (values[i] == "1")
                    {
                        values[i] = "Enabled";
                    }
                    else
                    {
                        values[i] = "Disabled";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("K"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    // Parsing uses the invariant culture and allows thousands separators, so
                    // "1,234.5" is read as 1234.5.
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The value is rounded to 2 places and shown without a unit, so 0.456
                        // becomes "0.46".
                        f = (float)Math.Round(f, 2);
                        values[i] = f.ToString("0.00");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("PKUP_LVL"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 2);
                        // Pickup levels get a per-unit label; for example, 1.5 becomes "1.50 pu".
                        values[i] = f.ToString("0.00") + " pu";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("RESET"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 2);
                        // Reset times are shown in seconds; for example, 0.1 becomes "0.10 s".
                        values[i] = f.ToString("0.00") + " s";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("DEFINE"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 2);
                        // DEFINE values are formatted exactly like RESET values, in seconds with
                        // two decimals.
                        values[i] = f.ToString("0.00") + " s";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            // Non-display keys are dropped only here, after formatting has already run.
            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                // The caller's seq argument is always replaced by the paramList position, or by 1
                // for an unknown key.
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
