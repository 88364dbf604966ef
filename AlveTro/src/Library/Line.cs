/*
 * Turns raw KEY=VALUE setting lines for two setting groups into display text and passes each one,
 * with a position number, to the SettingObject base. Line maps line-protection codes to labels and
 * adds units to numbers, while OutputContracts renames per-output timer and reset-type keys and
 * turns the RESET selector into a name read from Device lists. Both ParseKVP methods rewrite the
 * pair, look up the key's position in paramList (filled once by the constructor) and call
 * base.ParseKVP; a value that does not parse becomes "Invalid" and sets Invalid. For Line,
 * DISTANCE_UNITS must be parsed before LENGTH, or lengths get no unit suffix.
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
    /// Setting group whose ParseKVP rewrites each known key's value, or each of its several values,
    /// into readable text, then forwards it under the key's paramList position.
    /// </summary>
    public class Line : SettingObject
    {
        /// <summary>
        /// Maps each known key to its 1-based display position, in the order AddParamList adds
        /// them, so LINE_PROT_WINDING is 1 and INPUT_TYPE is 15.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// A key found here is dropped by ParseKVP and never reaches the base class.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Raw DISTANCE_UNITS codes, one per parsed value, kept so a later LENGTH entry can append
        /// the matching unit. Nothing in this class clears the list, so it keeps growing with each
        /// DISTANCE_UNITS line parsed on the same instance.
        /// </summary>
        List<string> unitVal = new List<string>();

        /// <summary>
        /// Fills paramList straight away, so ParseKVP can assign positions from the first call.
        /// </summary>
        public Line(string name, int id = 1) : base(name, id)
        {
            // AddParamList uses Dictionary.Add, so calling it a second time on the same instance
            // throws on the first duplicate key.
            AddParamList();
        }
        public void AddParamList()
        {
            // Pre-increment numbers positions from 1, and each key's position follows its place in
            // the list below.
            int c = 0;
            paramList.Add("LINE_PROT_WINDING", ++c);
            paramList.Add("LINE_CURRENT_INV", ++c);
            paramList.Add("DISTANCE_UNITS", ++c);
            paramList.Add("LENGTH", ++c);
            paramList.Add("FAULT_LOC_DISPLAY", ++c);
            paramList.Add("D21_FAULT_LOC_DISPLAY", ++c);
            paramList.Add("CCVT_ENAB", ++c);
            paramList.Add("Z1_MAG", ++c);
            paramList.Add("Z1_ANGLE", ++c);
            paramList.Add("Z0_MAG", ++c);
            paramList.Add("Z0_ANGLE", ++c);
            paramList.Add("K0_OVERRIDE", ++c);
            paramList.Add("K0_MAG", ++c);
            paramList.Add("K0_ANGLE", ++c);
            paramList.Add("INPUT_TYPE", ++c);
        }
        public void ParamNoDisplayList()
        {

        }
        /// <summary>
        /// Splits kvp at '=', rewrites the value according to its key and forwards the result with
        /// the key's position. Keys that no branch matches are forwarded unchanged, and only the
        /// text between the first and second '=' counts as the value.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var x = kvp.Split('=');
            string key = x[0].Trim();
            // A pair with no '=' gets an empty value, which every numeric branch below turns into
            // "Invalid".
            string val = x.Count() > 1 ? x[1].Trim() : "";

            //update enum value.
            if (key == "LINE_PROT_WINDING")
            {
                // SplitParamValue breaks one value into its separate items, and each item is
                // converted on its own before JoinParamValues puts them back together.
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    int iVal = 0;
                    // Parsing comes first so that non-numeric text is marked "Invalid". Text that
                    // parses but is not an exact case label, such as "01", falls to the default
                    // label.
                    if (!int.TryParse(ss[i], out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    // Code 2 gives "LV", and 1 or any other integer gives "HV".
                    switch (ss[i])
                    {
                        case "1": ss[i] = "HV"; break;
                        case "2": ss[i] = "LV"; break;
                        default: ss[i] = "HV"; break;
                    }
                }

                // The rebuilt kvp replaces the original, so the base class receives labels rather
                // than codes.
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "LINE_CURRENT_INV")
            {
                var ss = val.SplitParamValue();

                for (int i = 0; i < ss.Count; i++)
                {
                    int iVal = 0;
                    if (!int.TryParse(ss[i], out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    switch (ss[i])
                    {
                        // Only "1" gives Enabled, and any other integer falls back to Disabled.
                        case "0": ss[i] = "Disabled"; break;
                        case "1": ss[i] = "Enabled"; break;
                        default: ss[i] = "Disabled"; break;
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }

            //unit to show float value
            else if (key == "DISTANCE_UNITS")
            {
                var ss = val.SplitParamValue();

                for (int i = 0; i < ss.Count; i++)
                {
                    int iVal = 0;
                    if (!int.TryParse(ss[i], out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    // Only items that parse are recorded, so an invalid unit leaves unitVal
                    // shorter than the item list. Any LENGTH parsed afterwards then gets no unit
                    // suffix.
                    unitVal.Add(ss[i].Trim());
                    switch (ss[i])
                    {
                        // Code 2 gives "miles", and 1 or any other integer gives "km".
                        case "1": ss[i] = "km"; break;
                        case "2": ss[i] = "miles"; break;
                        default: ss[i] = "km"; break;
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "LENGTH")
            {
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    double iVal = 0;
                    // Thousands separators are allowed and the invariant culture is used, so
                    // "1,250.5" parses. The item keeps its original text, and only a unit is added
                    // to it.
                    if (!double.TryParse(ss[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else if (unitVal.Count == ss.Count)
                    {
                        if (unitVal[i] == "1")
                        {
                            ss[i] += " km";
                        }
                        else if (unitVal[i] == "2")
                        {
                            ss[i] += " miles";
                        }
                        else
                        {
                            ss[i] += " km";
                        }
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "FAULT_LOC_DISPLAY")
            {
                var ss = val.SplitParamValue();

                for (int i = 0; i < ss.Count; i++)
                {
                    int iVal = 0;
                    if (!int.TryParse(ss[i], out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    switch (ss[i])
                    {
                        // This flag and the D21 flag below fall back to Enabled for unknown
                        // integers, while CCVT_ENAB and K0_OVERRIDE fall back to Disabled.
                        case "0": ss[i] = "Disabled"; break;
                        case "1": ss[i] = "Enabled"; break;
                        default: ss[i] = "Enabled"; break;
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "D21_FAULT_LOC_DISPLAY")
            {
                var ss = val.SplitParamValue();

                for (int i = 0; i < ss.Count; i++)
                {
                    int iVal = 0;
                    if (!int.TryParse(ss[i], out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    switch (ss[i])
                    {
                        case "0": ss[i] = "Disabled"; break;
                        case "1": ss[i] = "Enabled"; break;
                        default: ss[i] = "Enabled"; break;
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "CCVT_ENAB")
            {
                var ss = val.SplitParamValue();

                for (int i = 0; i < ss.Count; i++)
                {
                    int iVal = 0;
                    if (!int.TryParse(ss[i], out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    switch (ss[i])
                    {
                        case "0": ss[i] = "Disabled"; break;
                        case "1": ss[i] = "Enabled"; break;
                        default: ss[i] = "Disabled"; break;
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "Z1_MAG")
            {
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    double iVal = 0;
                    // The magnitude keeps its original text with " ohm" appended, so "4.20" stays
                    // "4.20 ohm" and is not reformatted.
                    if (!double.TryParse(ss[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        ss[i] += " ohm";
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "Z1_ANGLE")
            {
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    double iVal = 0;
                    if (!double.TryParse(ss[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        // Angles are rounded to one decimal place, so 74.96 becomes "75.0 deg".
                        // ToString without a culture argument uses the current culture's decimal
                        // separator.
                        ss[i] = iVal.ToString("0.0") + " deg";
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "Z0_MAG")
            {
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    double iVal = 0;
                    if (!double.TryParse(ss[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        ss[i] += " ohm";
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "Z0_ANGLE")
            {
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    double iVal = 0;
                    // In this branch an unparseable angle is replaced with the text "75.00"
                    // instead of "Invalid", but Invalid is still set.
                    if (!double.TryParse(ss[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                    {
                        ss[i] = "75.00";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        // Same one-decimal formatting as Z1_ANGLE, with no unit added to the
                        // magnitude branches' text.
                        ss[i] = iVal.ToString("0.0") + " deg";
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "K0_OVERRIDE")
            {
                var ss = val.SplitParamValue();

                for (int i = 0; i < ss.Count; i++)
                {
                    int iVal = 0;
                    if (!int.TryParse(ss[i], out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    switch (ss[i])
                    {
                        case "0": ss[i] = "Disabled"; break;
                        case "1": ss[i] = "Enabled"; break;
                        default: ss[i] = "Disabled"; break;
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "K0_MAG")
            {
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    double iVal = 0;
                    if (!double.TryParse(ss[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        // The parsed value is not used here, so a valid K0 magnitude passes
                        // through exactly as written, with no unit.
                        ss[i] = $"{ss[i]}";
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key == "K0_ANGLE")
            {
                var ss = val.SplitParamValue();
                for (int i = 0; i < ss.Count; i++)
                {
                    double iVal = 0;
                    if (!double.TryParse(ss[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                    {
                        ss[i] = "Invalid";
                        this.Invalid = true;
                        continue;
                    }
                    else
                    {
                        ss[i] = iVal.ToString("0.0") + " deg";
                    }
                }
                string sTemp = ss.JoinParamValues();
                kvp = $"{key}={sTemp}";
            }
            else if (key.EndsWith("INPUT_TYPE"))
            {
                float iVal = 0;
                // The value is checked as a float but matched as text, so "1" gives "Analog
                // Current" while "1.0" parses and falls to the default "Winding Current".
                if (!float.TryParse(val, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                {
                    val = "Invalid";
                    this.Invalid = true;
                }
                else
                {
                    switch (val)
                    {
                        case "0": val = "Winding Current"; break;
                        case "1": val = "Analog Current"; break;
                        default: val = "Winding Current"; break;
                    }
                }
                kvp = $"{key}={val}";
            }
            // The position comes from paramList, and a key missing from it gets 1. This overrides
            // the seq argument the caller passed in.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;

                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing of its own to the base class's XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
    /// <summary>
    /// Setting group for 32 output contacts: their names, dropout timers, reset types and one RESET
    /// selector. Entries for outputs beyond the number held in Device.vOutput are not forwarded.
    /// </summary>
    public class OutputContracts : SettingObject
    {
        /// <summary>
        /// Positions 1–32 are OUTnNAME, 33–64 are Dropout_Timers_Output_n, 65–96 are
        /// Reset_Type_Output_n, and 97 is RESET.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Fills paramList before any parsing happens, and a second AddParamList call would throw
        /// on duplicate keys.
        /// </summary>
        public OutputContracts(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        /// <summary>
        /// Renames _TD and _TYPE keys to the names stored in paramList, converts values to display
        /// text, then forwards the pair only if its output number fits within Device.vOutput. For
        /// name entries, it also copies the raw value into the matching Device.vOutput element.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var x = kvp.Split('=');
            string key = x[0].Trim();
            string val = x.Count() > 1 ? x[1].Trim() : "";

            //update key name
            if (key.EndsWith("_TD"))
            {
                // The output number is the first '_' segment with its first three characters
                // removed, so "OUT5_TD" gives "5" and the key becomes "Dropout_Timers_Output_5". A
                // first segment shorter than three characters makes Substring throw.
                string s = key.Split("_")[0].Substring(3);
                key = $"Dropout_Timers_Output_{s}";

                float iVal = 0;
                if (!float.TryParse(val, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iVal))
                {
                    val = "Invalid";
                    this.Invalid = true;
                }
                else
                {
                    // Valid times keep their original text with " s" appended.
                    val += " s";
                }
                kvp = $"{key}={val}";
            }
            else if (key.EndsWith("_TYPE"))
            {
                string s = key.Split("_")[0].Substring(3);
                key = $"Reset_Type_Output_{s}";

                int iVal = 0;
                if (!int.TryParse(val, out iVal))
                {
                    val = "Invalid";
                    this.Invalid = true;
                }
                else
                {
                    // Matched as text, so only "1" and "2" select Latched and Pulsed, and any
                    // other integer gives Self Reset.
                    switch (val)
                    {
                        case "0": val = "Self Reset"; break;
                        case "1": val = "Latched"; break;
                        case "2": val = "Pulsed"; break;
                        default: val = "Self Reset"; break;

                    }
                }
                kvp = $"{key}={val}";
            }
            else if (key == "RESET")
            {
                // Decodes one selector into a source type and a 1-based number within it, with the
                // name read from the matching Device list. A value of 85 or above is left as the
                // bare number, and a negative value reaches the EI branch with a negative index.
                int iVal = 0;
                if (!int.TryParse(val, out iVal))
                {
                    val = "Invalid";
                    this.Invalid = true;
                }
                else if (val == "0")
                {
                    val = "Unused";
                }
                else if (int.Parse(val) < 25)
                {
                    // Values 1–24 select Device.vEI[val-1], so a value of 3 shows as "EI 3 [name
                    // of vEI[2]]".
                    val = $"EI {val} [{Device.vEI[int.Parse(val) - 1].GetName()}]";
                }
                else if (int.Parse(val) >= 25 && int.Parse(val) < 49)
                {
                    // Values 25–48 are numbered from 1 again: 30 gives "PL 6" with the name of
                    // vPLogic[5].
                    val = $"PL {int.Parse(val) - 24} [{Device.vPLogic[int.Parse(val) - 25].GetName()}]";
                }
                else if (int.Parse(val) >= 49 && int.Parse(val) < 79)
                {
                    // Values 49–78 subtract 48 for the shown number and 49 for the index, so 50
                    // gives "VI 2" with the name of vVI[1].
                    val = $"VI {int.Parse(val) - 48} [{Device.vVI[int.Parse(val) - 49].GetName()}]";
                }
                else if (int.Parse(val) >= 79 && int.Parse(val) < 85)
                {
                    // Values 79–84 give "SPC 1" to "SPC 6", taken from vControlCommands[0] to [5].
                    val = $"SPC {int.Parse(val) - 78} [{Device.vControlCommands[int.Parse(val) - 79].GetName()}]";
                }
                kvp = $"{key}={val}";
            }

            if (!paramNoDisplayList.ContainsKey(key))
            {
                // This looks up the renamed key, so the timer and reset-type branches above are
                // what let those entries find positions 33–96.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                if (key.EndsWith("NAME"))
                {
                    // Names are forwarded only for outputs that exist, and the unconverted value
                    // becomes that output's name. With 16 outputs, OUT17NAME (position 17) is
                    // dropped.
                    if (Device.vOutput.Count >= seq)
                    {
                        base.ParseKVP(kvp, seq);
                        Device.vOutput[seq - 1].SetName(val);
                    }
                }
                else if (key.StartsWith("Dropout_Timers"))
                {
                    // Timer positions start after the 32 names, so position minus 32 is the output
                    // number. With 16 outputs, Output_16 (position 48) passes and Output_17
                    // (position 49) is dropped.
                    if (Device.vOutput.Count + 32 >= seq) //offset of 32
                    {
                        base.ParseKVP(kvp, seq);
                    }
                }
                else if (key.StartsWith("Reset_Type"))
                {
                    // Reset-type positions start after 64 entries, so the same output limit is
                    // applied with an offset of 64.
                    if (Device.vOutput.Count + 64 >= seq)
                    {
                        base.ParseKVP(kvp, seq);
                    }
                }
                else
                {
                    // RESET (position 97) and keys not in paramList are always forwarded.
                    base.ParseKVP(kvp, seq);
                }
            }
        }
        /// <summary>
        /// Forwards to the base class without adding anything.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// The order of the Add calls sets the positions, and the offset checks in ParseKVP rely on
        /// exactly 32 entries in each of the first three groups.
        /// </summary>
        public void AddParamList()
        {
            int c = 0;
            paramList.Add("OUT1NAME", ++c);
            paramList.Add("OUT2NAME", ++c);
            paramList.Add("OUT3NAME", ++c);
            paramList.Add("OUT4NAME", ++c);
            paramList.Add("OUT5NAME", ++c);
            paramList.Add("OUT6NAME", ++c);
            paramList.Add("OUT7NAME", ++c);
            paramList.Add("OUT8NAME", ++c);
            paramList.Add("OUT9NAME", ++c);
            paramList.Add("OUT10NAME", ++c);
            paramList.Add("OUT11NAME", ++c);
            paramList.Add("OUT12NAME", ++c);
            paramList.Add("OUT13NAME", ++c);
            paramList.Add("OUT14NAME", ++c);
            paramList.Add("OUT15NAME", ++c);
            paramList.Add("OUT16NAME", ++c);
            paramList.Add("OUT17NAME", ++c);
            paramList.Add("OUT18NAME", ++c);
            paramList.Add("OUT19NAME", ++c);
            paramList.Add("OUT20NAME", ++c);
            paramList.Add("OUT21NAME", ++c);
            paramList.Add("OUT22NAME", ++c);
            paramList.Add("OUT23NAME", ++c);
            paramList.Add("OUT24NAME", ++c);
            paramList.Add("OUT25NAME", ++c);
            paramList.Add("OUT26NAME", ++c);
            paramList.Add("OUT27NAME", ++c);
            paramList.Add("OUT28NAME", ++c);
            paramList.Add("OUT29NAME", ++c);
            paramList.Add("OUT30NAME", ++c);
            paramList.Add("OUT31NAME", ++c);
            paramList.Add("OUT32NAME", ++c);

            //dropout timers
            paramList.Add("Dropout_Timers_Output_1", ++c);
            paramList.Add("Dropout_Timers_Output_2", ++c);
            paramList.Add("Dropout_Timers_Output_3", ++c);
            paramList.Add("Dropout_Timers_Output_4", ++c);
            paramList.Add("Dropout_Timers_Output_5", ++c);
            paramList.Add("Dropout_Timers_Output_6", ++c);
            paramList.Add("Dropout_Timers_Output_7", ++c);
            paramList.Add("Dropout_Timers_Output_8", ++c);
            paramList.Add("Dropout_Timers_Output_9", ++c);
            paramList.Add("Dropout_Timers_Output_10", ++c);
            paramList.Add("Dropout_Timers_Output_11", ++c);
            paramList.Add("Dropout_Timers_Output_12", ++c);
            paramList.Add("Dropout_Timers_Output_13", ++c);
            paramList.Add("Dropout_Timers_Output_14", ++c);
            paramList.Add("Dropout_Timers_Output_15", ++c);
            paramList.Add("Dropout_Timers_Output_16", ++c);
            paramList.Add("Dropout_Timers_Output_17", ++c);
            paramList.Add("Dropout_Timers_Output_18", ++c);
            paramList.Add("Dropout_Timers_Output_19", ++c);
            paramList.Add("Dropout_Timers_Output_20", ++c);
            paramList.Add("Dropout_Timers_Output_21", ++c);
            paramList.Add("Dropout_Timers_Output_22", ++c);
            paramList.Add("Dropout_Timers_Output_23", ++c);
            paramList.Add("Dropout_Timers_Output_24", ++c);
            paramList.Add("Dropout_Timers_Output_25", ++c);
            paramList.Add("Dropout_Timers_Output_26", ++c);
            paramList.Add("Dropout_Timers_Output_27", ++c);
            paramList.Add("Dropout_Timers_Output_28", ++c);
            paramList.Add("Dropout_Timers_Output_29", ++c);
            paramList.Add("Dropout_Timers_Output_30", ++c);
            paramList.Add("Dropout_Timers_Output_31", ++c);
            paramList.Add("Dropout_Timers_Output_32", ++c);

            //TYPE
            paramList.Add("Reset_Type_Output_1", ++c);
            paramList.Add("Reset_Type_Output_2", ++c);
            paramList.Add("Reset_Type_Output_3", ++c);
            paramList.Add("Reset_Type_Output_4", ++c);
            paramList.Add("Reset_Type_Output_5", ++c);
            paramList.Add("Reset_Type_Output_6", ++c);
            paramList.Add("Reset_Type_Output_7", ++c);
            paramList.Add("Reset_Type_Output_8", ++c);
            paramList.Add("Reset_Type_Output_9", ++c);
            paramList.Add("Reset_Type_Output_10", ++c);
            paramList.Add("Reset_Type_Output_11", ++c);
            paramList.Add("Reset_Type_Output_12", ++c);
            paramList.Add("Reset_Type_Output_13", ++c);
            paramList.Add("Reset_Type_Output_14", ++c);
            paramList.Add("Reset_Type_Output_15", ++c);
            paramList.Add("Reset_Type_Output_16", ++c);
            paramList.Add("Reset_Type_Output_17", ++c);
            paramList.Add("Reset_Type_Output_18", ++c);
            paramList.Add("Reset_Type_Output_19", ++c);
            paramList.Add("Reset_Type_Output_20", ++c);
            paramList.Add("Reset_Type_Output_21", ++c);
            paramList.Add("Reset_Type_Output_22", ++c);
            paramList.Add("Reset_Type_Output_23", ++c);
            paramList.Add("Reset_Type_Output_24", ++c);
            paramList.Add("Reset_Type_Output_25", ++c);
            paramList.Add("Reset_Type_Output_26", ++c);
            paramList.Add("Reset_Type_Output_27", ++c);
            paramList.Add("Reset_Type_Output_28", ++c);
            paramList.Add("Reset_Type_Output_29", ++c);
            paramList.Add("Reset_Type_Output_30", ++c);
            paramList.Add("Reset_Type_Output_31", ++c);
            paramList.Add("Reset_Type_Output_32", ++c);
            // RESET gets position 97, after the three groups of 32.
            paramList.Add("RESET", ++c);
        }
        public void ParamNoDisplayList()
        {

        }

    }
}
