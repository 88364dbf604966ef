/*
 * Turns raw key=value lines from a transformer system-parameter section into display text and
 * passes each one, with an ordering number, to the SettingObject base. The constructor fills three
 * tables first. paramList gives each canonical name its position, alterparamlist maps alternate
 * names onto canonical ones, and paramNoDisplayList names entries that are dropped. ParseKVP adds
 * the section name as a prefix to the key and picks a formatting branch by suffix or by exact
 * name. It turns numeric codes into words and units and marks unparseable values as Invalid, then
 * renames through alterparamlist and looks up the position. Some labels come from Device's vEI
 * list and FileVersion.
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
    /// Every formatted entry reaches the base through base.ParseKVP(kvp, seq); the Invalid member
    /// is only ever set to true in this class, never cleared.
    /// </summary>
    public class SystemParameters : SettingObject
    {
        /// <summary>
        /// Position of each canonical, section-prefixed name in display order; ParseKVP passes it
        /// as seq, and any name not listed gets 1, the same number as NAMEPLATE_PHASECAP.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Names whose entries ParseKVP drops instead of passing to the base; only the keys matter,
        /// the numbers are never read.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps an alternate full name to the canonical one, so alternate keys are stored under the
        /// canonical name and take its position.
        /// </summary>
        public Dictionary<string, string> alterparamlist = new Dictionary<string, string>();

        /// <summary>
        /// All three tables must be filled before ParseKVP runs, because every call reads them;
        /// each filler uses Dictionary.Add, which throws ArgumentException if the same name is
        /// added twice.
        /// </summary>
        public SystemParameters(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }
        /// <summary>
        /// Numbers names in the order they are added: the 35 fixed names get 1 to 35, for example
        /// NAMEPLATE_PHASECAP 1, HV_VOLTAGE 16 and IN87NAUTO_INPUT5 35.
        /// </summary>
        public void AddParamList()
        {
            int paramSeq = 0;
            paramList.Add("NAMEPLATE_PHASECAP", ++paramSeq);
            paramList.Add("NAMEPLATE_WINDINGS", ++paramSeq);
            paramList.Add("NAMEPLATE_TAPCHANGERATE", ++paramSeq);
            paramList.Add("NAMEPLATE_REFERENCE_PT", ++paramSeq);
            paramList.Add("NAMEPLATE_AUTOTRANSFORMER", ++paramSeq);
            paramList.Add("NAMEPLATE_TARGET_LATCH", ++paramSeq);
            paramList.Add("NAMEPLATE_TEMPRISE", ++paramSeq);
            paramList.Add("NAMEPLATE_COOL", ++paramSeq);
            paramList.Add("NAMEPLATE_TRISEHS", ++paramSeq);
            paramList.Add("NAMEPLATE_TRISETOP", ++paramSeq);
            paramList.Add("NAMEPLATE_TAUHS", ++paramSeq);
            paramList.Add("NAMEPLATE_TAUTOP", ++paramSeq);
            paramList.Add("NAMEPLATE_R", ++paramSeq);
            paramList.Add("NAMEPLATE_M", ++paramSeq);
            paramList.Add("NAMEPLATE_N", ++paramSeq);
            paramList.Add("HV_VOLTAGE", ++paramSeq);
            paramList.Add("HV_CONNECTION", ++paramSeq);
            paramList.Add("HV_PHASE", ++paramSeq);
            paramList.Add("LV_VOLTAGE", ++paramSeq);
            paramList.Add("LV_CONNECTION", ++paramSeq);
            paramList.Add("LV_PHASE", ++paramSeq);
            paramList.Add("TV_VOLTAGE", ++paramSeq);
            paramList.Add("TV_CONNECTION", ++paramSeq);
            paramList.Add("TV_PHASE", ++paramSeq);
            paramList.Add("V1_PT_PRIMARY", ++paramSeq);
            paramList.Add("V1_PT_SECONDARY", ++paramSeq);
            paramList.Add("V1_PT_TURNS_RATIO", ++paramSeq);
            paramList.Add("V2_PT_PRIMARY", ++paramSeq);
            paramList.Add("V2_PT_SECONDARY", ++paramSeq);
            paramList.Add("V2_PT_TURNS_RATIO", ++paramSeq);
            paramList.Add("VG_PT_PRIMARY", ++paramSeq);
            paramList.Add("VG_PT_SECONDARY", ++paramSeq);
            paramList.Add("VG_PT_TURNS_RATIO", ++paramSeq);
            paramList.Add("IN51N_INPUT5", ++paramSeq);
            paramList.Add("IN87NAUTO_INPUT5", ++paramSeq);
            // Seven names per input: INPUT1 takes 36 to 42 (WND_INPUT1 36, INPUT1_DIGCONTROLS 42),
            // and INPUT5 ends at 70.
            for (int i = 1; i <= 5; i++)
            {
                paramList.Add("WND_INPUT" + i, ++paramSeq);
                paramList.Add("INPUT" + i + "_CTCONN", ++paramSeq);
                paramList.Add("INPUT" + i + "_CTPHASE", ++paramSeq);
                paramList.Add("INPUT" + i + "_CT_PRIMARY", ++paramSeq);
                paramList.Add("INPUT" + i + "_CTFORMAT", ++paramSeq);
                paramList.Add("INPUT" + i + "_CTTURNS_RATIO", ++paramSeq);
                paramList.Add("INPUT" + i + "_DIGCONTROLS", ++paramSeq);
            }
            // Skips ten numbers, leaving 71 to 80 unused, so IN1_CT_PRIMARY gets 81 and
            // IN2_DIGCONTROLS 88.
            paramSeq += 10;
            for (int i = 1; i <= 2; i++)
            {
                paramList.Add("IN" + i + "_CT_PRIMARY", ++paramSeq);
                paramList.Add("IN" + i + "_CTFORMAT", ++paramSeq);
                paramList.Add("IN" + i + "_CTTURNS_RATIO", ++paramSeq);
                paramList.Add("IN" + i + "_DIGCONTROLS", ++paramSeq);
            }
            // Another gap of ten leaves 89 to 98 unused; the eight temperature-scaling names take
            // 99 to 106.
            paramSeq += 10;
            paramList.Add("TEMPSCALING_AMB_HIGHTEMP", ++paramSeq);
            paramList.Add("TEMPSCALING_AMB_LOWTEMP", ++paramSeq);
            paramList.Add("TEMPSCALING_AMB_HIGHCUR", ++paramSeq);
            paramList.Add("TEMPSCALING_AMB_LOWCUR", ++paramSeq);
            paramList.Add("TEMPSCALING_TOPOIL_HIGHTEMP", ++paramSeq);
            paramList.Add("TEMPSCALING_TOPOIL_LOWTEMP", ++paramSeq);
            paramList.Add("TEMPSCALING_TOPOIL_HIGHCUR", ++paramSeq);
            paramList.Add("TEMPSCALING_TOPOIL_LOWCUR", ++paramSeq);

        }
        /// <summary>
        /// Formats one raw line and forwards it; the seq argument is ignored and replaced by the
        /// paramList position. The three leading if blocks run independently, then at most one
        /// branch of the else-if chain starting at PT_TURNS_RATIO runs, so branch order decides
        /// which test wins, for example CT names are matched before the broad _INPUT test. A branch
        /// that fails to parse writes Invalid (or NA) and sets Invalid, but the entry is still
        /// forwarded.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            // Only the first two pieces are used: a line without '=' gives an empty value, and
            // text after a second '=' is dropped.
            var tmpKVP = kvp.Split('=');
            string paramName = tmpKVP[0].Trim();
            // The section name becomes a prefix, so key VOLTAGE in section HV gives HV_VOLTAGE; an
            // empty key stays empty, matches no branch and is forwarded unchanged with seq 1.
            if (!string.IsNullOrEmpty(paramName))
                paramName = name + "_" + paramName;
            string paramValue = tmpKVP.Count() > 1 ? tmpKVP[1].Trim() : "";
            // This block and the next two are separate ifs, so the else-if chain below is still
            // tested afterwards on the same name, with paramValue already rewritten.
            if (paramName.EndsWith("PT_PRIMARY"))
            {
                float temp = 0;
                // Parsing uses the invariant culture with thousands separators allowed, so
                // "1,234.5" reads as 1234.5; the ToString calls in this method use the current
                // culture.
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Rounds to two decimals before formatting, so "13.8" becomes "13.80 kV
                    // ph-ph".
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00") + " kV ph-ph";
                }

                kvp = paramName + "=" + paramValue;
            }
            if (paramName.EndsWith("PT_SECONDARY"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00") + " V ph-ph";
                }

                kvp = paramName + "=" + paramValue;
            }
            // Names such as NAMEPLATE_R, NAMEPLATE_M and NAMEPLATE_N get a bare number with two
            // decimals and no unit.
            if (paramName.EndsWith("_R") || paramName.EndsWith("_M") || paramName.EndsWith("_N"))
            {

                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00");
                }

                kvp = paramName + "=" + paramValue;

            }
            // Covers PT_TURNS_RATIO and every name ending in PTRATIO. The value is rounded to two
            // decimals but printed with one, so "120.456" gives 120.46 and then "120.5".
            if (paramName.EndsWith("PT_TURNS_RATIO") || paramName.EndsWith("V1_PTRATIO") || paramName.EndsWith("V2_PTRATIO") || paramName.EndsWith("PTRATIO"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.0");
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("PHASECAP"))
            {
                // Capacity text such as "25" becomes "25.0 MVA".
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.0") + " MVA";
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("WINDINGS"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // The switch compares the original text, not the parsed number, so "00" passes
                    // TryParse but falls to the default; only "0" gives 2 Winding, and every other
                    // integer gives 3 Winding.
                    switch (paramValue)
                    {
                        case "0":
                            paramValue = "2 Winding";
                            break;
                        case "1":
                            paramValue = "3 Winding";
                            break;
                        default:
                            paramValue = "3 Winding";
                            break;
                    };
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("TAPCHANGERATE"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // The number is parsed only to validate it; the text itself is kept unrounded,
                    // so "0.625" shows as "0.625 %".
                    paramValue += " %";
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("REFERENCE_PT") || paramName.EndsWith("PTSOURCE"))
            {
                // Also formats NAMEPLATE_PTSOURCE, which alterparamlist later renames to
                // NAMEPLATE_REFERENCE_PT; "2" gives LV and every other integer HV.
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {

                    switch (paramValue)
                    {
                        case "1":
                            paramValue = "HV";
                            break;
                        case "2":
                            paramValue = "LV";
                            break;
                        default:
                            paramValue = "HV";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("AUTOTRANSFORMER") || paramName.EndsWith("NORMAL_LOL_THS"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    // Unparseable text here shows as NA rather than Invalid, though the Invalid
                    // flag is still set.
                    paramValue = "NA";
                    Invalid = true;
                }
                else
                {
                    // "0" gives NO, "1" YES, any other integer NO; NAMEPLATE_NORMAL_LOL_THS shares
                    // this mapping and is later stored as NAMEPLATE_AUTOTRANSFORMER.
                    switch (paramValue)
                    {
                        case "0":
                            paramValue = "NO";
                            break;
                        case "1":
                            paramValue = "YES";
                            break;
                        default:
                            paramValue = "NO";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("TARGET_LATCH"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Only "0" disables; any other integer text, including "2", shows Enabled.
                    switch (paramValue)
                    {
                        case "0":
                            paramValue = "Disabled";
                            break;
                        case "1":
                            paramValue = "Enabled";
                            break;
                        default:
                            paramValue = "Enabled";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("TRISEHS") || paramName.EndsWith("TRISETOP"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Temperature rises get two decimals and a °C suffix, so "65" becomes "65.00
                    // °C".
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00") + " °C";
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("TEMPRISE"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // As with the tap change rate, the text is kept as typed with no rounding.
                    paramValue += " °C";
                }
                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("COOL"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Parsed as a float but matched as text, so "1.0" is valid yet falls to the
                    // default Self Cooled; codes 0 to 5 have their own descriptions.
                    switch (paramValue)
                    {
                        case "0":
                            paramValue = "Self Cooled";
                            break;
                        case "1":
                            paramValue = "Forced-air cooled (ONAN/ONAF) rated 133% or less of self-cooled rating";
                            break;
                        case "2":
                            paramValue = "Forced-oil cooled, directed flow (ODAF, ODWF, ONAN/ODAF/ODAF)";
                            break;
                        case "3":
                            paramValue = "Forced-air cooled (ONAN/ONAF/ONAF) rated over 133% of self-cooled rating";
                            break;
                        case "4":
                            paramValue = "Forced-oil cooled, non-directed flow (OFAF/OFWF, ONAN/OFAF/OFAF)";
                            break;
                        case "5":
                            paramValue = "User-defined";
                            break;
                        default:
                            paramValue = "Self Cooled";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("TAUHS") || paramName.EndsWith("TAUTOP"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Same two-decimal format and °C suffix as the temperature rise branch.
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00") + " °C";
                }

                kvp = paramName + "=" + paramValue;
            }

            else if (paramName.EndsWith("CTCONN"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // CT connection: "0" is Delta, any other integer Y.
                    switch (paramValue)
                    {
                        case "0":
                            paramValue = "Delta";
                            break;
                        case "1":
                            paramValue = "Y";
                            break;
                        default:
                            paramValue = "Y";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("CTPHASE"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // This CT phase table pairs each angle with its negative (1 is 180°, 2 is
                    // -30°, 3 is 30°); it differs from the winding phase table further down, where
                    // 1 is 60°, so the two code lists are not interchangeable.
                    switch (paramValue)
                    {
                        case "0":
                            paramValue = "0°";
                            break;
                        case "1":
                            paramValue = "180°";
                            break;
                        case "2":
                            paramValue = "-30°";
                            break;
                        case "3":
                            paramValue = "30°";
                            break;
                        case "4":
                            paramValue = "-60°";
                            break;
                        case "5":
                            paramValue = "60°";
                            break;
                        case "6":
                            paramValue = "-90°";
                            break;
                        case "7":
                            paramValue = "90°";
                            break;
                        case "8":
                            paramValue = "-120°";
                            break;
                        case "9":
                            paramValue = "120°";
                            break;
                        case "10":
                            paramValue = "-150°";
                            break;
                        case "11":
                            paramValue = "150°";
                            break;
                        default:
                            paramValue = "0°";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("CT_PRIMARY"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // A CT primary of "600" becomes "600.00 A".
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00") + " A";
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("CTFORMAT"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Only "3" selects 1 A; "2" and any other integer give 5 A.
                    switch (paramValue)
                    {
                        case "2":
                            paramValue = "5 A";
                            break;
                        case "3":
                            paramValue = "1 A";
                            break;
                        default:
                            paramValue = "5 A";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("CTTURNS_RATIO") || paramName.EndsWith("_CTTURNS"))
            {
                // Also formats the short _CTTURNS form, which alterparamlist later renames to the
                // matching _CTTURNS_RATIO name; two decimals, no unit.
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00");
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("DIGCONTROLS"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Input numbers 1..24 refer to entries in Device.vEI, 1-based.
                    if (int.Parse(paramValue) >= 1 && int.Parse(paramValue) < 25)
                    {
                        if (Device.vEI.Count < int.Parse(paramValue))
                        {
                            paramValue = "<none>";
                        }
                        else
                        {
                            // The label keeps the value text as given, so "3" gives "EI 3 [name of
                            // the third vEI entry]".
                            paramValue = "EI " + paramValue + $" [{Device.vEI[int.Parse(paramValue) - 1].GetName()}]";
                        }


                    }
                    else
                    {
                        // 0 and 25 or more mean no input is assigned.
                        paramValue = "<none>";
                    }
                }

                kvp = paramName + "=" + paramValue;
            }

            else if (paramName == "HV_VOLTAGE" || paramName == "LV_VOLTAGE" || paramName == "TV_VOLTAGE")
            {
                // These names are compared exactly, so they match only when the section prefix is
                // HV, LV or TV and the key is VOLTAGE.
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Rounded to two decimals but printed with one, so "138.04" gives "138.0 kV".
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.0") + " kV";
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName == "HV_CONNECTION" || paramName == "LV_CONNECTION" || paramName == "TV_CONNECTION")
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Winding connection uses the same codes as the CT connection: "0" Delta, any
                    // other integer Y.
                    switch (paramValue)
                    {
                        case "0":
                            paramValue = "Delta";
                            break;
                        case "1":
                            paramValue = "Y";
                            break;
                        default:
                            paramValue = "Y";
                            break;
                    }
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName == "HV_PHASE" || paramName == "LV_PHASE" || paramName == "TV_PHASE")
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // FileVersion "401" uses a six-code table, so codes 6 to 11, which have angles
                    // in the other table, show 0° for that version.
                    if (Device.FileVersion == "401")
                    {
                        switch (paramValue)
                        {
                            case "0":
                                paramValue = "0°";
                                break;
                            case "1":
                                paramValue = "60°";
                                break;
                            case "2":
                                paramValue = "180°";
                                break;
                            case "3":
                                paramValue = "-30°";
                                break;
                            case "4":
                                paramValue = "30°";
                                break;
                            case "5":
                                paramValue = "-60°";
                                break;
                            default:
                                paramValue = "0°";
                                break;
                        }
                    }
                    else
                    {
                        // Codes 0 to 5 match the 401 table; 6 to 11 add the remaining 30° steps,
                        // and anything outside 0 to 11 shows 0°.
                        switch (paramValue)
                        {
                            case "0":
                                paramValue = "0°";
                                break;
                            case "1":
                                paramValue = "60°";
                                break;
                            case "2":
                                paramValue = "180°";
                                break;
                            case "3":
                                paramValue = "-30°";
                                break;
                            case "4":
                                paramValue = "30°";
                                break;
                            case "5":
                                paramValue = "-60°";
                                break;
                            case "6":
                                paramValue = "120°";
                                break;
                            case "7":
                                paramValue = "-120°";
                                break;
                            case "8":
                                paramValue = "90°";
                                break;
                            case "9":
                                paramValue = "150°";
                                break;
                            case "10":
                                paramValue = "-150°";
                                break;
                            case "11":
                                paramValue = "-90°";
                                break;
                            default:
                                paramValue = "0°";
                                break;
                        }
                    }
                }
                kvp = paramName + "=" + paramValue;
            }
            else if (paramName == "IN51N_INPUT5")
            {
                // These two input names are tested before the generic _INPUT branch, so they keep
                // their own names instead of becoming WND_INPUTn; an integer 1 is normalised to
                // "1" and other integers stay as typed.
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    if (temp == 1)
                    {
                        paramValue = "1";
                    }
                }
                kvp = paramName + "=" + paramValue;
            }
            else if (paramName == "IN87NAUTO_INPUT5")
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    if (temp == 1)
                    {
                        paramValue = "1";
                    }
                }
                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.Contains("_INPUT"))
            {
                // Any other name containing _INPUT is a per-section winding flag: HV_INPUT3 with
                // value 1 becomes WND_INPUT3=HV, while value 0 becomes WND_INPUT3=0.
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    if (temp == 1)
                    {
                        paramValue = paramName.Split("_")[0];
                    }
                }
                // The rename uses the second underscore-separated piece and happens even when the
                // value is Invalid; the result takes the WND_INPUTn position from paramList.
                paramName = "WND_" + paramName.Split("_")[1];
                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("_HIGHTEMP") || paramName.EndsWith("_LOWTEMP"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Temperature scaling limits keep one decimal, so "85.26" gives "85.3 °C".
                    temp = (float)Math.Round(temp, 1);
                    paramValue = temp.ToString("0.0") + " °C";
                }

                kvp = paramName + "=" + paramValue;
            }
            else if (paramName.EndsWith("_HIGHCUR") || paramName.EndsWith("_LOWCUR"))
            {
                float temp = 0;
                if (!float.TryParse(paramValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Current scaling limits keep two decimals with an mA suffix, so "20" gives
                    // "20.00 mA".
                    temp = (float)Math.Round(temp, 2);
                    paramValue = temp.ToString("0.00") + " mA";
                }

                kvp = paramName + "=" + paramValue;
            }

            // Renaming happens after formatting, so the branch is chosen by the alternate name and
            // only the stored name changes; the already formatted value is kept.
            if (alterparamlist.ContainsKey(paramName))
            {
                paramName = alterparamlist[paramName];
                kvp = paramName + "=" + paramValue;
            }
            // Entries in paramNoDisplayList, such as NAMEPLATE_IMP, are dropped here, after all
            // formatting and renaming.
            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                // Unknown names share seq 1, the position of NAMEPLATE_PHASECAP.
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        /// <summary>
        /// Adds nothing to the base XML output; all formatting happened earlier in ParseKVP.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Only NAMEPLATE_IMP is hidden; ParseKVP checks membership and never reads the number.
        /// </summary>
        public void ParamNoDisplayList()
        {
            int paramSeq = 0;
            paramNoDisplayList.Add("NAMEPLATE_IMP", ++paramSeq);
        }
        /// <summary>
        /// Keys are full section-prefixed names; the PT ratio spellings land on V1_PT_TURNS_RATIO,
        /// V2_PT_TURNS_RATIO or VG_PT_TURNS_RATIO.
        /// </summary>
        public void AlterParamList()
        {
            alterparamlist.Add("NAMEPLATE_PTSOURCE", "NAMEPLATE_REFERENCE_PT");
            alterparamlist.Add("NAMEPLATE_NORMAL_LOL_THS", "NAMEPLATE_AUTOTRANSFORMER");
            alterparamlist.Add("NAMEPLATE_PTRATIO", "V1_PT_TURNS_RATIO");
            alterparamlist.Add("NAMEPLATE_V1_PTRATIO", "V1_PT_TURNS_RATIO");
            alterparamlist.Add("NAMEPLATE_V2_PTRATIO", "V2_PT_TURNS_RATIO");
            alterparamlist.Add("NAMEPLATE_VOPEN_PTRATIO", "VG_PT_TURNS_RATIO");
            // Short CT turns names for INPUT1 to INPUT5 and IN1 to IN2 map onto the _CTTURNS_RATIO
            // names registered in paramList.
            for (int i = 1; i <= 5; i++)
            {
                alterparamlist.Add("INPUT" + i + "_CTTURNS", "INPUT" + i + "_CTTURNS_RATIO");
            }
            for (int i = 1; i <= 2; i++)
            {
                alterparamlist.Add("IN" + i + "_CTTURNS", "IN" + i + "_CTTURNS_RATIO");
            }
        }
    }
}
