/*
 * Turns raw "NAME=value" setting lines for a protected line and for output contacts into display
 * text, then hands each one to the SettingObject base with a sequence number. Line and
 * OutputContracts each build a paramList at construction that maps known names to 1-based
 * positions. ParseKVP splits the pair and rewrites the value per parameter: rounded numbers with
 * units, 0/1 flags as Disabled/Enabled, and codes as labels. It sets the inherited Invalid flag on
 * unparseable input and then looks up the position. OutputContracts also reads the shared Device
 * lists to drop entries beyond the fitted outputs, to name EI, logic, VI and control sources by
 * index, and to rename output objects from their OUT entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    /// <summary>
    /// Setting group whose values are formatted by parameter name and placed by their paramList
    /// position before they reach the base.
    /// </summary>
    public class Line : SettingObject
    {
        
        /// <summary>
        /// Maps each known parameter name to its display position, 1 to 21, in the order
        /// AddParamList adds them; ParseKVP uses 1 for any name missing here.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Names listed here are formatted but never passed to the base; Line's own methods add
        /// nothing to it, so every parameter is passed on.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private List<string> unitVal = new();
        
        /// <summary>
        /// Fills paramList at once so ParseKVP can look up positions; unlike OutputContracts, it
        /// does not call ParamNoDisplayList.
        /// </summary>
        public Line(string name, int id = 1) : base(name, id)
        {
            AddParamList();
        }

        /// <summary>
        /// Positions come from the running counter i, so VOLTAGE is 1 and KM2_ANGLE is 21, and
        /// inserting a name shifts every later position. A second call on the same object throws,
        /// because Dictionary.Add rejects a duplicate key.
        /// </summary>
        public void AddParamList()
        {
            //Settings
            int i = 0;

            paramList.Add("VOLTAGE", i = i + 1);
            paramList.Add("LENGTH", i = i + 1);
            paramList.Add("CT_RATIO", i = i + 1);
            paramList.Add("AUX_CT_INPUT_ENAB", i = i + 1);
            paramList.Add("CCVT_ENAB", i = i + 1);

            paramList.Add("PT_RATIO", i = i + 1);
            paramList.Add("Z1_MAG", i = i + 1);
            paramList.Add("Z1_ANGLE", i = i + 1);
            paramList.Add("Z0_MAG", i = i + 1);
            paramList.Add("Z0_ANGLE", i = i + 1);
            paramList.Add("COMPENS_ENAB", i = i + 1);
            paramList.Add("COMPENSATION", i = i + 1);
            paramList.Add("K0_OVERRIDE", i = i + 1);
            paramList.Add("K0_MAG", i = i + 1);
            paramList.Add("K0_ANGLE", i = i + 1);
            paramList.Add("KM1_ENAB", i = i + 1);
            paramList.Add("KM1_MAG", i = i + 1);
            paramList.Add("KM1_ANGLE", i = i + 1);
            paramList.Add("KM2_ENAB", i = i + 1);
            paramList.Add("KM2_MAG", i = i + 1);
            paramList.Add("KM2_ANGLE", i = i + 1);
        }

        public void ParamNoDisplayList() {}

        /// <summary>
        /// Rewrites the value of one pair for display and forwards it; the seq argument is ignored
        /// and replaced by the paramList position. Names not matched by the switch pass through
        /// unchanged. Bad input never throws here: it puts "Invalid" in place of the value and sets
        /// the inherited Invalid flag, which this method never clears.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1) {
            // Only the text before the first '=' and between the first and second '=' is kept; a
            // pair with no '=' gets an empty value, which every numeric case below treats as
            // invalid.
            string[] parts = kvp.Split('=');
            string param = parts[0].Trim();
            string val = parts.Count() > 1 ? parts[1].Trim() : "";

            switch(param) {
                case "VOLTAGE":
                    // A single value, not split: "13.8" becomes "13.80 kV Pri" and "abc" becomes
                    // "Invalid".
                    float voltage = 0;
                    if (!float.TryParse(val, out voltage))
                    {
                        val = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Rounds to two places before the "0.00" format, so the text always shows
                        // exactly two decimals.
                        voltage = (float)Math.Round((double)voltage, 2); 
                        val = $"{voltage.ToString("0.00")} kV Pri";
                    }
                    kvp = param + "=" + val;
                    break;

                case "LENGTH":
                    // SplitParamValue breaks the value into elements that are checked one by one,
                    // so one bad element marks the whole object Invalid while the good ones are
                    // still formatted; JoinParamValues puts them back together.
                    List<string> splitVal = val.SplitParamValue();
                    for(int count = 0; count < splitVal.Count; count++) {
                        double valueLength = 0;
                        if(!double.TryParse(splitVal[count], out valueLength)) {
                            splitVal[count] = "Invalid";
                            Invalid = true;
                        }else{
                            // The value passes through float before the "0.00" format, so "5.1"
                            // shows as "5.10".
                            valueLength = (float)Math.Round(valueLength, 2);
                            splitVal[count] = valueLength.ToString("0.00");
                        }

                    }
                    string commonPartLength = splitVal.JoinParamValues();
                    kvp = param + "=" + commonPartLength;
                    break;

                case "Z1_MAG":
                    List<string> splitValZ1 = val.SplitParamValue();
                    for(int count = 0; count < splitValZ1.Count; count++) {
                        double ohmVal = 0;
                        if(!double.TryParse(splitValZ1[count], out ohmVal)) {
                            splitValZ1[count] = "Invalid";
                            Invalid = true;
                        } else {
                            ohmVal = (float)Math.Round(ohmVal, 2);
                            // Each element gets two decimals and a unit: "4.5" becomes "4.50 ohm".
                            splitValZ1[count] = ohmVal.ToString("0.00") + " ohm";
                        }
                    }
                    string commonPartZ1 = splitValZ1.JoinParamValues();
                    kvp = param + "=" + commonPartZ1;
                    break;

                case "Z1_ANGLE":
                    List<string> splitValZ1Angle = val.SplitParamValue();
                    for(int count = 0; count < splitValZ1Angle.Count; count++) {
                        double angleVal = 0;
                        if(!double.TryParse(splitValZ1Angle[count], out angleVal)) {
                            splitValZ1Angle[count] = "Invalid";
                            Invalid = true;
                        } else {
                            // Angles are not rounded first; the "0.0" format rounds them, so
                            // "84.96" shows as "85.0 deg".
                            splitValZ1Angle[count] = angleVal.ToString("0.0") + " deg";
                        }
                    }
                    string commonPartZ1Angle = splitValZ1Angle.JoinParamValues();
                    kvp = param + "=" + commonPartZ1Angle;
                    break;

                case "Z0_MAG":
                    List<string> splitValZ0 = val.SplitParamValue();
                    for( int count = 0; count < splitValZ0.Count; count++ ){
                        double z0Val = 0;
                        if(!double.TryParse(splitValZ0[count], out z0Val)) {
                            splitValZ0[count] = "Invalid";
                            Invalid = true;
                        } else {
                            // Same handling as Z1_MAG: two decimals plus " ohm".
                            z0Val = (float)Math.Round(z0Val, 2);
                            splitValZ0[count] = z0Val.ToString("0.00") + " ohm";
                        }
                    }
                    string commonPartZ0 = splitValZ0.JoinParamValues();
                    kvp = param + "=" + commonPartZ0;
                    break;

                case "Z0_ANGLE":
                    List<string> splitValZ0Angle = val.SplitParamValue();
                    for( int count = 0; count < splitValZ0Angle.Count; count++ ){
                        double Z0AngleVal = 0;
                        if(!double.TryParse(splitValZ0Angle[count], out Z0AngleVal)) {
                            // A failed element still flags the object Invalid, but keeps numeric
                            // text instead of "Invalid".
                            splitValZ0Angle[count] = "75.00"; // <-- standard value if invalid
                            Invalid = true;
                        } else {
                            splitValZ0Angle[count] = Z0AngleVal.ToString("0.0") + " deg";
                        }
                    }
                    string commonPartZ0Angle = splitValZ0Angle.JoinParamValues();
                    kvp = param + "=" + commonPartZ0Angle;
                    break;

                case "K0_OVERRIDE":
                    List<string> splitValK0Ovr = val.SplitParamValue();
                    for(int i = 0; i < splitValK0Ovr.Count; i++)
                    {
                        int valueAux = 0;
                        // The switch below tests the original text, not the parsed number, so only
                        // exactly "1" gives Enabled. "0", "01", "2" or "-1" all parse as integers
                        // and show Disabled, while non-integers show Invalid.
                        if (!int.TryParse(splitValK0Ovr[i], out valueAux))
                        {
                            splitValK0Ovr[i] = "Invalid";
                            Invalid = true;
                        }else
                            switch (splitValK0Ovr[i])
                            {
                                case "0":
                                    splitValK0Ovr[i] = "Disabled";
                                    // Here continue moves the for loop on to the next element;
                                    // inside a loop it takes the place of break in the switch.
                                    continue;

                                case "1":
                                    splitValK0Ovr[i] = "Enabled";
                                    continue;

                                default:
                                    splitValK0Ovr[i] = "Disabled";
                                    continue;
                            }
                    }
                    string commonPartK0Ovr = splitValK0Ovr.JoinParamValues();
                    kvp = param + "=" + commonPartK0Ovr;
                    break;

                case "K0_MAG":
                    List<string> splitValK0Mag = val.SplitParamValue();
                    for( int count = 0; count < splitValK0Mag.Count; count++ ){
                        double mAx = 0;
                        if(!double.TryParse(splitValK0Mag[count], out mAx)) {
                            splitValK0Mag[count] = "Invalid";
                            Invalid = true;
                        } else {
                            mAx = (float)Math.Round(mAx, 2);
                            // Two decimals with no unit: "0.7" shows as "0.70".
                            splitValK0Mag[count] = mAx.ToString("0.00");
                        }
                    }
                    string commonPartK0Mag = splitValK0Mag.JoinParamValues();
                    kvp = param + "=" + commonPartK0Mag;
                    break;

                case "K0_ANGLE":
                    List<string> splitValK0Ang = val.SplitParamValue();
                    for( int count = 0; count < splitValK0Ang.Count; count++ ){
                        double ang = 0;
                        if(!double.TryParse(splitValK0Ang[count], out ang)) {
                            splitValK0Ang[count] = "Invalid";
                            Invalid = true;
                        } else {
                            // Same one-decimal angle format as Z1_ANGLE.
                            splitValK0Ang[count] = ang.ToString("0.0") + " deg";
                        }
                    }
                    string commonPartK0Ang = splitValK0Ang.JoinParamValues();
                    kvp = param + "=" + commonPartK0Ang;
                    break;

                case "KM1_ENAB":
                    List<string> splitValKM1Enab = val.SplitParamValue();
                    for(int i = 0; i < splitValKM1Enab.Count; i++)
                    {
                        int valueAux = 0;
                        // Same text-based 0/1 mapping as K0_OVERRIDE, applied per element.
                        if (!int.TryParse(splitValKM1Enab[i], out valueAux))
                        {
                            splitValKM1Enab[i] = "Invalid";
                            Invalid = true;
                        }else
                            switch (splitValKM1Enab[i])
                            {
                                case "0":
                                    splitValKM1Enab[i] = "Disabled";
                                    continue;

                                case "1":
                                    splitValKM1Enab[i] = "Enabled";
                                    continue;

                                default:
                                    splitValKM1Enab[i] = "Disabled";
                                    continue;
                            }
                    }
                    string commonPartKM1Enab = splitValKM1Enab.JoinParamValues();
                    kvp = param + "=" + commonPartKM1Enab;
                    break;

                case "KM1_MAG":
                    List<string> splitValKM1Mag = val.SplitParamValue();
                    for( int count = 0; count < splitValKM1Mag.Count; count++ ){
                        double m1x = 0;
                        if(!double.TryParse(splitValKM1Mag[count], out m1x)) {
                            splitValKM1Mag[count] = "Invalid";
                            Invalid = true;
                        } else {
                            m1x = (float)Math.Round(m1x, 2);
                            // Two decimals with no unit, like K0_MAG.
                            splitValKM1Mag[count] = m1x.ToString("0.00");
                        }
                    }
                    string commonPartKM1Mag = splitValKM1Mag.JoinParamValues();
                    kvp = param + "=" + commonPartKM1Mag;
                    break;

                case "KM1_ANGLE":
                    List<string> splitValKM1Ang = val.SplitParamValue();
                    for( int count = 0; count < splitValKM1Ang.Count; count++ ){
                        double m1Ang = 0;
                        if(!double.TryParse(splitValKM1Ang[count], out m1Ang)) {
                            splitValKM1Ang[count] = "Invalid";
                            Invalid = true;
                        } else {
                            splitValKM1Ang[count] = m1Ang.ToString("0.0") + " deg";
                        }
                    }
                    string commonPartKM1Ang = splitValKM1Ang.JoinParamValues();
                    kvp = param + "=" + commonPartKM1Ang;
                    break;

                case "KM2_ENAB":
                    List<string> splitValKM2Enab = val.SplitParamValue();
                    for(int i = 0; i < splitValKM2Enab.Count; i++)
                    {
                        int valueAux = 0;
                        // Same text-based 0/1 mapping as K0_OVERRIDE.
                        if (!int.TryParse(splitValKM2Enab[i], out valueAux))
                        {
                            splitValKM2Enab[i] = "Invalid";
                            Invalid = true;
                        }else
                            switch (splitValKM2Enab[i])
                            {
                                case "0":
                                    splitValKM2Enab[i] = "Disabled";
                                    continue;

                                case "1":
                                    splitValKM2Enab[i] = "Enabled";
                                    continue;

                                default:
                                    splitValKM2Enab[i] = "Disabled";
                                    continue;
                            }
                    }
                    string commonPartKM2Enab = splitValKM2Enab.JoinParamValues();
                    kvp = param + "=" + commonPartKM2Enab;
                    break;

                case "KM2_MAG":
                    List<string> splitValKM2Mag = val.SplitParamValue();
                    for( int count = 0; count < splitValKM2Mag.Count; count++ ){
                        double m2x = 0;
                        if(!double.TryParse(splitValKM2Mag[count], out m2x)) {
                            splitValKM2Mag[count] = "Invalid";
                            Invalid = true;
                        } else {
                            m2x = (float)Math.Round(m2x, 2);
                            splitValKM2Mag[count] = m2x.ToString("0.00");
                        }
                    }
                    string commonPartKM2Mag = splitValKM2Mag.JoinParamValues();
                    kvp = param + "=" + commonPartKM2Mag;
                    break;

                case "KM2_ANGLE":
                    List<string> splitValKM2Ang = val.SplitParamValue();
                    for( int count = 0; count < splitValKM2Ang.Count; count++ ){
                        double m2Ang = 0;
                        if(!double.TryParse(splitValKM2Ang[count], out m2Ang)) {
                            splitValKM2Ang[count] = "Invalid";
                            Invalid = true;
                        } else {
                            splitValKM2Ang[count] = m2Ang.ToString("0.0") + " deg";
                        }
                    }
                    string commonPartKM2Ang = splitValKM2Ang.JoinParamValues();
                    kvp = param + "=" + commonPartKM2Ang;
                    break;

                case "COMPENS_ENAB":
                    List<string> splitValcomps = val.SplitParamValue();
                    for(int i = 0; i < splitValcomps.Count; i++)
                    {
                        int valueAux = 0;
                        // Same text-based 0/1 mapping as K0_OVERRIDE.
                        if (!int.TryParse(splitValcomps[i], out valueAux))
                        {
                            splitValcomps[i] = "Invalid";
                            Invalid = true;
                        }else
                            switch (splitValcomps[i])
                            {
                                case "0":
                                    splitValcomps[i] = "Disabled";
                                    continue;

                                case "1":
                                    splitValcomps[i] = "Enabled";
                                    continue;

                                default:
                                    splitValcomps[i] = "Disabled";
                                    continue;
                            }
                    }
                    string commonPartComps = splitValcomps.JoinParamValues();
                    kvp = param + "=" + commonPartComps;
                    break;

                case "COMPENSATION":
                    List<string> splitValComp = val.SplitParamValue();
                    for( int count = 0; count < splitValComp.Count; count++ ){
                        double compVal = 0;
                        if(!double.TryParse(splitValComp[count], out compVal)) {
                            splitValComp[count] = "Invalid";
                            Invalid = true;
                        } else{
                            // One decimal and a percent sign: "15" shows as "15.0 %".
                            splitValComp[count] = compVal.ToString("0.0") + " %";
                        }
                    }
                    string commonPartComp = splitValComp.JoinParamValues();
                    kvp = param + "=" + commonPartComp;
                    break;

                case "AUX_CT_INPUT_ENAB":
                    // Unlike the flag lists above, this value and CCVT_ENAB are taken whole, not
                    // split, and use the same 0/1 mapping on the text.
                    int value = 0;
                    if (!int.TryParse(val, out value))
                    {
                        val = "Invalid";
                        Invalid = true;
                    }else
                        switch (val)
                        {                            
                            case "0":
                                val = "Disabled";
                                break;

                            case "1":
                                val = "Enabled";
                                break;

                            default:
                                val = "Disabled";
                                break;
                        }
                    kvp = param + "=" + val;
                    break;

                case "CCVT_ENAB":
                    int valuex = 0;
                    if (!int.TryParse(val, out valuex))
                    {
                        val = "Invalid";
                        Invalid = true;
                    }else
                        switch (val)
                        {                            
                            case "0":
                                val = "Disabled";
                                break;

                            case "1":
                                val = "Enabled";
                                break;

                            default:
                                val = "Disabled";
                                break;
                        }
                    kvp = param + "=" + val;
                    break;

                case "PT_RATIO":
                    float Ptratio = 0;
                    if (!float.TryParse(val, out Ptratio))
                    {
                        val = "Invalid";
                        Invalid = true;  
                    }
                    else{
                        // A ratio is shown against one: "1200" becomes "1200.00 :1".
                        Ptratio = (float)Math.Round((double)Ptratio, 2);
                        val = Ptratio.ToString("0.00") + " :1";
                    }

                    kvp = param + "=" + val;
                    break;

                case "CT_RATIO":
                    float CTratio = 0;
                    if (!float.TryParse(val, out CTratio))
                    {
                        val = "Invalid";
                        Invalid = true;  
                    }
                    else{
                        // Same ratio form as PT_RATIO.
                        CTratio = (float)Math.Round((double)CTratio, 2);
                        val = CTratio.ToString("0.00") + " :1";
                    }

                    kvp = param + "=" + val;
                    break;
            }

            // This gate runs after the switch, so even hidden names are formatted and can set
            // Invalid. An unknown name is sent with position 1, the same as VOLTAGE.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        public override void FormatXml(XmlElement e)
        {
            // Adds nothing to the base output.
            base.FormatXml(e);
        }

    }

    /// <summary>
    /// Output-contact settings: 32 OUT names, a dropout timer and a reset type for each output, and
    /// a RESET source. Entries beyond the outputs the device has are left out.
    /// </summary>
    public class OutputContracts : SettingObject
    {
        
        /// <summary>
        /// OUT1-OUT32 are positions 1-32, Dropout_Timers_Output_1-32 are 33-64,
        /// Reset_Type_Output_1-32 are 65-96 and RESET is 97; the output-count checks in ParseKVP
        /// depend on the offsets of 32 and 64.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        
        /// <summary>
        /// Builds paramList before any ParseKVP call; ParamNoDisplayList adds no names, so nothing
        /// is hidden.
        /// </summary>
        public OutputContracts(string name, int id = 1) : base(name, id) 
        {
            AddParamList();
            ParamNoDisplayList();
        }

        /// <summary>
        /// Renames per-output timer and type keys to display names, formats the value, and forwards
        /// only entries whose output index exists on the device. The renaming comes first, so the
        /// RESET test, the paramList lookup and the StartsWith checks all see the new name.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] parts = kvp.Split('=');
            string param = parts[0].Trim();
            string val = parts.Count() > 1 ? parts[1].Trim() : "";

            if (param.EndsWith("_TD"))
            {
                // Takes the text before the first underscore and drops its first three characters:
                // "OUT5_TD" gives "5", and so "Dropout_Timers_Output_5". A first part shorter than
                // three characters makes Substring throw.
                string preParam = param.Split('_')[0].Substring(3);
                param = "Dropout_Timers_Output_" + preParam;
                float timerValue = 0;
                if (!float.TryParse(val, out timerValue))
                {
                    val = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // A valid timer keeps its original text with " s" appended and is not
                    // reformatted: "0.25" shows as "0.25 s".
                    val += " s";
                }
                kvp = param + "=" + val;
            }

            else if (param.EndsWith("_TYPE"))
            {
                // Same renaming as the timers: "OUT12_TYPE" becomes "Reset_Type_Output_12".
                string preParam = param.Split('_')[0].Substring(3);
                param = "Reset_Type_Output_" + preParam;
                int resetType = 0;
                if (!int.TryParse(val, out resetType))
                {
                    val = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Matches on the text, so only exactly "1" or "2" give Latched or Pulsed; any
                    // other integer, such as "3" or "01", shows Self Reset.
                    switch (val)
                    {
                        case "0":
                            val = "Self Reset";
                            break;
                        case "1":
                            val = "Latched";
                            break;
                        case "2":
                            val = "Pulsed";
                            break;
                        default:
                            val = "Self Reset";
                            break;
                    }
                }
                kvp = param + "=" + val;
            }


            // Not an else branch, but a renamed name can never equal RESET, so only a raw RESET
            // key reaches here. The integer picks a source in one flat numbering: 1-24 EI, 25-48
            // PL, 49-78 VI and 79-84 SPC. Each source is shown with its number within its group
            // and the name of its Device list entry.
            if (param == "RESET")
            {
                int resetVal = 0;
                if (!int.TryParse(val, out resetVal))
                {
                    val = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // The text "0" means no source is set.
                    if (val == "0")
                    {
                        val = "Unused";
                    }
                    else if (int.Parse(val) < 25)
                    {
                        // EI codes are checked against the list size, and a code past the end of
                        // vEI shows as Disabled; with five EI entries, "3" gives "EI 3" with the
                        // name of vEI[2].
                        if (Device.vEI.Count > resetVal - 1)
                        {
                            val = $"EI {val} [{Device.vEI[resetVal-1].GetName()}]";
                        }

                        else
                        {
                            val = "Disabled";
                        }
                    }
                    else if (int.Parse(val) >= 25 && int.Parse(val) < 49)
                    {
                        // The other groups have no size check: "30" gives "PL 6" from vPLogic[5],
                        // so the list must hold that entry or indexing fails.
                        val = $"PL {int.Parse(val) - 24} [{Device.vPLogic[int.Parse(val)-25].GetName()}]";
                    }
                    else if (int.Parse(val) >= 49 && int.Parse(val) < 79)
                    {
                        // "50" gives "VI 2" from vVI[1].
                        val = $"VI {int.Parse(val) - 48} [{Device.vVI[int.Parse(val)-49].GetName()}]";
                    }
                    else if (int.Parse(val) >= 79 && int.Parse(val) < 85)
                    {
                        // "84" gives "SPC 6" from vControlCommands[5]; codes of 85 and above match
                        // no branch and keep the raw number.
                        val = $"SPC {int.Parse(val) - 78} [{Device.vControlCommands[int.Parse(val)-79].GetName()}]";
                    }
                }
                kvp = param + "=" + val;
            }


            // seq is recomputed here and the argument is ignored; names missing from paramList get
            // 1.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;

                if (param.StartsWith("Dropout_Timers"))
                { 
                    // With 8 outputs, Dropout_Timers_Output_8 has seq 40 and 8 + 32 = 40 passes,
                    // while Output_9 (seq 41) is dropped. A timer name outside paramList, such as
                    // output 33, gets seq 1 and always passes.
                    if (Device.vOutput.Count + 32 >= seq)
                    { //<-- this equation is to only parse the instantiated amount of bits displayed on a particular BRISAREN device model
                        base.ParseKVP(kvp, seq);
                    }
                }

                else if (param.StartsWith("OUT"))
                {
                    // Only raw OUTn keys reach here, because timer and type keys were renamed. Any
                    // other name starting with OUT that is not in paramList gets seq 1 and so
                    // names the first output.
                    if (Device.vOutput.Count >= seq)
                    {
                        base.ParseKVP(kvp, seq);
                        // The raw value becomes the output's name, so "OUT3=Trip" names vOutput[2]
                        // "Trip".
                        Device.vOutput[seq-1].SetName(val);
                    }
                }

                else if (param.StartsWith("Reset_Type"))
                { 
                    // Same check with an offset of 64: with 8 outputs, Reset_Type_Output_8 (seq
                    // 72) passes and Output_9 (seq 73) is dropped.
                    if (Device.vOutput.Count + 64 >= seq)
                    {
                        base.ParseKVP(kvp, seq);
                    }
                }

                else
                {
                    // RESET and any other unlisted name are always forwarded.
                    base.ParseKVP(kvp, seq);
                }


            }
        }

        public override void FormatXml(XmlElement e)
        {
            // Passes straight to the base.
            base.FormatXml(e);
        }
        public void AddParamList() 
        {
            // Counter order sets the positions, so OUT1 is 1 and RESET is 97; a second call on the
            // same object throws, because Dictionary.Add rejects duplicate keys.
            int i = 0;
            paramList.Add("OUT1", i = i + 1);
            paramList.Add("OUT2", i = i + 1);
            paramList.Add("OUT3", i = i + 1);
            paramList.Add("OUT4", i = i + 1);
            paramList.Add("OUT5", i = i + 1);
            paramList.Add("OUT6", i = i + 1);
            paramList.Add("OUT7", i = i + 1);
            paramList.Add("OUT8", i = i + 1);

            paramList.Add("OUT9", i = i + 1);
            paramList.Add("OUT10", i = i + 1);
            paramList.Add("OUT11", i = i + 1);
            paramList.Add("OUT12", i = i + 1);
            paramList.Add("OUT13", i = i + 1);
            paramList.Add("OUT14", i = i + 1);
            paramList.Add("OUT15", i = i + 1);
            paramList.Add("OUT16", i = i + 1);

            paramList.Add("OUT17", i = i + 1);
            paramList.Add("OUT18", i = i + 1);
            paramList.Add("OUT19", i = i + 1);
            paramList.Add("OUT20", i = i + 1);
            paramList.Add("OUT21", i = i + 1);
            paramList.Add("OUT22", i = i + 1);
            paramList.Add("OUT23", i = i + 1);
            paramList.Add("OUT24", i = i + 1);

            paramList.Add("OUT25", i = i + 1);
            paramList.Add("OUT26", i = i + 1);
            paramList.Add("OUT27", i = i + 1);
            paramList.Add("OUT28", i = i + 1);
            paramList.Add("OUT29", i = i + 1);
            paramList.Add("OUT30", i = i + 1);
            paramList.Add("OUT31", i = i + 1);
            paramList.Add("OUT32", i = i + 1);

            paramList.Add("Dropout_Timers_Output_1", i = i + 1);
            paramList.Add("Dropout_Timers_Output_2", i = i + 1);
            paramList.Add("Dropout_Timers_Output_3", i = i + 1);
            paramList.Add("Dropout_Timers_Output_4", i = i + 1);
            paramList.Add("Dropout_Timers_Output_5", i = i + 1);
            paramList.Add("Dropout_Timers_Output_6", i = i + 1);
            paramList.Add("Dropout_Timers_Output_7", i = i + 1);
            paramList.Add("Dropout_Timers_Output_8", i = i + 1);

            paramList.Add("Dropout_Timers_Output_9", i = i + 1);
            paramList.Add("Dropout_Timers_Output_10", i = i + 1);
            paramList.Add("Dropout_Timers_Output_11", i = i + 1);
            paramList.Add("Dropout_Timers_Output_12", i = i + 1);
            paramList.Add("Dropout_Timers_Output_13", i = i + 1);
            paramList.Add("Dropout_Timers_Output_14", i = i + 1);
            paramList.Add("Dropout_Timers_Output_15", i = i + 1);
            paramList.Add("Dropout_Timers_Output_16", i = i + 1);

            paramList.Add("Dropout_Timers_Output_17", i = i + 1);
            paramList.Add("Dropout_Timers_Output_18", i = i + 1);
            paramList.Add("Dropout_Timers_Output_19", i = i + 1);
            paramList.Add("Dropout_Timers_Output_20", i = i + 1);
            paramList.Add("Dropout_Timers_Output_21", i = i + 1);
            paramList.Add("Dropout_Timers_Output_22", i = i + 1);
            paramList.Add("Dropout_Timers_Output_23", i = i + 1);
            paramList.Add("Dropout_Timers_Output_24", i = i + 1);

            paramList.Add("Dropout_Timers_Output_25", i = i + 1);
            paramList.Add("Dropout_Timers_Output_26", i = i + 1);
            paramList.Add("Dropout_Timers_Output_27", i = i + 1);
            paramList.Add("Dropout_Timers_Output_28", i = i + 1);
            paramList.Add("Dropout_Timers_Output_29", i = i + 1);
            paramList.Add("Dropout_Timers_Output_30", i = i + 1);
            paramList.Add("Dropout_Timers_Output_31", i = i + 1);
            paramList.Add("Dropout_Timers_Output_32", i = i + 1);

            paramList.Add("Reset_Type_Output_1", i = i + 1);
            paramList.Add("Reset_Type_Output_2", i = i + 1);
            paramList.Add("Reset_Type_Output_3", i = i + 1);
            paramList.Add("Reset_Type_Output_4", i = i + 1);
            paramList.Add("Reset_Type_Output_5", i = i + 1);
            paramList.Add("Reset_Type_Output_6", i = i + 1);
            paramList.Add("Reset_Type_Output_7", i = i + 1);
            paramList.Add("Reset_Type_Output_8", i = i + 1);

            paramList.Add("Reset_Type_Output_9", i = i + 1);
            paramList.Add("Reset_Type_Output_10", i = i + 1);
            paramList.Add("Reset_Type_Output_11", i = i + 1);
            paramList.Add("Reset_Type_Output_12", i = i + 1);
            paramList.Add("Reset_Type_Output_13", i = i + 1);
            paramList.Add("Reset_Type_Output_14", i = i + 1);
            paramList.Add("Reset_Type_Output_15", i = i + 1);
            paramList.Add("Reset_Type_Output_16", i = i + 1);

            paramList.Add("Reset_Type_Output_17", i = i + 1);
            paramList.Add("Reset_Type_Output_18", i = i + 1);
            paramList.Add("Reset_Type_Output_19", i = i + 1);
            paramList.Add("Reset_Type_Output_20", i = i + 1);
            paramList.Add("Reset_Type_Output_21", i = i + 1);
            paramList.Add("Reset_Type_Output_22", i = i + 1);
            paramList.Add("Reset_Type_Output_23", i = i + 1);
            paramList.Add("Reset_Type_Output_24", i = i + 1);

            paramList.Add("Reset_Type_Output_25", i = i + 1);
            paramList.Add("Reset_Type_Output_26", i = i + 1);
            paramList.Add("Reset_Type_Output_27", i = i + 1);
            paramList.Add("Reset_Type_Output_28", i = i + 1);
            paramList.Add("Reset_Type_Output_29", i = i + 1);
            paramList.Add("Reset_Type_Output_30", i = i + 1);
            paramList.Add("Reset_Type_Output_31", i = i + 1);
            paramList.Add("Reset_Type_Output_32", i = i + 1);

            paramList.Add("RESET", i = i + 1);
            
        }

        /// <summary>
        /// Adds no names, so no parameter is hidden.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }

    }
}
