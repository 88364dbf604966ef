/*
 * Formats key=value lines for the D46BC element and forwards each one to the SettingObject base in
 * the order set by paramList. The caller's name is prefixed to each key, and an alterParamList
 * entry may rename it. The name's suffix then sets how every element of the value is shown: enable
 * flags as Enabled or Disabled, minimum current in amperes, and pickup delay in seconds. The
 * pickup level is shown by a text substitution instead of numeric formatting. Elements that fail
 * to parse become Invalid and set the inherited Invalid flag.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D46BC : SettingObject
    {
        /// <summary>
        /// Keys start with 46BC, so a prefixed name matches only when name, "_" and the key spell
        /// one of them, e.g. name "46BC" and key "PKUP_LVL" give entry 2; unlisted names get
        /// sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// A name listed here is formatted and may set Invalid but is not forwarded to the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Renames applied before suffix matching; a match rebuilds kvp from the new name and the
        /// raw value.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        private string ActualName = string.Empty;

        public D46BC(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        private void AddParamList()
        {
            // Pre-increment numbers the four entries 1 to 4.
            int i = 0;
            paramList.Add("46BC_ENAB", ++i);
            paramList.Add("46BC_PKUP_LVL", ++i);
            paramList.Add("46BC_MIN_CURRENT", ++i);
            paramList.Add("46BC_PKUP_DLY", ++i);
        }

        private void AlterParamList()
        {
        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            var parts = kvp.Split('=');
            var paramName = parts[0].Trim();
            // An empty key gets no prefix and, unless renamed, matches no branch and reaches the
            // base unchanged.
            if (!string.IsNullOrEmpty(paramName))
            {
                //add name prefix
                paramName = name + "_" + paramName;

            }
            var value = parts.Count() > 1 ? parts[1].Trim() : "";
            if (alterParamList.ContainsKey(paramName))
            {
                paramName = alterParamList[paramName];
                kvp = paramName + "=" + value;
            }
            // The first matching suffix wins; the four suffixes here do not overlap.
            if (paramName.EndsWith("ENAB"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!int.TryParse(values[i], out var o))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Integer text other than "0" or "1" shows as Disabled.
                        switch (values[i])
                        {
                            case "0":
                                values[i] = "Disabled";
                                break;
                            case "1":
                                values[i] = "Enabled";
                                break;
                            default:
                                values[i] = "Disabled";
                                break;
                        }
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
                    if (!float.TryParse(values[i], out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The level is validated as a number but not rounded. Only the text ".00"
                        // is replaced, so "15.00" shows as "15 %", while "15.5" or "15" keep their
                        // original text with no unit.
                        values[i] = values[i].Replace(".00", " %");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("MIN_CURRENT"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!float.TryParse(values[i], out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 2);
                        // Current in amperes with two decimals, e.g. "0.2" becomes "0.20 A".
                        values[i] = f.ToString("0.00") + " A";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("PKUP_DLY"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!float.TryParse(values[i], out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 2);
                        // Delay in seconds, e.g. "10" becomes "10.00 s".
                        values[i] = f.ToString("0.00") + " s";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                // The paramList position, or 1 for an unknown name, replaces the seq argument.
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing to the base XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
