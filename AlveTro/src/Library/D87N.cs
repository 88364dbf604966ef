/*
 * Turns restricted earth fault key=value lines for one winding section into display text and
 * forwards them to the SettingObject base with a sequence from paramList. ParseKVP prefixes each
 * key with the Name argument and an underscore, applies any alterParamList rename, then picks a
 * format by the key's suffix and rebuilds the line. The constructor fills the three dictionaries
 * before any parse, then stores actualName. A token that fails to parse becomes "Invalid" and sets
 * the object's Invalid flag.
 */
using AlveTro.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace AlveTro.Library
{
    /// <summary>
    /// Restricted earth fault settings for the HV, LV and TV windings. Keys are prefixed with the
    /// section name so that they match entries such as D87NHV_IOMIN.
    /// </summary>
    public class D87N : SettingObject
    {
        /// <summary>
        /// Keys here carry the section prefix. A line "S2=..." parsed with Name "D87NLV" looks up
        /// "D87NLV_S2" and gets 11, while any section name not listed gives sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a prefixed key to a replacement key. AlterParamList leaves it empty, so no rename
        /// happens.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = string.Empty;
        /// <summary>
        /// The dictionaries must be filled before the first ParseKVP. Repeating the Add calls on
        /// the same object would throw on duplicate keys.
        /// </summary>
        public D87N(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();

            ActualName = actualName;
        }

        /// <summary>
        /// Suffixes are tested with EndsWith in a fixed order, so the first match wins.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            // Only the text between the first and second '=' becomes the value, and a line with no
            // '=' gives an empty value.
            string[] sArray = kvp.Split("=");
            string sParameter = sArray[0].Trim();
            // An empty key gets no prefix, so it matches no list entry and reaches the base with
            // sequence 1.
            if (!string.IsNullOrEmpty(sParameter))
                sParameter = Name + "_" + sParameter;
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";
            // A rename replaces the line with the new key and the trimmed value, so the suffix
            // tests below see the new name.
            if (alterParamList.ContainsKey(sParameter))
            {
                sParameter = alterParamList[sParameter];
                kvp = sParameter + "=" + value;
            }

            // Matching is by suffix, so any key ending in one of these words gets that format
            // whatever its prefix.
            if (sParameter.EndsWith("ENABLED"))
            {
                List<string> enableValList = value.SplitParamValue();
                for (int i = 0; i < enableValList.Count; i++)
                {
                    int val = 0;
                    if (!int.TryParse(enableValList[i], out val))
                    {
                        enableValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (enableValList[i])
                        {
                            case "0":
                                enableValList[i] = "Disabled";
                                break;
                            case "1":
                                enableValList[i] = "Enabled";
                                break;
                            default:
                                // Any code other than 0 or 1 is shown as Disabled, which is the
                                // opposite of D87, where it is shown as Enabled.
                                enableValList[i] = "Disabled";
                                break;
                        }
                    }
                }
                string joinVal = enableValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter.EndsWith("IOMIN"))
            {
                List<string> iominValList = value.SplitParamValue();
                for (int i = 0; i < iominValList.Count; i++)
                {
                    float val = 0;
                    // NumberStyles.Float plus AllowThousands accepts exponents and ',' group
                    // separators, so "3e-1" gives "0.30 pu". The decimal NumberStyles.Number parse
                    // in D87 rejects exponents.
                    if (!float.TryParse(iominValList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                    {
                        iominValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The float widens to double for Math.Round and is cast back.
                        // ToString("0.00") pads to two places, so 1 becomes "1.00 pu", written
                        // with the current culture's separator.
                        val = (float)Math.Round(val, 2);
                        iominValList[i] = val.ToString("0.00") + " pu";
                    }
                }
                string joinVal = iominValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter.EndsWith("IRS"))
            {
                // IRS uses the same per-unit format as IOMIN.
                List<string> iominValList = value.SplitParamValue();
                for (int i = 0; i < iominValList.Count; i++)
                {
                    float val = 0;
                    if (!float.TryParse(iominValList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                    {
                        iominValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 2);
                        iominValList[i] = val.ToString("0.00") + " pu";
                    }
                }
                string joinVal = iominValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter.EndsWith("S1"))
            {
                // S1 and S2 get a "%" suffix with no scaling, so 25 shows as "25.00 %".
                List<string> sListVal = value.SplitParamValue();
                for (int i = 0; i < sListVal.Count; i++)
                {
                    float val = 0;
                    if (!float.TryParse(sListVal[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                    {
                        sListVal[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 2);
                        sListVal[i] = val.ToString("0.00") + " %";
                    }
                }
                string joinVal = sListVal.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter.EndsWith("S2"))
            {
                List<string> sListVal = value.SplitParamValue();
                for (int i = 0; i < sListVal.Count; i++)
                {
                    float val = 0;
                    if (!float.TryParse(sListVal[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                    {
                        sListVal[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 2);
                        sListVal[i] = val.ToString("0.00") + " %";
                    }
                }
                string joinVal = sListVal.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if(sParameter.EndsWith("NEU_CTRATIO"))
            {
                // The CT ratio is read as a single value, not a list, and is shown without a unit,
                // for example 400 gives "400.00".
                float val = 0;
                // An empty value fails this parse, so a missing ratio shows as "Invalid" and marks
                // the object invalid. The allowed group separators turn "1,200" into "1200.00".
                if (!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    val = (float)Math.Round(val, 2);
                    value = val.ToString("0.00");
                }
                kvp = sParameter + "=" + value;
            }
            // The IN1 and IN2 CT and digital control keys would need the prefixed form to match
            // here, because the key already carries the section prefix at this point.
            if (!paramNoDisplayList.ContainsKey(sParameter))
            {
                // The caller's seq is overwritten by the paramList lookup, so an unlisted key
                // always gets 1.
                seq = paramList.ContainsKey(sParameter) ? paramList[sParameter] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        public override void FormatXml(XmlElement e)
        {
            // Adds nothing to the base XML output.
            base.FormatXml(e);
        }
        /// <summary>
        /// The order sets the sequence: HV 1 to 6, LV 7 to 12, TV 13 to 18.
        /// </summary>
        public void AddParamList()
        {
            int iCount = 0;
            paramList.Add("D87NHV_ENABLED", ++iCount);
            paramList.Add("D87NHV_IOMIN", ++iCount);
            paramList.Add("D87NHV_IRS", ++iCount);
            paramList.Add("D87NHV_S1", ++iCount);
            paramList.Add("D87NHV_S2", ++iCount);
            paramList.Add("D87NHV_NEU_CTRATIO", ++iCount);
            paramList.Add("D87NLV_ENABLED", ++iCount);
            paramList.Add("D87NLV_IOMIN", ++iCount);
            paramList.Add("D87NLV_IRS", ++iCount);
            paramList.Add("D87NLV_S1", ++iCount);
            paramList.Add("D87NLV_S2", ++iCount);
            paramList.Add("D87NLV_NEU_CTRATIO", ++iCount);

            paramList.Add("D87NTV_ENABLED", ++iCount);
            paramList.Add("D87NTV_IOMIN", ++iCount);
            paramList.Add("D87NTV_IRS", ++iCount);
            paramList.Add("D87NTV_S1", ++iCount);
            paramList.Add("D87NTV_S2", ++iCount);
            paramList.Add("D87NTV_NEU_CTRATIO", ++iCount);
        }

        public void ParamNoDisplayList()
        {
            int iCount = 0;
            // These keys have no section prefix, while ParseKVP compares against the prefixed key.
            // The stored numbers are never read; only membership is checked.
            paramNoDisplayList.Add("IN1_CTFORMAT", ++iCount);
            paramNoDisplayList.Add("IN1_CT_PRIMARY", ++iCount);
            paramNoDisplayList.Add("IN1_DIGCONTROLS", ++iCount);
            paramNoDisplayList.Add("IN2_CTFORMAT", ++iCount);
            paramNoDisplayList.Add("IN2_CT_PRIMARY", ++iCount);
            paramNoDisplayList.Add("IN2_DIGCONTROLS", ++iCount);

        }

        /// <summary>
        /// Left empty, so the rename step in ParseKVP is never taken.
        /// </summary>
        public void AlterParamList()
        {
        }

    }
}
