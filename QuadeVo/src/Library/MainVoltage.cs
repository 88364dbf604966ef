/*
 * Converts raw setting pairs for the DSHD1 and DSHD2 main voltage blocks into display text with
 * units. ParseKVP first prefixes the caller's block name to the parameter name and maps older
 * names through alterParamList. It then picks a formatter by the name's suffix and forwards the
 * pair, with its paramList position, to the base class. The constructor fills both lookup tables
 * before any parse. The threshold text also depends on the shared Device.FileVersion.
 */
using QuadeVo.Library;
using QuadeVo.ExtensionMethods;
using System.Globalization;
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using System;

namespace QuadeVo.Library
{
    /// <summary>
    /// Setting group for main voltage parameters, which arrive without their block prefix and are
    /// qualified here.
    /// </summary>
    public class MainVoltage : SettingObject
    {
        /// <summary>
        /// Positions 1 to 14 belong to the DSHD1 names and 15 to 28 to the DSHD2 names, in the
        /// order AddParamList adds them.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps an older prefixed name to its current name, so both spellings get the same
        /// formatting and the same position.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        private string ActualName = string.Empty;

        /// <summary>
        /// actualName is only stored in this class; both tables are filled before it is assigned.
        /// </summary>
        public MainVoltage(string name,string actualName,int id = 1) : base(name,id)
        {
            AddParamList();
            AlterParamList();
            ActualName = actualName;
        }

