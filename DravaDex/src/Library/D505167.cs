/*
 * Converts raw key=value settings for a block of 20 parameters into display text and passes them
 * to the SettingObject base with fixed positions. The parameters cover enables, directions, pickup
 * levels and delays, curve selection and curve coefficients, and multipliers. The constructor
 * builds paramList (positions 1 to 20) and then calls ParamNoDisplayList, which adds nothing.
 * ParseKVP prefixes the key with the caller's name and chooses a branch by suffix. Direction codes
 * are read through one of two tables picked by Device.FileVersion; numeric items are rounded and
 * given a unit. The result then goes to base.ParseKVP with the looked-up position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    public class D505167 : SettingObject
    {
        /// <summary>
        /// Positions follow the order of AddParamList, e.g. D5051_CURVE is 8, D5051_TMS is 9 and
        /// D5051_D51_PKUP_TIME_MLP is 20; names not listed get 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Names added here would be dropped before reaching the base; the method that is meant to
        /// fill it adds nothing, so every name passes through.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        private string ActualName = string.Empty;

        /// <summary>
        /// Both lists are filled before any ParseKVP call. Dictionary.Add throws on a repeated key,
        /// so AddParamList must run only once per instance.
        /// </summary>
        public D505167(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();
            ParamNoDisplayList();
        }

        private void AddParamList()
        {
            // Pre-incrementing gives the first entry position 1 rather than 0.
            int paramOrder = 0;

            paramList.Add("D5051_D50_ENAB", ++paramOrder);
            paramList.Add("D5051_D50_DIR", ++paramOrder);
            paramList.Add("D5051_D50_PKUP_LVL", ++paramOrder);
            paramList.Add("D5051_D50_PKUP_DLY", ++paramOrder);
            paramList.Add("D5051_D51_ENAB", ++paramOrder);
            paramList.Add("D5051_D51_DIR", ++paramOrder);
            paramList.Add("D5051_D51_PKUP_LVL", ++paramOrder);
            paramList.Add("D5051_CURVE", ++paramOrder);
            paramList.Add("D5051_TMS", ++paramOrder);
            paramList.Add("D5051_A", ++paramOrder);
            paramList.Add("D5051_B", ++paramOrder);
            paramList.Add("D5051_P", ++paramOrder);
            paramList.Add("D5051_TR", ++paramOrder);
            paramList.Add("D5051_ANGLE_ENAB", ++paramOrder);
            paramList.Add("D5051_ALPHA", ++paramOrder);
            paramList.Add("D5051_BETA", ++paramOrder);
            paramList.Add("D5051_D50_PKUP_LVL_MLP", ++paramOrder);
            paramList.Add("D5051_D50_PKUP_TIME_MLP", ++paramOrder);
            paramList.Add("D5051_D51_PKUP_LVL_MLP", ++paramOrder);
            paramList.Add("D5051_D51_PKUP_TIME_MLP", ++paramOrder);
        }

        private void ParamNoDisplayList()
        {

        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the segment after the first '=' is used as the value; a line without '=' gets
            // an empty value.
            var splittedKvp = kvp.Split('=');
            var param = splittedKvp[0].Trim();

            // An empty key is not prefixed, so it matches no branch and is passed on unchanged
            // with position 1.
            if (!string.IsNullOrEmpty(param))
            {
                param = name + "_" + param;
            }

            string value = splittedKvp.Count() > 1 ? splittedKvp[1].Trim() : "";

            // The branches are suffix tests, so their order and wording matter. This branch
            // catches all three enables, including ANGLE_ENAB. D50_PKUP_LVL cannot catch the _MLP
            // variants because those names end in MLP. The "_A", "_B" and "_P" tests keep the
            // underscore so they match only the single-letter coefficients, not ALPHA or BETA. A
            // key matching no branch reaches the base as its original unprefixed text.
            if (param.EndsWith("D50_ENAB") || param.EndsWith("D51_ENAB") || param.EndsWith("ANGLE_ENAB"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    int number = 0;
                    if (!Int32.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only the exact text "1" reads Enabled; any other integer, including "2"
                        // or "01", reads Disabled.
                        switch (values[a])
                        {
                            case "0":
                                values[a] = "Disabled"; break;

                            case "1":
                                values[a] = "Enabled"; break;

                            default:
                                values[a] = "Disabled"; break;
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("D50_DIR"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    int number = 0;
                    if (!Int32.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The two conditions are complements, so exactly one table is applied.
                        // Versions "401", "402" and "403" use the three-code table, where 1 is
                        // forward; any other version uses the five-code table, where 1 is
                        // directional and 3 is forward. Neither switch has a default, so a code
                        // outside the chosen table stays as digits, e.g. "3" under "403" is shown
                        // as "3".
                        if (Device.FileVersion != "403" && Device.FileVersion != "402" && Device.FileVersion != "401")
                        {
                            switch (values[a])
                            {
                                case "0":
                                    values[a] = "non-directional"; break;

                                case "1":
                                    values[a] = "directional"; break;

                                case "2":
                                    values[a] = "combined"; break;

                                case "3":
                                    values[a] = "forward"; break;

                                case "4":
                                    values[a] = "reverse"; break;
                            }
                        }
                        if (Device.FileVersion == "403" || Device.FileVersion == "402" || Device.FileVersion == "401")
                        {
                            switch (values[a])
                            {
                                case "0":
                                    values[a] = "non-directional"; break;

                                case "1":
                                    values[a] = "forward"; break;

                                case "2":
                                    values[a] = "reverse"; break;
                            }
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("D51_DIR"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    int number = 0;
                    if (!Int32.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Same version rule and tables as the D50 direction, applied to the D51
                        // direction.
                        if (Device.FileVersion != "403" && Device.FileVersion != "402" && Device.FileVersion != "401")
                        {
                            switch (values[a])
                            {
                                case "0":
                                    values[a] = "non-directional"; break;

                                case "1":
                                    values[a] = "directional"; break;

                                case "2":
                                    values[a] = "combined"; break;

                                case "3":
                                    values[a] = "forward"; break;

                                case "4":
                                    values[a] = "reverse"; break;
                            }
                        }
                        if (Device.FileVersion == "403" || Device.FileVersion == "402" || Device.FileVersion == "401")
                        {
                            switch (values[a])
                            {
                                case "0":
                                    values[a] = "non-directional"; break;

                                case "1":
                                    values[a] = "forward"; break;

                                case "2":
                                    values[a] = "reverse"; break;
                            }
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("D50_PKUP_LVL"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // This pickup level is always shown in amps; no file-type check is made.
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " A";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("D50_PKUP_DLY"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The delay is shown in seconds, e.g. "0.1" becomes "0.10 s".
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " s";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("D51_PKUP_LVL"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " A";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("CURVE"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    int number = 0;

                    if (!Int32.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Codes 0 to 6 select a curve name. Any other integer, and text such as
                        // "07" that parses but matches no case, falls to the default and shows the
                        // same label as 0.
                        switch (values[a])
                        {
                            case "0":
                                values[a] = "IEC Standard Inverse"; break;

                            case "1":
                                values[a] = "IEC Very Inverse"; break;

                            case "2":
                                values[a] = "IEC Extremely Inverse"; break;

                            case "3":
                                values[a] = "IEEE Moderately Inverse"; break;

                            case "4":
                                values[a] = "IEEE Very Inverse"; break;

                            case "5":
                                values[a] = "IEEE Extremely Inverse"; break;

                            case "6":
                                values[a] = "User Defined"; break;

                            default:
                                values[a] = "IEC Standard Inverse"; break;
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TMS"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The multiplier is unitless. Math.Round rounds a midpoint to even, so
                        // "0.125" becomes 0.12 and is shown as "0.12".
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00");
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("_A"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Coefficients A and B keep four decimals, e.g. "0.14" becomes "0.1400"
                        // and "13.5" becomes "13.5000".
                        number = (float)Math.Round(number, 4);
                        values[a] = number.ToString("0.0000");
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("_B"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 4);
                        values[a] = number.ToString("0.0000");
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("_P"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // P, TR, ALPHA and BETA are all rounded to two decimals and carry no unit,
                        // e.g. "0.02" stays "0.02".
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00");
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TR"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00");
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("ALPHA"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00");
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("D50_PKUP_LVL_MLP") || param.EndsWith("D50_PKUP_TIME_MLP") || param.EndsWith("D51_PKUP_LVL_MLP") || param.EndsWith("D51_PKUP_TIME_MLP"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The four multipliers are shown relative to their base setting, e.g.
                        // "1.5" becomes "1.50 x setting".
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " x setting";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("BETA"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00");
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }

            if (!paramNoDisplayList.ContainsKey(param))
            {
                // The incoming seq is replaced by the paramList position, e.g. "D5051_TMS" gives
                // 9; an unmatched name gets 1.
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Output comes entirely from the base; this class adds no XML of its own.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
