/*
 * Turns the raw name=value lines of numbered D49 settings into display text and passes each one to
 * SettingObject with a sequence number that sets its place. The constructor fills paramList with
 * 132 names: eleven suffixes for each of twelve instances, numbered in order from 1. ParseKVP
 * prefixes the incoming name with the block name and picks a conversion by the name's suffix. It
 * rewrites each part of the value as text with a unit or a label, and raises Invalid when a part
 * fails to parse. It then looks up the sequence in paramList before calling the base ParseKVP.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class D49 : SettingObject
    {
        /// <summary>
        /// Maps each full parameter name to its 1-based position, e.g. D49_2_TP1 to 15. ParseKVP
        /// passes that position on as seq, so settings keep this order; a name not found here gets
        /// 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// ParseKVP drops any name present as a key here instead of passing it to the base.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        private string ActualName = string.Empty;

        public D49(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            // The list must be filled before any ParseKVP call, because the sequence lookup there
            // depends on it.
            AddParamList();
        }

        private void AddParamList()
        {
            // One counter runs across all twelve passes, so numbering carries on from one instance
            // to the next: instance 1 takes 1 to 11, instance 2 takes 12 to 22, and instance 12
            // ends at 132.
            int paramOrder = 0;

            // Dictionary.Add throws on a repeated key, so this must run only once per object, as
            // it does from the constructor.
            for (int i = 1; i <= 12; i++)
            {
                paramList.Add("D49_" + i.ToString() + "_CURRENT_INPUT_SWITCH", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_IPICKUP", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_IHYSTERESIS", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_TP1", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_TD1", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_TEMP_INPUT_SWITCH", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_TPICKUP", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_THYSTERESIS", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_TP2", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_TD2", ++paramOrder);
                paramList.Add("D49_" + i.ToString() + "_LOGIC_GATE_SWITCH", ++paramOrder);
            }
        }

        private void ParamNoDisplayList()
        {

        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the text before the first '=' and the text between the first and second '=' are
            // used. Anything after a second '=' is dropped, and a line with no '=' gets an empty
            // value.
            var splittedKvp = kvp.Split('=');
            var param = splittedKvp[0].Trim();

            // Only a non-empty name gets the prefix, giving keys like D49_3_IPICKUP that match
            // paramList (position 24). An empty name matches no suffix branch and ends up with seq
            // 1.
            if (!string.IsNullOrEmpty(param))
            {
                param = name + "_" + param;
            }

            string value = splittedKvp.Count() > 1 ? splittedKvp[1].Trim() : "";

            // The eleven suffixes are distinct, so at most one branch runs, and each branch
            // rebuilds kvp with the prefixed name. A name matching no branch reaches the base with
            // its original kvp.
            if (param.EndsWith("CURRENT_INPUT_SWITCH"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    int number = 0;
                    if (!Int32.TryParse(values[a], out number))
                    {
                        // A part that is not an integer becomes the word Invalid and raises the
                        // object's Invalid flag, which nothing here clears, so one bad part marks
                        // the whole object.
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares the original text, not the parsed number, so an
                        // integer written as "01" parses but falls to the default OFF.
                        switch (values[a])
                        {
                            case "0":
                                values[a] = "OFF"; break;

                            case "1":
                                values[a] = "HV"; break;

                            case "2":
                                values[a] = "LV"; break;

                            case "3":
                                values[a] = "TV"; break;

                            default:
                                values[a] = "OFF"; break;
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("IPICKUP"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    // Parsing uses the invariant culture with thousands allowed, so '.' is the
                    // decimal point and ',' a group separator: "1,250.5" reads as 1250.5.
                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // File type 4500 appends A and 4000 appends pu, both after rounding to two
                        // places, e.g. 1.236 becomes 1.24 A. For any other file type a parsed part
                        // is left as it was written.
                        if (Device.FileType == "4500")
                        {
                            number = (float)Math.Round(number, 2);
                            values[a] = number.ToString("0.00") + " A";
                        }
                        else if (Device.FileType == "4000")
                        {
                            number = (float)Math.Round(number, 2);
                            values[a] = number.ToString("0.00") + " pu";
                        }
                    }

                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("IHYSTERESIS"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Same rounding and units as the IPICKUP branch, chosen by the same file
                        // type check.
                        if (Device.FileType == "4500")
                        {
                            number = (float)Math.Round(number, 2);
                            values[a] = number.ToString("0.00") + " A";
                        }
                        else if (Device.FileType == "4000")
                        {
                            number = (float)Math.Round(number, 2);
                            values[a] = number.ToString("0.00") + " pu";
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TP1"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Math.Round rounds midpoints to even, so 0.125, which a float holds
                        // exactly, becomes 0.12 s, not 0.13 s.
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " s";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TD1"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " s";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TEMP_INPUT_SWITCH"))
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
                        // The text is matched, not the number, so 3 or any other integer besides
                        // 0, 1 and 2 shows as OFF.
                        switch (values[a])
                        {
                            case "0":
                                values[a] = "OFF"; break;

                            case "1":
                                values[a] = "HotSpot"; break;

                            case "2":
                                values[a] = "TopOil"; break;

                            default:
                                values[a] = "OFF"; break;
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TPICKUP"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The value is rounded to two places but printed with one, so the format
                        // does the final rounding: 85.46 becomes 85.5 deg.
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.0") + " deg";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("THYSTERESIS"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.0") + " deg";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TP2"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Same rounding as the second timers, shown in hours, e.g. 2 becomes 2.00
                        // hours.
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " hours";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("TD2"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;

                    if (!float.TryParse(values[a], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " hours";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("LOGIC_GATE_SWITCH"))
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
                        // Only the text 1 maps to AND; 2 and every other integer, including 0,
                        // give OR.
                        switch (values[a])
                        {
                            case "1":
                                values[a] = "AND"; break;

                            case "2":
                                values[a] = "OR"; break;

                            default:
                                values[a] = "OR"; break;
                        }
                    }
                }
                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }

            // Whatever seq the caller passed is replaced by the position from paramList, and names
            // not in that list get 1.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
