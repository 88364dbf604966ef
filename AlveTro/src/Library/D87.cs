/*
 * Turns differential-protection key=value lines into display text and passes each one to the
 * SettingObject base with a fixed display sequence. The constructor fills paramList (key to
 * sequence) and paramNoDisplayList (keys to hide) before any parse, and ParseKVP reads both. Each
 * parse splits the line at '=' and rewrites every token of a known key by its kind: on/off codes,
 * per-unit, percent, seconds, or code tables chosen by Device.FileType. A token that does not
 * parse becomes "Invalid" and sets the object's Invalid flag, and the rewritten line is then
 * forwarded. Keys are compared exactly and case-sensitively.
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
    /// Differential settings. Unlike D81 and D87N, keys are matched exactly, with no section
    /// prefix, and several labels depend on Device.FileType.
    /// </summary>
    public class D87 : SettingObject
    {
        /// <summary>
        /// Maps each key to its display sequence. A key that is not in this map is still forwarded,
        /// but it gets sequence 1, the same as ENABLED.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys listed here are parsed but not passed to the base. ParseKVP only checks membership,
        /// so the numbers stored with the keys play no part.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Both dictionaries are filled here because ParseKVP looks them up. Calling AddParamList
        /// again on the same object would throw on its first key, since that key is already
        /// present.
        /// </summary>
        public D87(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        /// <summary>
        /// Each known key formats its comma-separated values in its own way. Unknown keys are
        /// passed on unchanged, with sequence 1.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // The line is split at every '=', so only the text between the first and second '='
            // becomes the value. A line with no '=' gives an empty value and uses the whole
            // trimmed line as the key.
            string[] sArray = kvp.Split("=");
            string sParameter = sArray[0].Trim();
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";

            // Each branch below replaces kvp with the key and the rebuilt values. A key that
            // matches no branch leaves kvp exactly as received, untrimmed.
            if (sParameter == "ENABLED")
            {
                List<string> enableValList = value.SplitParamValue();
                for (int i = 0; i < enableValList.Count; i++)
                {
                    int val = 0;
                    // The int parse only checks that the token is an integer. The mapping then
                    // switches on the token text, so "01" parses but falls to the default case.
                    if (!int.TryParse(enableValList[i], out val))
                    {
                        enableValList[i] = "Invalid";
                        // One bad token sets Invalid for the whole object, but the loop still
                        // converts the remaining tokens.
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
                            // Any nonzero code other than 1 is also shown as Enabled.
                            default:
                                enableValList[i] = "Enabled";
                                break;
                        }
                    }
                }
                string joinVal = enableValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter == "IOMIN" || sParameter == "IRS" || sParameter == "I5" || sParameter == "HIGH" ||
                sParameter == "ALARM_PICKUP")
            {
                List<string> iominValList = value.SplitParamValue();
                for (int i = 0; i < iominValList.Count; i++)
                {
                    decimal val = 0;
                    // NumberStyles.Number with the invariant culture accepts '.' as the decimal
                    // point, a sign and ',' group separators, but no exponent. For example, "1e-1"
                    // becomes "Invalid".
                    if (!decimal.TryParse(iominValList[i], NumberStyles.Number, CultureInfo.InvariantCulture, out val))
                    {
                        iominValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // For file type "4000", I5 is shown without the "pu" unit, for example 0.2
                        // gives "0.20".
                        if(Device.FileType == "4000" && sParameter == "I5")
                        {
                            // The continue skips the unit-appending step below, so for this case
                            // the token is only rounded and padded.
                            val = Math.Round(val, 2);
                            iominValList[i] = val.ToString("0.00");
                            continue;
                        }
                        // Math.Round on a decimal rounds halves to even, so 0.125 gives 0.12 and
                        // 0.135 gives 0.14. ToString pads to two places, so 1 becomes "1.00 pu".
                        // The output uses the current culture's separator, although the input was
                        // parsed with the invariant one.
                        val = Math.Round(val, 2);
                        iominValList[i] = val.ToString("0.00") + " pu";
                    }
                }
                string joinVal = iominValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter == "I2")
            {
                // I2 uses the same decimal parse as the per-unit keys above, but its unit depends
                // on Device.FileType.
                List<string> iominValList = value.SplitParamValue();
                for (int i = 0; i < iominValList.Count; i++)
                {
                    decimal val = 0;
                    if (!decimal.TryParse(iominValList[i], NumberStyles.Number, CultureInfo.InvariantCulture, out val))
                    {
                        iominValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // I2 gets "pu" only for file type "4500". For "4000" it is shown bare. For
                        // any other type the raw token is left as it is.
                        if(Device.FileType == "4500")
                        {
                            val = Math.Round(val, 2);
                            iominValList[i] = val.ToString("0.00") + " pu";
                        }
                        else if(Device.FileType == "4000")
                        {
                            val = Math.Round(val, 2);
                            iominValList[i] = val.ToString("0.00");
                        }
                        
                    }
                }
                string joinVal = iominValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if(sParameter == "S1" || sParameter == "S2" )
            {
                List<string> sListVal = value.SplitParamValue();
                for (int i = 0; i < sListVal.Count; i++)
                {
                    decimal val = 0;
                    if (!decimal.TryParse(sListVal[i], NumberStyles.Number, CultureInfo.InvariantCulture, out val))
                    {
                        sListVal[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The number is shown as given and not scaled by 100, so 0.5 gives "0.50
                        // %".
                        val = Math.Round(val, 2);
                        sListVal[i] = val.ToString("0.00") + " %";
                    }
                }
                string joinVal = sListVal.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter == "ALARM_DELAY")
            {
                List<string> tListVal = value.SplitParamValue();
                for (int i = 0; i < tListVal.Count; i++)
                {
                    decimal val = 0;
                    if (!decimal.TryParse(tListVal[i], NumberStyles.Number, CultureInfo.InvariantCulture, out val))
                    {
                        tListVal[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Half-to-even rounding applies here as well, so 2.345 gives "2.34 s".
                        val = Math.Round(val, 2);
                        tListVal[i] = val.ToString("0.00") + " s";
                    }
                }
                string joinVal = tListVal.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter == "I2_CROSSBLOCK_ENAB")
            {
                List<string> i2ValList = value.SplitParamValue();
                for (int i = 0; i < i2ValList.Count; i++)
                {
                    int val = 0;
                    // A non-integer token is flagged Invalid for every file type, even for types
                    // where valid codes are kept raw.
                    if (!int.TryParse(i2ValList[i], out val))
                    {
                        i2ValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The same code means different things for the two file types: 0 is "OFF"
                        // for "4500" but "2 out of 3" for "4000". Codes not listed default to
                        // "Cross". For other file types the raw code is kept.
                        if (Device.FileType == "4500")
                        {
                            // The switch is on the token text, so "03" parses as an integer but
                            // falls to the default and shows "Cross" rather than "2 out of 3".
                            switch (i2ValList[i])
                            {
                                case "0":
                                    i2ValList[i] = "OFF";
                                    break;
                                case "1":
                                    i2ValList[i] = "Cross";
                                    break;
                                case "2":
                                    i2ValList[i] = "Phase";
                                    break;
                                case "3":
                                    i2ValList[i] = "2 out of 3";
                                    break;
                                default:
                                    i2ValList[i] = "Cross";
                                    break;
                            }
                        }
                        else if (Device.FileType == "4000")
                        {
                            switch (i2ValList[i])
                            {
                                case "0":
                                    i2ValList[i] = "2 out of 3";
                                    break;
                                case "1":
                                    i2ValList[i] = "Cross";
                                    break;
                                default:
                                    i2ValList[i] = "Cross";
                                    break;
                            }
                        }
                    }
                }
                string joinVal = i2ValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter == "I5RESTRAINT_ENAB")
            {
                List<string> i5ValList = value.SplitParamValue();
                for (int i = 0; i < i5ValList.Count; i++)
                {
                    int val = 0;
                    if (!int.TryParse(i5ValList[i], out val))
                    {
                        i5ValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // This uses the same table as ENABLED: 0 is Disabled and every other
                        // integer token is Enabled.
                        switch (i5ValList[i])
                        {
                            case "0":
                                i5ValList[i] = "Disabled";
                                break;
                            case "1":
                                i5ValList[i] = "Enabled";
                                break;
                            default:
                                i5ValList[i] = "Enabled";
                                break;
                        }
                    }
                }
                string joinVal = i5ValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }

            // paramNoDisplayList is left empty, so every key is forwarded. The formatting above
            // has already run and may have set Invalid, even for a key that would be hidden.
            if (!paramNoDisplayList.ContainsKey(sParameter))
            {
                // This overwrites the seq argument, so any sequence the caller passes is ignored.
                // For example, I2 always gets 10 and an unknown key gets 1.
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
        /// Sets the display sequence from 1 to 12 in the order the entries are added. Adding the
        /// same key twice throws.
        /// </summary>
        public void AddParamList()
        {
            // The pre-increment starts the sequence at 1. Moving a line renumbers every key after
            // it.
            int iCount = 0;
            paramList.Add("ENABLED", ++iCount);
            paramList.Add("IOMIN", ++iCount);
            paramList.Add("ALARM_PICKUP", ++iCount);
            paramList.Add("ALARM_DELAY", ++iCount);
            paramList.Add("IRS", ++iCount);
            paramList.Add("S1", ++iCount);
            paramList.Add("S2", ++iCount);
            paramList.Add("HIGH", ++iCount);
            paramList.Add("I2_CROSSBLOCK_ENAB", ++iCount);
            paramList.Add("I2", ++iCount);
            paramList.Add("I5RESTRAINT_ENAB", ++iCount);
            paramList.Add("I5", ++iCount);

        }

        /// <summary>
        /// Left empty, so no key is hidden from the base.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }

    }
}
