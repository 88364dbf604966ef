/*
 * Converts key=value lines for the D4650_4651_67 element into display text and forwards each one
 * to the SettingObject base with its sequence number from paramList. The key is prefixed with the
 * caller's name, and its suffix picks a formatter. Flags become Enabled or Disabled, direction
 * codes are translated with a table chosen by Device.FileVersion, and curve codes become curve
 * names. Numeric values are parsed with the invariant culture, rounded, and given a unit where one
 * applies. Unparsable elements become Invalid and set the inherited Invalid flag. There is no
 * rename dictionary, so prefixed names go straight to suffix matching.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    /// <summary>
    /// Holds its own paramList and paramNoDisplayList per instance, so ParseKVP results depend only
    /// on these, the name passed in, and Device.FileVersion.
    /// </summary>
    public class D4650_4651_67 : SettingObject
    {
        /// <summary>
        /// Maps 21 prefixed names to 1 through 21 in insertion order: D50 settings first, then D51,
        /// the curve constants, the angle settings and the four multipliers last.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are formatted and may set Invalid but are not forwarded to the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = string.Empty;

        /// <summary>
        /// ActualName is set before AddParamList; neither step reads the other, so their order has
        /// no effect.
        /// </summary>
        public D4650_4651_67(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();
        }

        private void AddParamList()
        {
            // Pre-increment makes D4650_4651_67_D50_ENAB entry 1 and
            // D4650_4651_67_D51_PKUP_TIME_MLP entry 21; adding a line in the middle renumbers
            // everything after it.
            int i = 0;
            paramList.Add("D4650_4651_67_D50_ENAB", ++i);
            paramList.Add("D4650_4651_67_D50_DIR", ++i);
            paramList.Add("D4650_4651_67_D50_PKUP_LVL", ++i);
            paramList.Add("D4650_4651_67_D50_PKUP_DLY", ++i);
            paramList.Add("D4650_4651_67_D51_ENAB", ++i);
            paramList.Add("D4650_4651_67_D51_DIR", ++i);
            paramList.Add("D4650_4651_67_D51_PKUP_LVL", ++i);
            paramList.Add("D4650_4651_67_CURVE", ++i);
            paramList.Add("D4650_4651_67_TMS", ++i);
            paramList.Add("D4650_4651_67_A", ++i);
            paramList.Add("D4650_4651_67_B", ++i);
            paramList.Add("D4650_4651_67_P", ++i);
            paramList.Add("D4650_4651_67_TR", ++i);
            paramList.Add("D4650_4651_67_ANGLE_ENAB", ++i);
            paramList.Add("D4650_4651_67_ALPHA", ++i);
            paramList.Add("D4650_4651_67_BETA", ++i);
            paramList.Add("D4650_4651_67_DIR_OVER", ++i);
            paramList.Add("D4650_4651_67_D50_PKUP_LVL_MLP", ++i);
            paramList.Add("D4650_4651_67_D50_PKUP_TIME_MLP", ++i);
            paramList.Add("D4650_4651_67_D51_PKUP_LVL_MLP", ++i);
            paramList.Add("D4650_4651_67_D51_PKUP_TIME_MLP", ++i);
        }

        private void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Formats one line; the incoming seq is ignored and replaced by the paramList position
        /// before the base call.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            var parts = kvp.Split('=');
            var paramName = parts[0].Trim();
            // For example, name "D4650_4651_67" and key "D50_ENAB" give "D4650_4651_67_D50_ENAB",
            // entry 1; an empty key stays unprefixed and passes through unchanged with sequence 1.
            if (!string.IsNullOrEmpty(paramName))
            {
                //add name prefix
                paramName = name + "_" + paramName;

            }
            // A line with no '=' gives an empty value, which the matching branch then formats.
            var value = parts.Count() > 1 ? parts[1].Trim() : "";

            // Branch order matters because suffixes overlap. ANGLE_ENAB and DIR_OVER share this
            // flag formatter. The multiplier names end in _MLP, so they skip the D50_PKUP_LVL and
            // D51_PKUP_LVL branches and reach the multiplier branch further down.
            if (paramName.EndsWith("D50_ENAB")
            ||
            paramName.EndsWith("D51_ENAB")
            ||
            paramName.EndsWith("ANGLE_ENAB")
            ||
            paramName.EndsWith("DIR_OVER"))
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
                        // Integer text other than "0" and "1", e.g. "2" or "01", shows as
                        // Disabled.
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
            else if (paramName.EndsWith("D50_DIR"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    // Integer parsing here uses the current culture and rejects decimals, so "1.0"
                    // becomes Invalid.
                    if (!int.TryParse(values[i], out var o))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The two conditions are complementary, so exactly one table applies. For
                        // file versions 401, 402 and 403, codes 0 to 2 mean non-directional,
                        // forward, reverse. For any other version, codes 0 to 4 mean
                        // non-directional, directional, combined, forward, reverse. Code 1
                        // therefore shows as forward under 402 but as directional otherwise.
                        if (Device.FileVersion != "403" && Device.FileVersion != "402" && Device.FileVersion != "401")
                        {
                            switch (values[i])
                            {
                                case "0":
                                    values[i] = "non-directional";
                                    break;
                                case "1":
                                    values[i] = "directional";
                                    break;
                                case "2":
                                    values[i] = "combined";
                                    break;
                                case "3":
                                    values[i] = "forward";
                                    break;
                                case "4":
                                    values[i] = "reverse";
                                    break;
                                // An integer with no entry, such as "5" or "03", keeps its digits
                                // instead of being marked Invalid.
                                default:
                                    break;
                            }
                        }
                        if (Device.FileVersion == "403" || Device.FileVersion == "402" || Device.FileVersion == "401")
                        {


                            switch (values[i])
                            {
                                case "0":
                                    values[i] = "non-directional";
                                    break;
                                case "1":
                                    values[i] = "forward";
                                    break;
                                case "2":
                                    values[i] = "reverse";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("D51_DIR"))
            {
                // Uses the same two version-dependent tables as the D50_DIR branch.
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
                        if (Device.FileVersion != "403" && Device.FileVersion != "402" && Device.FileVersion != "401")
                        {
                            switch (values[i])
                            {
                                case "0":
                                    values[i] = "non-directional";
                                    break;
                                case "1":
                                    values[i] = "directional";
                                    break;
                                case "2":
                                    values[i] = "combined";
                                    break;
                                case "3":
                                    values[i] = "forward";
                                    break;
                                case "4":
                                    values[i] = "reverse";
                                    break;
                                default:
                                    // Here too an unlisted integer stays as its digits, e.g. "5".
                                    break;
                            }
                        }
                        if (Device.FileVersion == "403" || Device.FileVersion == "402" || Device.FileVersion == "401")
                        {
                            switch (values[i])
                            {
                                case "0":
                                    values[i] = "non-directional";
                                    break;
                                case "1":
                                    values[i] = "forward";
                                    break;
                                case "2":
                                    values[i] = "reverse";
                                    break;
                                // Under versions 401 to 403, codes past 2, e.g. "3", stay as
                                // digits, though the other table names 3 as forward.
                                default:
                                    break;
                            }
                        }
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("D50_PKUP_LVL"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    // Parsing uses the invariant culture with thousands separators allowed, so
                    // "1,200.5" reads as 1200.5 and shows as "1200.50 A"; the output string is
                    // still formatted with the current culture.
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 2);
                        values[i] = f.ToString("0.00") + " A";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("D50_PKUP_DLY"))
            {
                // Delay in seconds, e.g. "0.1" becomes "0.10 s".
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
                        values[i] = f.ToString("0.00") + " s";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("D51_PKUP_LVL"))
            {
                // Same current format as the D50 level, e.g. "2" becomes "2.00 A".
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
                        values[i] = f.ToString("0.00") + " A";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("CURVE"))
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
                        // Codes 0 to 5 name IEC and IEEE inverse curves and 6 is User Defined; any
                        // other integer, such as "7", falls back to IEC Standard Inverse instead
                        // of becoming Invalid.
                        switch (values[i])
                        {
                            case "0":
                                values[i] = "IEC Standard Inverse";
                                break;
                            case "1":
                                values[i] = "IEC Very Inverse";
                                break;
                            case "2":
                                values[i] = "IEC Extremely Inverse";
                                break;
                            case "3":
                                values[i] = "IEEE Moderately Inverse";
                                break;
                            case "4":
                                values[i] = "IEEE Very Inverse";
                                break;
                            case "5":
                                values[i] = "IEEE Extremely Inverse";
                                break;
                            case "6":
                                values[i] = "User Defined";
                                break;
                            default:
                                values[i] = "IEC Standard Inverse";
                                break;
                        }
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("TMS"))
            {
                // Unitless with two decimals; Math.Round's to-even midpoint rule turns "0.125"
                // into "0.12".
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
                        values[i] = f.ToString("0.00");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("_A"))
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
                        // The A and B constants keep four decimals, e.g. "0.14" becomes "0.1400".
                        f = (float)Math.Round(f, 4);
                        values[i] = f.ToString("0.0000");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("_B"))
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
                        // Four decimals as for A, e.g. "13.5" becomes "13.5000".
                        f = (float)Math.Round(f, 4);
                        values[i] = f.ToString("0.0000");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("_P"))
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
                        values[i] = f.ToString("0.00");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("TR"))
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
                        values[i] = f.ToString("0.00");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("ALPHA"))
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
                        values[i] = f.ToString("0.00");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("D50_PKUP_LVL_MLP")
            ||
            paramName.EndsWith("D50_PKUP_TIME_MLP")
            ||
            paramName.EndsWith("D51_PKUP_LVL_MLP")
            ||
            paramName.EndsWith("D51_PKUP_TIME_MLP"))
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
                        values[i] = f.ToString("0.00") + " x setting";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("BETA"))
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
                        values[i] = f.ToString("0.00");
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            // A name found here ends the call; every other name reaches the base with its
            // paramList position, or 1 for names not listed.
            if (!paramNoDisplayList.ContainsKey(paramName))
            {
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
