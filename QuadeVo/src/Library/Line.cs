/*
 * Turns raw "NAME=value" line-parameter settings into display text with units, and passes each one
 * on with a fixed display position. The constructor fills paramList with every known name and its
 * 1-based position. ParseKVP splits the incoming pair and rewrites the value by name: it rounds
 * numbers, adds units such as kV Pri, ohm, deg, % or :1, and maps 0/1 flags to Disabled/Enabled.
 * It then hands the rebuilt pair and the looked-up position to the base SettingObject.ParseKVP. A
 * value that fails to parse sets the inherited Invalid flag, which this class only ever sets to
 * true and never clears.
 */
using QuadeVo.Library;
using QuadeVo.ExtensionMethods;
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using System;

namespace QuadeVo.Library
{
    /// <summary>
    /// Setting group for a line's parameters; beyond SettingObject, it adds the name-to-position
    /// tables and the per-name value formatting.
    /// </summary>
    public class Line : SettingObject
    {
        /// <summary>
        /// Maps each recognised parameter name to its position: 1 for VOLTAGE up to 21 for
        /// KM2_ANGLE, in the order AddParamList adds them. ParseKVP passes that position to the
        /// base as seq.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Names present here are not forwarded to the base by ParseKVP; nothing in this class adds
        /// entries, so as written every name gets through.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private List<string> unitVal = new List<string>();

        /// <summary>
        /// Fills paramList in the constructor so the positions exist before the first ParseKVP
        /// call.
        /// </summary>
        public Line(string name,int id = 1) : base(name,id)
        {
            AddParamList();
        }

        /// <summary>
        /// The pre-increment i += 1 gives the first name 1, not 0. Calling this twice throws,
        /// because Dictionary.Add rejects a duplicate key. Inserting a name in the middle shifts
        /// the position of every name after it.
        /// </summary>
        public void AddParamList()
        {
            int i=0;
            this.paramList.Add("VOLTAGE", i += 1);
            this.paramList.Add("LENGTH", i += 1);
            this.paramList.Add("CT_RATIO", i += 1);
            this.paramList.Add("AUX_CT_INPUT_ENAB", i += 1);
            this.paramList.Add("CCVT_ENAB", i += 1);
            this.paramList.Add("PT_RATIO", i += 1);
            this.paramList.Add("Z1_MAG", i += 1);
            this.paramList.Add("Z1_ANGLE", i += 1);
            this.paramList.Add("Z0_MAG", i += 1);
            this.paramList.Add("Z0_ANGLE", i += 1);
            this.paramList.Add("COMPENS_ENAB", i += 1);
            this.paramList.Add("COMPENSATION", i += 1);
            this.paramList.Add("K0_OVERRIDE", i += 1);
            this.paramList.Add("K0_MAG", i += 1);
            this.paramList.Add("K0_ANGLE", i += 1);
            this.paramList.Add("KM1_ENAB", i += 1);
            this.paramList.Add("KM1_MAG", i += 1);
            this.paramList.Add("KM1_ANGLE", i += 1);
            this.paramList.Add("KM2_ENAB", i += 1);
            this.paramList.Add("KM2_MAG", i += 1);
            this.paramList.Add("KM2_ANGLE", i += 1);
        }

        public void ParamNoDisplayList()
        {

        }

