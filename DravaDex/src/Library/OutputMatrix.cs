/*
 * Decodes setting lines whose values are integer bit masks into readable text and stores them with
 * a display sequence number through the SettingObject base. ParseKVP renames alternate keys
 * through alterParamList and parses each list item as an integer. For ACTIONS and ACTIONS_2
 * sections it turns the bits into output contact, LED, status and external-blocking text, and the
 * bit layout differs when Device.FileType is "4000". ACTIONS and OUTPUTS lines are stored through
 * base.ParseKVP, while ACTIONS_2 and OUTPUTS_2 lines are only appended, item by item, to the
 * property already stored under the same key, so the first-section line must be parsed before its
 * second-section partner. The constructor fills the lookup tables that ParseKVP reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    /// <summary>
    /// The three lookup tables are filled once in the constructor and only read afterwards, while
    /// bsFlags changes on every parsed item.
    /// </summary>
    public class OutputMatrix : SettingObject
    {
        /// <summary>
        /// Maps each canonical key to its 1-based sequence, assigned in insertion order by
        /// AddParamList; keys absent here are stored with sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Keys found here are never passed to the base class; ParamNoDisplayList adds none, so the
        /// check lets every key through.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps alternate key spellings to the names used in paramList; ParseKVP renames the key
        /// before any other lookup.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        /// <summary>
        /// Flags of the most recently decoded value; replaced for every valid list item, so after a
        /// call it holds only the last valid item's bits.
        /// </summary>
        public List<int> bsFlags = new List<int>();
        /// <summary>
        /// Fills the three tables once. ParseKVP depends on them, and filling them a second time
        /// would throw, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        public OutputMatrix(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }
        /// <summary>
        /// Decodes one line and either stores it through the base class or appends it to an earlier
        /// stored property, depending on actualSectionName; the seq argument is overwritten before
        /// it is ever used.
        /// </summary>
        public override void ParseKVP(string kvp, string actualSectionName, int seq = 1)
        {
            // The key is the text before the first '=' and the value is only the text between the
            // first and second '='; a line with no '=' gives an empty value.
            var keyName = kvp.Split('=')[0].Trim();
            var splitStr = kvp.Split('=');
            var kValue = splitStr.Count() > 1 ? splitStr[1].Trim() : "";

            // Renaming comes before decoding, so the PHASE checks, the cProperties match and the
            // paramList lookup all see the canonical name; for example, D27LINE_OUTPUT becomes
            // D27_V1_OUTPUT with sequence 27.
            if (alterParamList.ContainsKey(keyName))
            {
                keyName = alterParamList[keyName];
                kvp = keyName + "=" + kValue;
            }

            var values = kValue.SplitParamValue();

            // Each list item is decoded on its own, so one invalid item does not stop the others.
            for (int i = 0; i < values.Count; i++)
            {
                var val = 0L;
                // A non-numeric item marks the whole object Invalid and leaves the text "Invalid"
                // in its slot; the loop then moves on without touching bsFlags.
                if (!long.TryParse(values[i], out val))
                {
                    Invalid = true;

                    values[i] = "Invalid";
                    continue;
                }

                // Expands the number into 32 flags. Reversing puts the last character of the
                // binary string at index 0, so for a high-bit-first string bsFlags[z] is bit z;
                // for example, 5 gives 1, 0, 1, 0 and so on.
                var bi = CommonLib.ConvertDecimalToBinary(val, 32).ToList().Select(x => x == '1' ? 1 : 0).Reverse().ToList();
                bsFlags = bi;

                // ACTIONS on file type 4000: the low bits up to the output count name active
                // contacts, and bits 25 to 31 carry seven statuses, reported only for keys without
                // PHASE. With four outputs, 6 becomes "Output Contacts Active:2, 3" followed by
                // the seven Inactive statuses.
                if (actualSectionName == "ACTIONS" && Device.FileType == "4000")
                {
                    string tmp = string.Empty;
                    // Contact numbers are 1-based, so bit z is reported as contact z+1; only the
                    // first Device.vOutput.Count bits are read.
                    for (int z = 0; z < Device.vOutput.Count; z++)
                    {
                        if (bsFlags[z] == 1)
                        {
                            if (string.IsNullOrEmpty(tmp))
                                tmp = $"{z + 1}";
                            else
                                tmp += $", {z + 1}";
                        }
                    }

                    if (string.IsNullOrEmpty(tmp))
                        tmp = "None";

                    tmp = "Output Contacts Active:" + tmp;

                    // The statuses appear in the order 79B, 79I, BFI, 94 1Ph, 94 3Ph, Recording
                    // Fault and Recording Swing, read from bits 27, 28, 29, 26, 25, 30 and 31.
                    if (!keyName.Contains("PHASE"))
                    {
                        if (bsFlags[27] == 1)
                            tmp += " |79B:Active";
                        else
                            tmp += " |79B:Inactive";

                        if (bsFlags[28] == 1)
                            tmp += " |79I:Active";
                        else
                            tmp += " |79I:Inactive";

                        if (bsFlags[29] == 1)
                            tmp += " |BFI:Active";
                        else
                            tmp += " |BFI:Inactive";

                        if (bsFlags[26] == 1)
                            tmp += " |94 1Ph:Active";
                        else
                            tmp += " |94 1Ph:Inactive";

                        if (bsFlags[25] == 1)
                            tmp += " |94 3Ph:Active";
                        else
                            tmp += " |94 3Ph:Inactive";

                        if (bsFlags[30] == 1)
                            tmp += " |Recording Fault:Active";
                        else
                            tmp += " |Recording Fault:Inactive";

                        if (bsFlags[31] == 1)
                            tmp += " |Recording Swing:Active";
                        else
                            tmp += " |Recording Swing:Inactive";
                    }

                    values[i] = tmp;
                }
                else if (actualSectionName == "ACTIONS")
                {
                    string tmp = string.Empty;
                    for (int z = 0; z < Device.vOutput.Count; z++)
                    {
                        if (bsFlags[z] == 1)
                        {
                            if (string.IsNullOrEmpty(tmp))
                                tmp = $"{z + 1}";
                            else
                                tmp += $", {z + 1}";
                        }
                    }

                    if (string.IsNullOrEmpty(tmp))
                        tmp = "None";
                    values[i] = "Output Contacts Active:" + tmp;
                }

                // ACTIONS_2 on file type 4000 holds only LED flags in bits 0 to 11. The text
                // starts with '|' so it can be appended directly to the ACTIONS text for the same
                // key; for example, 5 gives "|Target LED:1|Target LED:3" and 2048 gives "|Target
                // LED:Alarm". Items from OUTPUTS and OUTPUTS_2 match neither chain and keep their
                // original numbers.
                if (actualSectionName == "ACTIONS_2" && Device.FileType == "4000")
                {
                    string tmp = string.Empty;
                    bool blNoneAlarm = false;
                    // Each set bit from 0 to 10 adds its own LED number. Bit 11 then overrides
                    // them with Alarm.
                    for (int z = 0; z <= 10; z++)
                    {
                        if (bsFlags[z] == 1)
                        {
                            tmp += $"|Target LED:{z + 1}";
                            blNoneAlarm = true;
                        }
                    }

                    if (bsFlags[11] == 1)
                    {
                        tmp = $"|Target LED:Alarm";
                        blNoneAlarm = true;
                    }
                    if (!blNoneAlarm)
                        tmp = $"|Target LED:None";

                    values[i] = tmp;
                }
                else if (actualSectionName == "ACTIONS_2")
                {
                    string tmp = string.Empty;

                    bool blNoneAlarm = false;
                    bool blNoneContent = false;

                    if (!keyName.Contains("PHASE"))
                    {
                        if (bsFlags[27] == 1)
                            tmp += " |79B:Active";
                        else
                            tmp += " |79B:Inactive";

                        if (bsFlags[28] == 1)
                            tmp += " |79I:Active";
                        else
                            tmp += " |79I:Inactive";

                        if (bsFlags[29] == 1)
                            tmp += " |BFI:Active";
                        else
                            tmp += " |BFI:Inactive";

                        if (bsFlags[26] == 1)
                            tmp += " |94 1Ph:Active";
                        else
                            tmp += " |94 1Ph:Inactive";

                        if (bsFlags[25] == 1)
                            tmp += " |94 3Ph:Active";
                        else
                            tmp += " |94 3Ph:Inactive";

                        if (bsFlags[30] == 1)
                            tmp += " |Recording Fault:Active";
                        else
                            tmp += " |Recording Fault:Inactive";

                        if (bsFlags[31] == 1)
                            tmp += " |Recording Swing:Active";
                        else
                            tmp += " |Recording Swing:Inactive";
                    }

                    for (int z = 0; z <= 16; z++)
                    {
                        if (bsFlags[z] == 1)
                        {
                            tmp += $"|Target LED:{z + 1}";
                            blNoneAlarm = true;
                        }
                    }

                    // Alarm is added only when no numbered LED is set, unlike the 4000 layout,
                    // where bit 11 replaces the LED list.
                    if (bsFlags[17] == 1 && !blNoneAlarm)
                    {
                        tmp += $"|Target LED:Alarm";
                        blNoneAlarm = true;
                    }
                    if (!blNoneAlarm)
                        tmp += $"|Target LED:None";

                    if (!keyName.Contains("PHASE"))
                    {
                        // Source numbers index one list made of all vEI entries, then vPLogic,
                        // then vVI, so reordering these AddRange calls changes which name a number
                        // resolves to.
                        List<ISettingObject> lstSource = new List<ISettingObject>();
                        lstSource.AddRange(Device.vEI);
                        lstSource.AddRange(Device.vPLogic);
                        lstSource.AddRange(Device.vVI);

                        string strSouce = string.Empty;
                        // Each bit is prepended, so bit 24 ends up leftmost and bit 18 rightmost;
                        // for example, bits 18 and 19 set give "0000011", which is 3 and selects
                        // lstSource[2].
                        for (int z = 18; z <= 24; z++)
                        {
                            strSouce = bsFlags[z] + strSouce;
                        }

                        var dcSouce = CommonLib.BinaryToDecimal(strSouce);
                        // Zero means no source and gives Unused. A nonzero number is 1-based, so
                        // it must not exceed the combined count of the three lists.
                        if (dcSouce > 0)
                        {
                            var source = lstSource[dcSouce - 1].GetName();
                            tmp += $"|External Blocking:{source}";
                            blNoneContent = true;
                        }

                        if (!blNoneContent)
                            tmp += $"|External Blocking:Unused";
                    }

                    values[i] = tmp;
                }
            }

            // Second-section lines are not stored on their own. Their decoded items are appended
            // to the matching items of the property already stored under the same key, so that
            // line must be parsed earlier, and if no such property exists nothing is stored.
            if (actualSectionName == "ACTIONS_2" || actualSectionName == "OUTPUTS_2")
            {
                var param = cProperties.Where(p => p.Name == keyName).FirstOrDefault();
                if (param != null)
                {
                    //merge two value
                    var targetValues = param.Value.SplitParamValue();
                    // Items are paired by index, so the new line needs at least as many items as
                    // the stored value, and extra new items are dropped. For example, stored
                    // "Output Contacts Active:1" plus "|Target LED:2" gives "Output Contacts
                    // Active:1|Target LED:2".
                    for (int i = 0; i < targetValues.Count; i++)
                    {
                        targetValues[i] += values[i];
                    }
                    // The joined result replaces the stored property's Value in place; kvp is left
                    // unchanged on this path.
                    var strTargetValues = targetValues.JoinParamValues();
                    param.Value = strTargetValues;
                }
            }
            else
            {
                // Only lines outside the second sections rebuild kvp, rejoining each decoded or
                // original item under the canonical key.
                var strValues = values.JoinParamValues();
                kvp = keyName + "=" + strValues;
            }

            if (!paramNoDisplayList.ContainsKey(keyName))
            {
                // Only ACTIONS and OUTPUTS lines reach the base class; lines from any other
                // section, including the merged second sections, stop here.
                if (actualSectionName == "ACTIONS" || actualSectionName == "OUTPUTS")
                {
                    seq = paramList.ContainsKey(keyName) ? paramList[keyName] : 1;
                    if (keyName.StartsWith("INPUT"))
                    {
                        // INPUT1 to INPUT24 have sequences 89 to 112; with 8 entries in Device.vEI
                        // the limit is 128.
                        if (seq <= Device.vEI.Count + 120)
                        {
                            base.ParseKVP(kvp, seq);
                        }
                    }
                    else
                    {
                        base.ParseKVP(kvp, seq);
                    }
                }
            }
        }

        /// <summary>
        /// Adds nothing to the base XML output.
        /// </summary>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
        /// <summary>
        /// Assigns sequences 1 to 178 in the order of the Add calls, so inserting a key shifts
        /// every later number. Keys must be unique, because Dictionary.Add throws on a repeat.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("PH_SEL_A_TRIP", ++i);
            paramList.Add("PH_SEL_B_TRIP", ++i);
            paramList.Add("PH_SEL_C_TRIP", ++i);
            paramList.Add("PHASE_A_TRIP", ++i);
            paramList.Add("PHASE_B_TRIP", ++i);
            paramList.Add("PHASE_C_TRIP", ++i);
            paramList.Add("PHASE_G_TRIP", ++i);
            paramList.Add("D21P1_TRIP", ++i);
            paramList.Add("D21P2_TRIP", ++i);
            paramList.Add("D21P3_TRIP", ++i);
            paramList.Add("D21P4_TRIP", ++i);
            paramList.Add("D21P5_TRIP", ++i);
            paramList.Add("D21P2_ALARM", ++i);
            paramList.Add("D21P3_ALARM", ++i);
            paramList.Add("D21P4_ALARM", ++i);
            paramList.Add("D21P5_ALARM", ++i);
            paramList.Add("D21N1_TRIP", ++i);
            paramList.Add("D21N2_TRIP", ++i);
            paramList.Add("D21N3_TRIP", ++i);
            paramList.Add("D21N4_TRIP", ++i);
            paramList.Add("D21N5_TRIP", ++i);
            paramList.Add("D21N2_ALARM", ++i);
            paramList.Add("D21N3_ALARM", ++i);
            paramList.Add("D21N4_ALARM", ++i);
            paramList.Add("D21N5_ALARM", ++i);
            paramList.Add("D252759_OUTPUT", ++i);
            paramList.Add("D27_V1_OUTPUT", ++i);
            paramList.Add("D27_V2_OUTPUT", ++i);
            paramList.Add("D59_1_V1_OUTPUT", ++i);
            paramList.Add("D59_2_V1_OUTPUT", ++i);
            paramList.Add("D59_1_V2_OUTPUT", ++i);
            paramList.Add("D59_2_V2_OUTPUT", ++i);
            paramList.Add("D59NDEF_TRIP", ++i);
            paramList.Add("D59NDEF_ALARM", ++i);
            paramList.Add("D59NINV_TRIP", ++i);
            paramList.Add("D59NINV_ALARM", ++i);
            paramList.Add("D50BFMAIN1_TRIP", ++i);
            paramList.Add("D50BFMAIN2_TRIP", ++i);
            paramList.Add("D50BFAUX1_TRIP", ++i);
            paramList.Add("D50BFAUX2_TRIP", ++i);
            paramList.Add("D50LS_I1_OUTPUT", ++i);
            paramList.Add("D50LS_I2_OUTPUT", ++i);
            paramList.Add("D50_TRIP", ++i);
            paramList.Add("D51_TRIP", ++i);
            paramList.Add("D51_ALARM", ++i);
            paramList.Add("D50N_TRIP", ++i);
            paramList.Add("D51N_TRIP", ++i);
            paramList.Add("D51N_ALARM", ++i);
            paramList.Add("D50G_TRIP", ++i);
            paramList.Add("D51G_TRIP", ++i);
            paramList.Add("D51G_ALARM", ++i);
            paramList.Add("D5046N_TRIP", ++i);
            paramList.Add("D5146N_TRIP", ++i);
            paramList.Add("D5146_ALARM", ++i);
            paramList.Add("D46BC_TRIP", ++i);
            paramList.Add("D68_P_S_BLOCK_TRIP", ++i);
            paramList.Add("D68_OUTBLND_ALARM", ++i);
            paramList.Add("D68_INNBLND_ALARM", ++i);
            paramList.Add("LOAD_ENCROACH_BLK", ++i);
            paramList.Add("D79MAIN_RECLOSE", ++i);
            paramList.Add("D79AUX_RECLOSE", ++i);
            paramList.Add("D79_1PHA_MAIN_RECLOSE", ++i);
            paramList.Add("D79_1PHB_MAIN_RECLOSE", ++i);
            paramList.Add("D79_1PHC_MAIN_RECLOSE", ++i);
            paramList.Add("D79_1PHA_AUX_RECLOSE", ++i);
            paramList.Add("D79_1PHB_AUX_RECLOSE", ++i);
            paramList.Add("D79_1PHC_AUX_RECLOSE", ++i);
            paramList.Add("SUC_RECLOSE_MAIN", ++i);
            paramList.Add("SUC_RECLOSE_AUX", ++i);
            paramList.Add("D79_FAULT_LOCKOUT", ++i);
            paramList.Add("D81_1_TRIP", ++i);
            paramList.Add("D81_2_TRIP", ++i);
            paramList.Add("D81_3_TRIP", ++i);
            paramList.Add("D81_4_TRIP", ++i);
            paramList.Add("D60CTS_MAIN", ++i);
            paramList.Add("D60CTS_AUX", ++i);
            paramList.Add("D60_ALARM", ++i);
            paramList.Add("DEADLINE_TRIP", ++i);
            paramList.Add("ZCIRCLE_TRIG", ++i);
            paramList.Add("SELF_CHECK_ALARM", ++i);
            paramList.Add("TIME_SYNC_LOSS", ++i);
            paramList.Add("IEC61850_COMM_ALRM", ++i);
            paramList.Add("COMMSCHEME_TRIP_21P", ++i);
            paramList.Add("COMMSCHEME_TRIP_21N", ++i);
            paramList.Add("COMMSCHEME_TRIP", ++i);
            paramList.Add("COMMSCHEME_SEND", ++i);
            paramList.Add("DEF_SCHEME_TRIP", ++i);
            paramList.Add("DEF_SCHEME_SEND", ++i);
            // INPUT1 receives 89, the first number after the 88 keys above; ParseKVP's input limit
            // is checked against these numbers.
            paramList.Add("INPUT1", ++i);
            paramList.Add("INPUT2", ++i);
            paramList.Add("INPUT3", ++i);
            paramList.Add("INPUT4", ++i);
            paramList.Add("INPUT5", ++i);
            paramList.Add("INPUT6", ++i);
            paramList.Add("INPUT7", ++i);
            paramList.Add("INPUT8", ++i);
            paramList.Add("INPUT9", ++i);
            paramList.Add("INPUT10", ++i);
            paramList.Add("INPUT11", ++i);
            paramList.Add("INPUT12", ++i);
            paramList.Add("INPUT13", ++i);
            paramList.Add("INPUT14", ++i);
            paramList.Add("INPUT15", ++i);
            paramList.Add("INPUT16", ++i);
            paramList.Add("INPUT17", ++i);
            paramList.Add("INPUT18", ++i);
            paramList.Add("INPUT19", ++i);
            paramList.Add("INPUT20", ++i);
            paramList.Add("INPUT21", ++i);
            paramList.Add("INPUT22", ++i);
            paramList.Add("INPUT23", ++i);
            paramList.Add("INPUT24", ++i);
            // PROLOGIC1 to 24 take 113 to 136, VI1 to 30 take 137 to 166, and SPC1 to 12 take 167
            // to 178.
            paramList.Add("PROLOGIC1", ++i);
            paramList.Add("PROLOGIC2", ++i);
            paramList.Add("PROLOGIC3", ++i);
            paramList.Add("PROLOGIC4", ++i);
            paramList.Add("PROLOGIC5", ++i);
            paramList.Add("PROLOGIC6", ++i);
            paramList.Add("PROLOGIC7", ++i);
            paramList.Add("PROLOGIC8", ++i);
            paramList.Add("PROLOGIC9", ++i);
            paramList.Add("PROLOGIC10", ++i);
            paramList.Add("PROLOGIC11", ++i);
            paramList.Add("PROLOGIC12", ++i);
            paramList.Add("PROLOGIC13", ++i);
            paramList.Add("PROLOGIC14", ++i);
            paramList.Add("PROLOGIC15", ++i);
            paramList.Add("PROLOGIC16", ++i);
            paramList.Add("PROLOGIC17", ++i);
            paramList.Add("PROLOGIC18", ++i);
            paramList.Add("PROLOGIC19", ++i);
            paramList.Add("PROLOGIC20", ++i);
            paramList.Add("PROLOGIC21", ++i);
            paramList.Add("PROLOGIC22", ++i);
            paramList.Add("PROLOGIC23", ++i);
            paramList.Add("PROLOGIC24", ++i);
            paramList.Add("VI1", ++i);
            paramList.Add("VI2", ++i);
            paramList.Add("VI3", ++i);
            paramList.Add("VI4", ++i);
            paramList.Add("VI5", ++i);
            paramList.Add("VI6", ++i);
            paramList.Add("VI7", ++i);
            paramList.Add("VI8", ++i);
            paramList.Add("VI9", ++i);
            paramList.Add("VI10", ++i);
            paramList.Add("VI11", ++i);
            paramList.Add("VI12", ++i);
            paramList.Add("VI13", ++i);
            paramList.Add("VI14", ++i);
            paramList.Add("VI15", ++i);
            paramList.Add("VI16", ++i);
            paramList.Add("VI17", ++i);
            paramList.Add("VI18", ++i);
            paramList.Add("VI19", ++i);
            paramList.Add("VI20", ++i);
            paramList.Add("VI21", ++i);
            paramList.Add("VI22", ++i);
            paramList.Add("VI23", ++i);
            paramList.Add("VI24", ++i);
            paramList.Add("VI25", ++i);
            paramList.Add("VI26", ++i);
            paramList.Add("VI27", ++i);
            paramList.Add("VI28", ++i);
            paramList.Add("VI29", ++i);
            paramList.Add("VI30", ++i);
            paramList.Add("SPC1", ++i);
            paramList.Add("SPC2", ++i);
            paramList.Add("SPC3", ++i);
            paramList.Add("SPC4", ++i);
            paramList.Add("SPC5", ++i);
            paramList.Add("SPC6", ++i);
            paramList.Add("SPC7", ++i);
            paramList.Add("SPC8", ++i);
            paramList.Add("SPC9", ++i);
            paramList.Add("SPC10", ++i);
            paramList.Add("SPC11", ++i);
            paramList.Add("SPC12", ++i);
        }
        /// <summary>
        /// Adds no keys, so the paramNoDisplayList check in ParseKVP never blocks a key.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }
        /// <summary>
        /// Every target name here is a paramList key, so a renamed key gets its proper sequence; a
        /// pair whose target is missing from paramList would be stored with sequence 1.
        /// </summary>
        public void AlterParamList()
        {
            alterParamList.Add("D27LINE_OUTPUT", "D27_V1_OUTPUT");
            alterParamList.Add("D27BUS_OUTPUT", "D27_V2_OUTPUT");
            alterParamList.Add("D59LINE_OUTPUT", "D59_1_V1_OUTPUT");
            alterParamList.Add("D59LINE2_OUTPUT", "D59_2_V1_OUTPUT");
            alterParamList.Add("D59BUS_OUTPUT", "D59_1_V2_OUTPUT");
            alterParamList.Add("D59BUS2_OUTPUT", "D59_2_V2_OUTPUT");

            alterParamList.Add("D50MAINBF1_TRIP", "D50BFMAIN1_TRIP");
            alterParamList.Add("D50MAINBF2_TRIP", "D50BFMAIN2_TRIP");
            alterParamList.Add("D50AUXBF1_TRIP", "D50BFAUX1_TRIP");
            alterParamList.Add("D50AUXBF2_TRIP", "D50BFAUX2_TRIP");
            alterParamList.Add("D50LOWSET1_OUTPUT", "D50LS_I1_OUTPUT");
            alterParamList.Add("D50LOWSET2_OUTPUT", "D50LS_I2_OUTPUT");
            alterParamList.Add("D68_OUT_OF_STEP", "D68_P_S_BLOCK_TRIP");

            alterParamList.Add("OUTBLND_ALARM", "D68_OUTBLND_ALARM");
            alterParamList.Add("INNBLND_ALARM", "D68_INNBLND_ALARM");
            alterParamList.Add("AUX_ALARM", "SELF_CHECK_ALARM");
            alterParamList.Add("IRIGB_SIGNAL_LOSS", "TIME_SYNC_LOSS");
        }
    }
}
