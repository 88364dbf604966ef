/*
 * Turns raw "key=value" lines of a protection-scheme settings group into display text and records
 * them, in a fixed order, on the inherited cProperties list. The constructor fills two name tables
 * first: paramList maps each stored name to its sequence number, and paramNoDisplayList holds
 * names that ParseKVP recognises but does not store. ParseKVP builds the full name from the group
 * name and the key, picks one branch by exact name or by suffix, and rewrites every value element
 * into a label or a rounded number with a unit. It then hands the rebuilt pair to
 * SettingObject.ParseKVP. Several branches read the shared Device state (FileType, FileVersion,
 * vEI, vPLogic, vVI), so that state needs to hold the current device's data before parsing starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    /// <summary>
    /// Overrides the three-argument ParseKVP, the overload that receives a group name; the
    /// two-argument base overload is what finally stores an entry.
    /// </summary>
    public class Scheme : SettingObject
    {
        /// <summary>
        /// Maps each displayed full parameter name to its sequence number, 1 to 23 in the order
        /// added; a name missing from it is stored with sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Names that ParseKVP still formats but keeps out of cProperties; only key membership is
        /// checked.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList =
            new Dictionary<string, int>();
        /// <summary>
        /// Both tables must be filled here, before the first ParseKVP call, because every parse
        /// looks names up in them.
        /// </summary>
        public Scheme(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        /// <summary>
        /// Sequence numbers come from the pre-incremented counter, so the add order is the display
        /// order: SCHEME_PROT_SCHEME_SELECT gets 1, SCHEME_SELECT 2 and D50N_67R_PICKUP_DELAY 23.
        /// Dictionary.Add throws on a repeated key, so calling this a second time on the same
        /// instance fails.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("SCHEME_PROT_SCHEME_SELECT", ++i);
            paramList.Add("SCHEME_SELECT", ++i);
            paramList.Add("SCHEME_USE_ZONE", ++i);
            paramList.Add("DEF_SCHEME_SELECT", ++i);
            paramList.Add("SCHEME_RCVR1_IP", ++i);
            paramList.Add("SCHEME_RCVR2_IP", ++i);
            paramList.Add("DEF_SCHEME_RCVR3_IP", ++i);
            paramList.Add("SCHEME_SEND_PICKUP", ++i);
            paramList.Add("SCHEME_SEND_DROPOUT", ++i);
            paramList.Add("SCHEME_POTT_PICKUP", ++i);
            paramList.Add("SCHEME_POTT_DROPOUT", ++i);
            paramList.Add("SCHEME_ZONE2_PICKUP", ++i);
            paramList.Add("SCHEME_RCVR_DROPOUT", ++i);
            paramList.Add("DEF_SCHEME_SEND_PICKUP", ++i);
            paramList.Add("DEF_SCHEME_SEND_DROPOUT", ++i);
            paramList.Add("D50N_67F_ACTIONS", ++i);
            paramList.Add("D50N_67F_DIRECTION", ++i);
            paramList.Add("D50N_67F_3I0_PICKUP", ++i);
            paramList.Add("D50N_67F_PICKUP_DELAY", ++i);
            paramList.Add("D50N_67R_ACTIONS", ++i);
            paramList.Add("D50N_67R_DIRECTION", ++i);
            paramList.Add("D50N_67R_3I0_PICKUP", ++i);
            paramList.Add("D50N_67R_PICKUP_DELAY", ++i);
        }
        /// <summary>
        /// Numbered the same way as AddParamList, but only membership matters: it keeps these names
        /// out of cProperties.
        /// </summary>
        private void ParamNoDisplayList()
        {
            int i = 0;
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_TP_SUPERV_PUT_DLY", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_SP_OPEN_MAX_DLY", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_TP_SUPERV_DOT_DLY", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_SP_SUPERV_PUT_DLY", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_SP_SUPERV_DOT_DLY", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_FL_TIMER_ENAB", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_FAULT_LOCKOUT_T", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_MAIN_APHASE_BFI", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_MAIN_BPHASE_BFI", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_MAIN_CPHASE_BFI", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_MAIN_3PHASE_BFI", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_AUX_APHASE_BFI", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_AUX_BPHASE_BFI", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_AUX_CPHASE_BFI", ++i);
            paramNoDisplayList.Add("SCHEME_PROT_SCHEME_AUX_3PHASE_BFI", ++i);
        }
        /// <summary>
        /// Name is the group prefix. seq is overwritten from paramList, so the caller's value has
        /// no effect. Any exception inside, such as an out-of-range list index, is swallowed by the
        /// catch at the end, and the pair is then not stored at all.
        /// </summary>
        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            try
            {
                // Only the text before the first '=' and between the first and second '=' is used;
                // anything after a second '=' is dropped.
                var kvps = kvp.Split('=');
                var paramNameString = kvps[0].Trim();
                // An empty key stays an empty name, which matches no branch and no table.
                if (!string.IsNullOrEmpty(paramNameString))
                {
                    // The key is qualified with the group name, e.g. Name "SCHEME" and key
                    // "SELECT" give "SCHEME_SELECT"; every branch below compares against these
                    // qualified names.
                    paramNameString = Name + "_" + paramNameString;
                }
                // A qualified name starting with "PROT_" gets one more prefix: Name "PROT" and key
                // "SCHEME_SELECT" give "PROT_SCHEME_SELECT" and then "SCHEME_PROT_SCHEME_SELECT",
                // the first paramList entry.
                if (paramNameString.StartsWith("PROT_"))
                {
                    paramNameString = "SCHEME_" + paramNameString;
                }
                // A line without '=' gets an empty value.
                var valString = kvps.Count() > 1 ? kvps[1].Trim() : "";
                // The same lookup is repeated just before the base call, so this result is
                // replaced there.
                seq = paramList.ContainsKey(paramNameString) ? paramList[paramNameString] : 1;
                if (paramNameString == "SCHEME_PROT_SCHEME_SELECT")
                {
                    // Every branch follows one pattern: split the value with SplitParamValue,
                    // convert each element in place, then join with JoinParamValues and rebuild
                    // kvp from the qualified name, so the stored name carries the group prefix.
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        // A non-integer element becomes the text "Invalid" and sets Invalid. That
                        // flag marks the whole setting object through Data.IsInvalid, not this one
                        // entry. The remaining elements are still converted.
                        if(!int.TryParse(valStringList[i], out tmp)){
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        // The switch compares the original text, not the parsed number, so "01"
                        // passes TryParse yet falls to the default and shows "3 Phase", like any
                        // unknown code.
                        switch (valStringList[i])
                        {
                            case "1":
                                valStringList[i] = "3 Phase";
                                break;
                            case "2":
                                valStringList[i] = "1 Phase";
                                break;
                            case "3":
                                valStringList[i] = "1/3 Phase";
                                break;
                            default:
                                valStringList[i] = "3 Phase";
                                break;
                        }
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp =  paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "SCHEME_SELECT")
                {
                    // Codes 1 to 4 map to the four scheme names; any other integer shows as
                    // "Basic".
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        switch (valStringList[i])
                        {
                            case "1":
                                valStringList[i] = "Basic";
                                break;
                            case "2":
                                valStringList[i] = "POTT";
                                break;
                            case "3":
                                valStringList[i] = "PUTT";
                                break;
                            case "4":
                                valStringList[i] = "DCB";
                                break;
                            default:
                                valStringList[i] = "Basic";
                                break;
                        }
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "SCHEME_USE_ZONE")
                {
                    // Only 0 and 1 are told apart; any other integer shows the Zone 2 starter, the
                    // same as 0.
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        switch (valStringList[i])
                        {
                            case "0":
                                valStringList[i] = "Zone 2 Starter";
                                break;
                            case "1":
                                valStringList[i] = "Zone 3 Starter";
                                break;
                            default:
                                valStringList[i] = "Zone 2 Starter";
                                break;
                        }
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "DEF_SCHEME_SELECT")
                {
                    // 0, 1 and 2 map to Disabled, Permissive and Blocking; other integers show as
                    // Disabled.
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        switch (valStringList[i])
                        {
                            case "0":
                                valStringList[i] = "Disabled";
                                break;
                            case "1":
                                valStringList[i] = "Permissive";
                                break;
                            case "2":
                                valStringList[i] = "Blocking";
                                break;
                            default:
                                valStringList[i] = "Disabled";
                                break;
                        }
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "SCHEME_RCVR1_IP" || paramNameString == "SCHEME_RCVR2_IP" || paramNameString == "DEF_SCHEME_RCVR3_IP")
                {
                    // The three receiver inputs share one number space mapped onto the vEI,
                    // vPLogic and vVI lists, with different ranges per FileType. The label shows
                    // the 1-based number within that list plus the entry's GetName().
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        // 0 means off only for the second and third receiver. For SCHEME_RCVR1_IP
                        // a 0 continues to the range checks, matches no range and also ends as
                        // "Disabled", or stays "0" when those checks are skipped.
                        if (tmp == 0)
                        {
                            if(paramNameString == "SCHEME_RCVR2_IP" || paramNameString == "DEF_SCHEME_RCVR3_IP")
                            {
                                valStringList[i] = "Disabled";
                                continue;
                            }
                        }
                        // FileType "4500" uses 1–24 for vEI, 25–48 for vPLogic and 49–78 for vVI;
                        // e.g. 30 gives "PL 6" with the name of vPLogic[5].
                        if (Device.FileType == "4500")
                        {
                            if (int.Parse(valStringList[i]) >= 1 && int.Parse(valStringList[i]) < 25)
                            {
                                // Bounds check for the vEI index tmp - 1. When the list is too
                                // short, the first receiver falls back to entry 1 (vEI[0]) and the
                                // other receivers show "Disabled".
                                if (Device.vEI.Count > tmp - 1)
                                {
                                    valStringList[i] = $"EI {valStringList[i]} [{Device.vEI[tmp - 1].GetName()}]";
                                }
                                else if (paramNameString.EndsWith("SCHEME_RCVR1_IP"))
                                {
                                    valStringList[i] = $"EI {(1)} [{Device.vEI[0].GetName()}]";
                                }
                                else
                                {
                                    valStringList[i] = "Disabled";
                                }
                            }
                            else if (int.Parse(valStringList[i]) >= 25 && int.Parse(valStringList[i]) < 49)
                            {
                                // There is no count check on vPLogic or vVI here; a number beyond
                                // a list's length makes the indexer throw, and the outer catch
                                // drops the whole parameter.
                                valStringList[i] = $"PL {(int.Parse(valStringList[i]) - 24)} [{Device.vPLogic[int.Parse(valStringList[i]) - 25].GetName()}]";
                            }
                            else if (int.Parse(valStringList[i]) >= 49 && int.Parse(valStringList[i]) < 79)
                            {
                                valStringList[i] = $"VI {(int.Parse(valStringList[i]) - 48)} [{Device.vVI[int.Parse(valStringList[i]) - 49].GetName()}]";
                            }
                            else
                            {
                                // Numbers above 78 and negative numbers show "Disabled".
                                valStringList[i] = "Disabled";
                            }
                        }
                        else
                        {
                            // Other file types use 1–20 for vEI, 21–44 for vPLogic and 45–74 for
                            // vVI, but only when FileVersion parses as an integer; otherwise the
                            // raw number is kept. Example: 30 gives "PL 10" with vPLogic[9], and
                            // 50 gives "VI 6" with vVI[5].
                            int tmpVersion = 0;
                            if (int.TryParse(Device.FileVersion, out tmpVersion))
                            {
                                if(int.Parse(valStringList[i]) >= 1 && int.Parse(valStringList[i]) < 21)
                                {
                                    if(Device.vEI.Count > tmp - 1)
                                    {
                                        valStringList[i] = $"EI {valStringList[i]} [{Device.vEI[tmp - 1].GetName()}]";
                                    }
                                    else if (paramNameString.EndsWith("SCHEME_RCVR1_IP"))
                                    {
                                        valStringList[i] = $"EI {(1)} [{Device.vEI[0].GetName()}]";
                                    }
                                    else
                                    {
                                        valStringList[i] = "Disabled";
                                    }
                                }
                                else if(int.Parse(valStringList[i]) >= 21 && int.Parse(valStringList[i]) < 45)
                                {
                                    valStringList[i] = $"PL {(int.Parse(valStringList[i]) - 20)} [{Device.vPLogic[int.Parse(valStringList[i]) - 21].GetName()}]";
                                }
                                else if(int.Parse(valStringList[i]) >= 45 && int.Parse(valStringList[i]) < 75)
                                {
                                    valStringList[i] = $"VI {(int.Parse(valStringList[i]) - 44)} [{Device.vVI[int.Parse(valStringList[i]) - 45].GetName()}]";
                                }
                                else
                                {
                                    valStringList[i] = "Disabled";
                                }
                            }
                            
                        }
                        
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString.EndsWith("_3I0_PICKUP"))
                {
                    // This suffix test must stay ahead of the "_PICKUP" branch below, because
                    // names such as D50N_67F_3I0_PICKUP also end in "_PICKUP" and would otherwise
                    // be shown in seconds.
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        float tmp = 0;
                        if (!float.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        // Parsing and ToString follow the current culture, and Math.Round defaults
                        // to round-half-to-even; "2.34" becomes "2.3 A".
                        tmp = (float)Math.Round(tmp, 1);
                        valStringList[i] = tmp.ToString("0.0") + " A";
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString.EndsWith("_PICKUP_DELAY"))
                {
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        float tmp = 0;
                        if (!float.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        // Rounded to three decimals and shown in seconds, e.g. "0.0204" gives
                        // "0.020 s".
                        tmp = (float)Math.Round(tmp, 3);
                        valStringList[i] = tmp.ToString("0.000") + " s";
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString.EndsWith("_PICKUP") || paramNameString.EndsWith("_DROPOUT"))
                {
                    // Catches the remaining pickup and dropout timers, such as SCHEME_SEND_PICKUP
                    // and SCHEME_RCVR_DROPOUT, in the same three-decimal seconds format.
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        float tmp = 0;
                        if (!float.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        tmp = (float)Math.Round(tmp, 3);
                        valStringList[i] = tmp.ToString("0.000") + " s";
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString.EndsWith("_ACTIONS"))
                {
                    // Labels for codes 1 and 3 depend on FileVersion. "401" shows "Scheme Only"
                    // and "Scheme & ProLogic", and every other version shows the "Dist." variants.
                    // Codes 4 to 7 read the same for both, and other integers show "Disabled".
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        if(Device.FileVersion == "401"){
                            switch (valStringList[i])
                            {
                                case "0":
                                    valStringList[i] = "Disabled";
                                    break;
                                case "1":
                                    valStringList[i] = "Scheme Only";
                                    break;
                                case "2":
                                    valStringList[i] = "ProLogic Only";
                                    break;
                                case "3":
                                    valStringList[i] = "Scheme & ProLogic";
                                    break;
                                case "4":
                                    valStringList[i] = "DEF Scheme Only";
                                    break;
                                case "5":
                                    valStringList[i] = "DEF & Dist. Scheme";
                                    break;
                                case "6":
                                    valStringList[i] = "DEF & ProLogic";
                                    break;
                                case "7":
                                    valStringList[i] = "DEF, Dist. & ProLogic";
                                    break;
                                default:
                                    valStringList[i] = "Disabled";
                                    break;
                            }
                        }
                        else{
                            switch (valStringList[i])
                            {
                                case "0":
                                    valStringList[i] = "Disabled";
                                    break;
                                case "1":
                                    valStringList[i] = "Dist. Scheme Only";
                                    break;
                                case "2":
                                    valStringList[i] = "ProLogic Only";
                                    break;
                                case "3":
                                    valStringList[i] = "Dist. & ProLogic";
                                    break;
                                case "4":
                                    valStringList[i] = "DEF Scheme Only";
                                    break;
                                case "5":
                                    valStringList[i] = "DEF & Dist. Scheme";
                                    break;
                                case "6":
                                    valStringList[i] = "DEF & ProLogic";
                                    break;
                                case "7":
                                    valStringList[i] = "DEF, Dist. & ProLogic";
                                    break;
                                default:
                                    valStringList[i] = "Disabled";
                                    break;
                            }
                        }
                        
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "D50N_67F_DIRECTION")
                {
                    // 0 is non-directional; 1 and any other integer show "Forward".
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        switch (valStringList[i])
                        {
                            case "0":
                                valStringList[i] = "Non-Directional";
                                break;
                            case "1":
                                valStringList[i] = "Forward";
                                break;
                            default:
                                valStringList[i] = "Forward";
                                break;
                        }
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "D50N_67R_DIRECTION")
                {
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        // Every integer shows "Reverse"; only a parse failure gives a different
                        // result.
                        valStringList[i] = "Reverse";
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString.EndsWith("_BFI"))
                {
                    // The _BFI names use the non-4500 numbering regardless of FileType and have no
                    // first-entry fallback for vEI; 0 shows "Disabled".
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        if (tmp == 0)
                        {
                            valStringList[i] = "Disabled";
                            continue;
                        }

                        // When FileVersion is not an integer, the raw number is kept unchanged.
                        int tmpVersion = 0;
                        if (int.TryParse(Device.FileVersion, out tmpVersion))
                        {
                            if (int.Parse(valStringList[i]) >= 1 && int.Parse(valStringList[i]) < 21)
                            {
                                if (Device.vEI.Count > tmp - 1)
                                {
                                    valStringList[i] = $"EI {valStringList[i]} [{Device.vEI[tmp - 1].GetName()}]";
                                }
                                else
                                {
                                    valStringList[i] = "Disabled";
                                }
                            }
                            else if (int.Parse(valStringList[i]) >= 21 && int.Parse(valStringList[i]) < 45)
                            {
                                valStringList[i] = $"PL {(int.Parse(valStringList[i]) - 20)} [{Device.vPLogic[int.Parse(valStringList[i]) - 21].GetName()}]";
                            }
                            else if (int.Parse(valStringList[i]) >= 45 && int.Parse(valStringList[i]) < 75)
                            {
                                valStringList[i] = $"VI {(int.Parse(valStringList[i]) - 44)} [{Device.vVI[int.Parse(valStringList[i]) - 45].GetName()}]";
                            }
                            else
                            {
                                valStringList[i] = "Disabled";
                            }
                        }
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString.StartsWith("SCHEME_PROT_SCHEME_") && paramNameString.EndsWith("_DLY"))
                {
                    // Matches the *_DLY names listed in paramNoDisplayList and shows them in
                    // seconds with three decimals.
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        float tmp = 0;
                        if (!float.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        tmp = (float)Math.Round(tmp, 3);
                        valStringList[i] = tmp.ToString("0.000") + " s";
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "SCHEME_PROT_SCHEME_FL_TIMER_ENAB")
                {
                    // 1 shows "Enable"; 0 and any other integer show "Disable".
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        int tmp = 0;
                        if (!int.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        switch (valStringList[i])
                        {
                            case "1":
                                valStringList[i] = "Enable";
                                break;
                            case "0":
                                valStringList[i] = "Disable";
                                break;
                            default:
                                valStringList[i] = "Disable";
                                break;
                        }
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                else if (paramNameString == "SCHEME_PROT_SCHEME_FAULT_LOCKOUT_T")
                {
                    var valStringList = valString.SplitParamValue();
                    for (int i = 0; i < valStringList.Count; i++)
                    {
                        float tmp = 0;
                        if (!float.TryParse(valStringList[i], out tmp))
                        {
                            valStringList[i] = "Invalid";
                            this.Invalid = true;
                            continue;
                        }
                        // Two decimals here, e.g. "1.234" gives "1.23 s".
                        tmp = (float)Math.Round(tmp, 2);
                        valStringList[i] = tmp.ToString("0.00") + " s";
                    }
                    string tmpValString = valStringList.JoinParamValues();
                    kvp = paramNameString + "=" + tmpValString;
                }
                // Names in paramNoDisplayList stop here, after their branch above has formatted
                // them. A name that no branch matched reaches the base with the unmodified kvp, so
                // it is stored under the caller's key without the group prefix and with sequence
                // 1.
                if (!paramNoDisplayList.ContainsKey(paramNameString))
                {
                    seq = paramList.ContainsKey(paramNameString) ? paramList[paramNameString] : 1;
                    base.ParseKVP(kvp, seq);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Adds nothing; the XML output comes entirely from SettingObject.FormatXml.
        /// </summary>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