        /// <summary>
        /// Only the text before the first '=' is the name, and only the text between the first and
        /// second '=' is the value. A pair with no '=' gets an empty value, which fails every
        /// numeric parse below and becomes "Invalid". The caller's seq argument is not used; it is
        /// replaced by the paramList position. A name matched by no case is forwarded with its text
        /// unchanged.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var kvpArr = kvp.Split('=');
            var paramName = kvpArr[0].Trim();
            var paramValue = kvpArr.Count() > 1 ? kvpArr[1].Trim() : "";
            switch (paramName)
            {
                // A single value, not split into a list: "115" becomes "115.00 kV Pri" and "abc"
                // becomes "Invalid". float.TryParse here uses the current culture.
                case "VOLTAGE":
                    // Declared in the switch block's shared scope, so no other case section can
                    // declare a variable with this name.
                    float dblDuration;
                    if (!float.TryParse(paramValue, out dblDuration))
                    {
                        paramValue = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Math.Round works on double, and the cast back to float can add tiny
                        // error; the "0.00" format hides it, so 13.8 shows as "13.80".
                        dblDuration = (float)Math.Round(dblDuration, 2);
                        paramValue = dblDuration.ToString("0.00") + " kV Pri";
                    }
                    kvp = paramName + "=" + paramValue;
                    break;
                // Each element of the split list is checked on its own. One bad element becomes
                // "Invalid" while the others are still formatted, and the list is then joined back
                // with JoinParamValues.
                case "LENGTH":
                    // Declared here but reassigned and used by the later case sections, because a
                    // switch block is one scope. Deleting or moving this declaration would stop
                    // those sections from compiling.
                    List<string> paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            // Two decimals and no unit, so "12.3" becomes "12.30".
                            dblDuration1 = (float)Math.Round(dblDuration1, 2);
                            paramValues9[i] = dblDuration1.ToString("0.00");
                        }
                    }
                    string newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // A magnitude in ohms: "4.567" rounds to 4.57 and becomes "4.57 ohm".
                case "Z1_MAG":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            dblDuration1 = (float)Math.Round(dblDuration1, 2);
                            paramValues9[i] = dblDuration1.ToString("0.00") + " ohm";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Angles are not rounded first; the "0.0" format does the rounding, so "84.96"
                // becomes "85.0 deg".
                case "Z1_ANGLE":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            paramValues9[i] = dblDuration1.ToString("0.0") + " deg";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same two-decimal rounding and " ohm" unit as Z1_MAG, so "12" becomes "12.00
                // ohm".
                case "Z0_MAG":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            dblDuration1 = (float)Math.Round(dblDuration1, 2);
                            paramValues9[i] = dblDuration1.ToString("0.00") + " ohm";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // A value that parses is formatted like Z1_ANGLE, so "75" becomes "75.0 deg".
                case "Z0_ANGLE":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "75.00";
                            this.Invalid = true;
                        }
                        else
                        {
                            paramValues9[i] = dblDuration1.ToString("0.0") + " deg";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Each element is first checked as an integer. Only the exact strings "0" and "1"
                // map to Disabled and Enabled, so other integer text such as "2", "-1" or "01"
                // falls to Disabled, and non-integer text such as "yes" becomes "Invalid".
                case "K0_OVERRIDE":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        int dblDuration1;
                        if (!int.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            // The switch tests the original text, not the parsed integer, which is
                            // why "01" gives Disabled even though it parses as 1.
                            switch(paramValues9[i])
                            {
                                case "0":
                                    paramValues9[i] = "Disabled";
                                    break;
                                case "1":
                                    paramValues9[i] = "Enabled";
                                    break;
                                default:
                                    paramValues9[i] = "Disabled";
                                    break;
                            }
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Two decimals and no unit, so "0.8" becomes "0.80".
                case "K0_MAG":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            dblDuration1 = (float)Math.Round(dblDuration1, 2);
                            paramValues9[i] = dblDuration1.ToString("0.00");
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same angle format as Z1_ANGLE: "-3.04" becomes "-3.0 deg".
                case "K0_ANGLE":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            paramValues9[i] = dblDuration1.ToString("0.0") + " deg";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same 0/1 mapping as K0_OVERRIDE, applied to each list element.
                case "KM1_ENAB":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        int dblDuration1;
                        if (!int.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            switch (paramValues9[i])
                            {
                                case "0":
                                    paramValues9[i] = "Disabled";
                                    break;
                                case "1":
                                    paramValues9[i] = "Enabled";
                                    break;
                                default:
                                    paramValues9[i] = "Disabled";
                                    break;
                            }
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same as K0_MAG: two decimals, no unit.
                case "KM1_MAG":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            dblDuration1 = (float)Math.Round(dblDuration1, 2);
                            paramValues9[i] = dblDuration1.ToString("0.00");
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same angle format: no rounding before the "0.0" format, then " deg".
                case "KM1_ANGLE":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            paramValues9[i] = dblDuration1.ToString("0.0") + " deg";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same 0/1 mapping as K0_OVERRIDE and KM1_ENAB.
                case "KM2_ENAB":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        int dblDuration1;
                        if (!int.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            switch (paramValues9[i])
                            {
                                case "0":
                                    paramValues9[i] = "Disabled";
                                    break;
                                case "1":
                                    paramValues9[i] = "Enabled";
                                    break;
                                default:
                                    paramValues9[i] = "Disabled";
                                    break;
                            }
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same as K0_MAG and KM1_MAG, so "1.005" is rounded to two places and shown
                // without a unit.
                case "KM2_MAG":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            dblDuration1 = (float)Math.Round(dblDuration1, 2);
                            paramValues9[i] = dblDuration1.ToString("0.00");
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same angle format as KM1_ANGLE.
                case "KM2_ANGLE":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            paramValues9[i] = dblDuration1.ToString("0.0") + " deg";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Same per-element 0/1 mapping as the other list-valued flags.
                case "COMPENS_ENAB":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        int dblDuration1;
                        if (!int.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            switch (paramValues9[i])
                            {
                                case "0":
                                    paramValues9[i] = "Disabled";
                                    break;
                                case "1":
                                    paramValues9[i] = "Enabled";
                                    break;
                                default:
                                    paramValues9[i] = "Disabled";
                                    break;
                            }
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Not rounded before formatting: the "0.0" format plus " %" turns "80" into "80.0
                // %".
                case "COMPENSATION":
                    paramValues9 = null;
                    paramValues9 = paramValue.SplitParamValue();
                    for (int i = 0; i < paramValues9.Count; i++)
                    {
                        double dblDuration1;
                        if (!double.TryParse(paramValues9[i], out dblDuration1))
                        {
                            paramValues9[i] = "Invalid";
                            this.Invalid = true;
                        }
                        else
                        {
                            // The percent sign is joined with a leading space, matching the other
                            // units.
                            paramValues9[i] = dblDuration1.ToString("0.0") + " %";
                        }
                    }
                    newParamValue9 = paramValues9.JoinParamValues();
                    kvp = paramName + "=" + newParamValue9;
                    break;
                // Both flags share one section and, unlike the list-valued flags above, treat the
                // whole value as one item: "1" becomes "Enabled" and "2" becomes "Disabled".
                case "AUX_CT_INPUT_ENAB":
                case "CCVT_ENAB":
                    int intDuration;
                    if (!int.TryParse(paramValue, out intDuration))
                    {
                        paramValue = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        switch (paramValue)
                        {
                            case "0":
                                paramValue = "Disabled";
                                break;
                            case "1":
                                paramValue = "Enabled";
                                break;
                            default:
                                paramValue = "Disabled";
                                break;
                        }
                    }
                    kvp = paramName + "=" + paramValue;
                    break;
                // Both ratios share one section: "1200" becomes "1200.00 :1", and a non-numeric
                // value becomes "Invalid".
                case "PT_RATIO":
                case "CT_RATIO":
                    float dblDuration2;
                    if (!float.TryParse(paramValue, out dblDuration2))
                    {
                        paramValue = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        dblDuration2 = (float)Math.Round(dblDuration2, 2);
                        paramValue = dblDuration2.ToString("0.00") + " :1";
                    }
                    kvp = paramName + "=" + paramValue;
                    break;
            }
            // A name that passes this check reaches the base class with the kvp text as rewritten
            // above.
            if (!this.paramNoDisplayList.ContainsKey(paramName))
            {
                // A name missing from paramList gets position 1, the same as VOLTAGE.
                seq = this.paramList.ContainsKey(paramName) ? this.paramList[paramName] : 1;

                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Adds nothing to the base class's XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