        public void AddParamList()
        {
            int i = 0;
            this.paramList.Add("DSHD1_MAIN_V_NAME", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_TP", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_FMINIMUM", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_FMAXIMUM", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_PKUP_CNT_THRESHOLD", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_NOMINAL_RATIO_ENAB", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_NOMINAL_RATIO_PICKUP", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_FUND_RATIO_ENAB", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_FUND_RATIO_PICKUP", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_TOTAL_SHD_ENAB", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_TOTAL_SHD_PICKUP", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_OPD_ENAB", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_DURATION", i += 1);
            this.paramList.Add("DSHD1_MAIN_V_OPD_THRESHOLD", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_NAME", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_TP", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_FMINIMUM", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_FMAXIMUM", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_PKUP_CNT_THRESHOLD", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_NOMINAL_RATIO_ENAB", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_NOMINAL_RATIO_PICKUP", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_FUND_RATIO_ENAB", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_FUND_RATIO_PICKUP", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_TOTAL_SHD_ENAB", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_TOTAL_SHD_PICKUP", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_OPD_ENAB", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_DURATION", i += 1);
            this.paramList.Add("DSHD2_MAIN_V_OPD_THRESHOLD", i += 1);
        }

        /// <summary>
        /// Uses Dictionary.Add, so a second call throws on the duplicate keys.
        /// </summary>
        public void AlterParamList()
        {
            this.alterParamList.Add("DSHD1_MAIN_V_OPER_MINUTE_ENAB", "DSHD1_MAIN_V_OPD_ENAB");
            this.alterParamList.Add("DSHD2_MAIN_V_OPER_MINUTE_ENAB", "DSHD2_MAIN_V_OPD_ENAB");
            this.alterParamList.Add("DSHD1_MAIN_V_OPER_MINUTE_PICKUP", "DSHD1_MAIN_V_OPD_THRESHOLD");
            this.alterParamList.Add("DSHD2_MAIN_V_OPER_MINUTE_PICKUP", "DSHD2_MAIN_V_OPD_THRESHOLD");
        }

        /// <summary>
        /// Joins the name argument with "_": "DSHD1" plus "MAIN_V_TP=0.5" gives the name
        /// "DSHD1_MAIN_V_TP". An empty name part stays empty and is not prefixed. The seq argument
        /// is replaced by the paramList lookup.
        /// </summary>
        public override void ParseKVP(string kvp, string name,int seq = 1)
        {
            var kvpArr = kvp.Split('=');
            var paramName = kvpArr[0].Trim();
            if(!string.IsNullOrEmpty(paramName))
            {
                paramName = name + "_" + paramName;
            }
            var paramValue = kvpArr.Count() > 1 ? kvpArr[1].Trim() : "";
            // The rename check must run after prefixing, because the table keys include the block
            // name. For example, "DSHD2_MAIN_V_OPER_MINUTE_PICKUP" becomes
            // "DSHD2_MAIN_V_OPD_THRESHOLD" and then takes the OPD_THRESHOLD branch.
            if (alterParamList.ContainsKey(paramName))
            {
                paramName = alterParamList[paramName];
                kvp = paramName + "=" + paramValue;
            }

            // The suffix tests run in this order and the first match wins. A name matching none of
            // them keeps its kvp as received, or as renamed above, without the block prefix.
            if (paramName.EndsWith("_NAME"))
            {
                // The value is kept as given; only the prefixed name is put in front of it.
                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("_TP"))
            {
                List<string> paramValues6 = null;
                paramValues6 = paramValue.SplitParamValue();
                for (int i = 0; i < paramValues6.Count; i++)
                {
                    float dblDuration;
                    // Unlike the other branches, this parse uses the invariant culture and allows
                    // thousands separators, so "1,000.5" parses whatever the machine's culture.
                    if (!float.TryParse(paramValues6[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dblDuration))
                    {
                        paramValues6[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Rounded to three places, formatted "0.000", parsed to decimal in the
                        // current culture and passed through CommonLib.RemoveUnwantedZeros before
                        // " s" is added.
                        dblDuration = (float)Math.Round(dblDuration, 3);
                        paramValues6[i] = (CommonLib.RemoveUnwantedZeros(decimal.Parse(dblDuration.ToString("0.000")))).ToString() + " s";
                    }
                }
                string newParamValue6 = paramValues6.JoinParamValues();
                kvp = paramName + "=" + newParamValue6;
            }
            else if (paramName.EndsWith("FMINIMUM") ||
                paramName.EndsWith("FMAXIMUM"))
            {
                List<string> paramValues6 = null;
                paramValues6 = paramValue.SplitParamValue();
                for (int i = 0; i < paramValues6.Count; i++)
                {
                    int dblDuration;
                    // Whole numbers only: "60" becomes "60 Hz" and "59.5" becomes "Invalid".
                    if (!int.TryParse(paramValues6[i], out dblDuration))
                    {
                        paramValues6[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        paramValues6[i] = dblDuration.ToString() + " Hz";
                    }
                }
                string newParamValue6 = paramValues6.JoinParamValues();
                kvp = paramName + "=" + newParamValue6;
            }
            else if (paramName.EndsWith("PKUP_CNT_THRESHOLD"))
            {
                List<string> paramValues6 = null;
                paramValues6 = paramValue.SplitParamValue();
                for (int i = 0; i < paramValues6.Count; i++)
                {
                    int dblDuration;
                    // The count is shown as a plain integer with no unit.
                    if (!int.TryParse(paramValues6[i], out dblDuration))
                    {
                        paramValues6[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        paramValues6[i] = dblDuration.ToString();
                    }
                }
                string newParamValue6 = paramValues6.JoinParamValues();
                kvp = paramName + "=" + newParamValue6;
            }
            else if (paramName.EndsWith("ENAB"))
            {
                List<string> paramValues6 = null;
                paramValues6 = paramValue.SplitParamValue();
                for (int i = 0; i < paramValues6.Count; i++)
                {
                    int dblDuration;
                    // Only the exact strings "0" and "1" map to Disabled and Enabled; other
                    // integers such as "2" give Disabled. The renamed OPD_ENAB names also land
                    // here.
                    if (!int.TryParse(paramValues6[i], out dblDuration))
                    {
                        paramValues6[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        switch(paramValues6[i])
                        {
                            case "0":
                                paramValues6[i] = "Disabled";
                                break;
                            case "1":
                                paramValues6[i] = "Enabled";
                                break;
                            default:
                                paramValues6[i] = "Disabled";
                                break;
                        }
                    }
                }
                string newParamValue6 = paramValues6.JoinParamValues();
                kvp = paramName + "=" + newParamValue6;
            }
            else if (paramName.EndsWith("PICKUP"))
            {
                List<string> paramValues6 = null;
                paramValues6 = paramValue.SplitParamValue();
                for (int i = 0; i < paramValues6.Count; i++)
                {
                    float dblDuration;
                    // Parsed in the current culture, rounded to one place, formatted "0.0" and
                    // passed through CommonLib.RemoveUnwantedZeros before " %" is added.
                    if (!float.TryParse(paramValues6[i], out dblDuration))
                    {
                        paramValues6[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        dblDuration = (float)Math.Round(dblDuration, 1);
                        paramValues6[i] = (CommonLib.RemoveUnwantedZeros(decimal.Parse(dblDuration.ToString("0.0")))).ToString() + " %";
                    }
                }
                string newParamValue6 = paramValues6.JoinParamValues();
                kvp = paramName + "=" + newParamValue6;
            }
            else if(paramName.EndsWith("OPD_THRESHOLD"))
            {
                List<string> paramValues6 = null;
                paramValues6 = paramValue.SplitParamValue();
                for (int i = 0; i < paramValues6.Count; i++)
                {
                    int dblDuration;
                    if (!int.TryParse(paramValues6[i], out dblDuration))
                    {
                        paramValues6[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else if (Device.FileVersion == "401")
                    {
                        paramValues6[i] = dblDuration.ToString() + " operations/minute";
                    }
                    else
                    {
                        paramValues6[i] = dblDuration.ToString() + " operations/duration";
                    }
                }
                string newParamValue6 = paramValues6.JoinParamValues();
                kvp = paramName + "=" + newParamValue6;
            }
            else if (paramName.EndsWith("DURATION"))
            {
                List<string> paramValues6 = null;
                paramValues6 = paramValue.SplitParamValue();
                for (int i = 0; i < paramValues6.Count; i++)
                {
                    int dblDuration;
                    if (!int.TryParse(paramValues6[i], out dblDuration))
                    {
                        paramValues6[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Whole minutes only: "10" becomes "10 minute".
                        paramValues6[i] = dblDuration.ToString() + " minute";
                    }
                }
                string newParamValue6 = paramValues6.JoinParamValues();
                kvp = paramName + "=" + newParamValue6;
            }

            if (!this.paramNoDisplayList.ContainsKey(paramName))
            {
                // A name missing from paramList gets position 1, the same as DSHD1_MAIN_V_NAME.
                seq = this.paramList.ContainsKey(paramName) ? this.paramList[paramName] : 1;
                
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
