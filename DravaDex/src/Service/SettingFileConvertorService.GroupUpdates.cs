/*
 * Reshapes parsed setting-file groups into the group layout the converter writes out. One path
 * splits a combined group into eight "Setting Group n" groups, and each takes its own slice of
 * every multi-valued parameter and its own comment line. A second path then marks Output Matrix
 * entries "Disabled" in those groups when the function behind them is off. Channel-group angle
 * references are resolved from CH_GRP against the Analog Inputs group. DNP class data is filtered
 * to active points, renumbered, and given deadband and scale suffixes, either from
 * DNP_DEADBAND/DNP_SCALE groups or from defaults. The methods mutate the shared groupList in place
 * and append new groups to its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravaDex.ExtensionMethods;
using DravaDex.Interface;
using DravaDex.Library;
using DravaDex.Models;

namespace DravaDex.Service
{
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        
    #region PrivateMethods

        /// <summary>
        /// Leaves group i with only the i-th entry of every "Comments" setting, so Setting Group 1
        /// keeps comment 0, Setting Group 2 keeps comment 1, and so on. A Comments setting that has
        /// no entry at index i ends up empty.
        /// </summary>
        private void UpdateSettingGroupCommentSections(List<GroupData> groupDataList)
        {
            for (int i = 0; i < groupDataList.Count; i++)
            {
                var commentBlockList = groupDataList[i].SettingDatas.Where(x => x.Name == "Comments");
                foreach (var commentBlockSection in commentBlockList)
                {
                    // Walks backwards so that RemoveAt does not shift the entries still to be
                    // checked. For example, with four entries and i = 1, indexes 3, 2 and 0 are
                    // removed, and the entry that was at 1 stays and ends at index 0.
                    for (int j = commentBlockSection.ParamDatas.Count - 1; j >= 0; j--)
                    {
                        if (j != i)
                        {
                            commentBlockSection.ParamDatas.RemoveAt(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds eight groups, "Setting Group 1" to "Setting Group 8", each starting from its own
        /// DeepCopy of groupData's settings, so a later value write touches only one group. Setting
        /// j and parameter k in every copy line up with setting j and parameter k in groupData, and
        /// the indexed writes below rely on that.
        /// </summary>
        private void UpdateSettingGroupSectionsData(List<GroupData> groupList, GroupData groupData, SettingData settingGroupNames)
        {
            List<GroupData> settingGroupSection = new();
            for (int i = 1; i <= 8; i++)
            {
                settingGroupSection.Add(new GroupData
                {
                    Name = $"Setting Group {i}",
                    SettingDatas = groupData.SettingDatas.DeepCopy()
                });
            }


            for (int j = 0; j < groupData.SettingDatas.Count; j++)
            {
                List<ParamData> paramList = groupData.SettingDatas[j].ParamDatas;
                for (int k = 0; k < paramList.Count; k++)
                {
                    // SplitParamValue may return null; the parameter then keeps its copied value
                    // in all eight groups.
                    List<string> paramValues = paramList[k].Value.SplitParamValue();
                    if (paramValues != null)
                    {
                        // Value l goes to Setting Group l+1. For example, three values fill groups
                        // 1 to 3, while groups 4 to 8 keep the copied value. The writes index
                        // settingGroupSection by l, so a split must yield at most eight values.
                        for (int l = 0; l < paramValues.Count; l++)
                        {
                            settingGroupSection[l].SettingDatas[j].ParamDatas[k].Value = paramValues[l];
                        }
                    }
                }
            }
            // Runs after the value split, so each group's Comments keep the entry that matches its
            // position in settingGroupSection.
            UpdateSettingGroupCommentSections(settingGroupSection);
            
            // The eight groups are appended to the end of groupList in order 1 to 8.
            foreach (GroupData sgSection in settingGroupSection)
            {
                groupList.Add(sgSection);
            }
        }

        /// <summary>
        /// Sets an Output Matrix entry of each setting group to "Disabled" when the function that
        /// drives it is off in the same group. The function setting and its enable are found by
        /// exact name, because some names hold others ("59" in "59N", "PL 1" in "PL 10"). Entries
        /// with no enable, and missing settings or parameters, keep their value.
        /// </summary>
        private void UpdateOutputMatrixDisable(List<GroupData> groupList)
        {
            // Contains matches the "Setting Group n" groups that UpdateSettingGroupSectionsData
            // appends, so this pass only has an effect once those groups are in groupList.
            var settingGroupCols = groupList.Where(s => s.Name.Contains("Setting Group"));

            foreach (var settingGroupCol in settingGroupCols)
            {
                // Only the first setting in a group whose name contains "Output Matrix" is
                // examined.
                var outputMatrix = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("Output Matrix")).FirstOrDefault();

                if (outputMatrix != null)
                {
                    foreach (var data in outputMatrix.ParamDatas)
                    {
                        // A null settingName means the entry matched no case and is left alone.
                        // offValue is the enable value that counts as off; it is "Disabled" unless
                        // a case changes it.
                        string? settingName = null;
                        string? enableName = null;
                        string offValue = "Disabled";
                        switch (data.Name)
                        {
                            // Trip and alarm of one zone read the same zone enable, e.g. D21P2_ENAB.
                            case "D21P1_TRIP": case "D21P2_TRIP": case "D21P3_TRIP": case "D21P4_TRIP": case "D21P5_TRIP":
                            case "D21P2_ALARM": case "D21P3_ALARM": case "D21P4_ALARM": case "D21P5_ALARM":
                                settingName = "21P";
                                enableName = data.Name.Substring(0, 5) + "_ENAB";
                                break;
                            case "LOAD_ENCROACH_BLK":
                                settingName = "21P";
                                enableName = "D21LOAD_ENAB";
                                break;
                            case "D21N1_TRIP": case "D21N2_TRIP": case "D21N3_TRIP": case "D21N4_TRIP": case "D21N5_TRIP":
                            case "D21N2_ALARM": case "D21N3_ALARM": case "D21N4_ALARM": case "D21N5_ALARM":
                                settingName = "21N";
                                // For example, "D21N3_ALARM" gives "D21N3" + "_ENAB" =
                                // "D21N3_ENAB" in setting "21N". Substring(0, 5) relies on every
                                // name in these cases starting with a five-character zone prefix.
                                enableName = data.Name.Substring(0, 5) + "_ENAB";
                                break;
                            case "D252759_OUTPUT":
                                settingName = "Sync Check";
                                enableName = "Sync Check_ENAB";
                                break;
                            case "D27_V1_OUTPUT": case "D27_V2_OUTPUT":
                                settingName = "27";
                                // For example, "D27_V2_OUTPUT" reads "D27_V2_ENAB" in setting
                                // "27".
                                enableName = data.Name.Replace("_OUTPUT", "_ENAB");
                                break;
                            case "D59_1_V1_OUTPUT": case "D59_2_V1_OUTPUT": case "D59_1_V2_OUTPUT": case "D59_2_V2_OUTPUT":
                                settingName = "59";
                                enableName = data.Name.Replace("_OUTPUT", "_ENAB");
                                break;
                            case "D59NDEF_TRIP": case "D59NDEF_ALARM":
                                settingName = "59N";
                                enableName = "D59NDEF_ENAB";
                                break;
                            case "D59NINV_TRIP": case "D59NINV_ALARM":
                                settingName = "59N";
                                enableName = "D59NINV_ENAB";
                                break;
                            case "D50BFMAIN1_TRIP": case "D50BFMAIN2_TRIP":
                                settingName = "50BF";
                                enableName = "D50BFMAIN_ENAB";
                                break;
                            case "D50BFAUX1_TRIP": case "D50BFAUX2_TRIP":
                                settingName = "50BF";
                                enableName = "D50BFAUX_ENAB";
                                break;
                            case "D50LS_I1_OUTPUT": case "D50LS_I2_OUTPUT":
                                settingName = "50LS";
                                enableName = data.Name.Replace("_OUTPUT", "_ENAB");
                                break;
                            case "D50_TRIP":
                                settingName = "50/51/67";
                                enableName = "D5051_D50_ENAB";
                                break;
                            case "D51_TRIP": case "D51_ALARM":
                                settingName = "50/51/67";
                                enableName = "D5051_D51_ENAB";
                                break;
                            case "D50N_TRIP":
                                settingName = "50N/51N/67";
                                enableName = "D50N_51N_67_D50_ENAB";
                                break;
                            case "D51N_TRIP": case "D51N_ALARM":
                                settingName = "50N/51N/67";
                                enableName = "D50N_51N_67_D51_ENAB";
                                break;
                            case "D50G_TRIP":
                                settingName = "50G/51G/67";
                                enableName = "50G/51G/67_D50_ENAB";
                                break;
                            case "D51G_TRIP": case "D51G_ALARM":
                                settingName = "50G/51G/67";
                                enableName = "50G/51G/67_D51_ENAB";
                                break;
                            case "D5046N_TRIP":
                                settingName = "46-50/46-51/67";
                                enableName = "D4650_4651_67_D50_ENAB";
                                break;
                            case "D5146N_TRIP": case "D5146_ALARM":
                                settingName = "46-50/46-51/67";
                                enableName = "D4650_4651_67_D51_ENAB";
                                break;
                            case "D46BC_TRIP":
                                settingName = "46BC";
                                enableName = "46BC_ENAB";
                                break;
                            // The 68 block has no enable: its MODE reads "OFF" when the function is off.
                            case "D68_P_S_BLOCK_TRIP": case "D68_OUTBLND_ALARM": case "D68_INNBLND_ALARM":
                                settingName = "68";
                                enableName = "68_MODE";
                                offValue = "OFF";
                                break;
                            case "D79MAIN_RECLOSE": case "D79AUX_RECLOSE":
                                settingName = "79";
                                enableName = "D79_ENAB";
                                break;
                            case "D79_1PHA_MAIN_RECLOSE": case "D79_1PHB_MAIN_RECLOSE": case "D79_1PHC_MAIN_RECLOSE":
                            case "D79_1PHA_AUX_RECLOSE": case "D79_1PHB_AUX_RECLOSE": case "D79_1PHC_AUX_RECLOSE":
                                settingName = "79";
                                enableName = "D79_1PH_ENAB";
                                break;
                            case "D79_FAULT_LOCKOUT":
                                settingName = "79";
                                enableName = "79_FL_TIMER_ENAB";
                                break;
                            case "D81_1_TRIP": case "D81_2_TRIP": case "D81_3_TRIP": case "D81_4_TRIP":
                                settingName = "81";
                                // For example, "D81_3_TRIP" reads "D81_3_ENAB" in setting "81".
                                enableName = data.Name.Replace("_TRIP", "_ENAB");
                                break;
                            case "D60CTS_MAIN": case "D60CTS_AUX":
                                settingName = "60CTS";
                                // The enable here is the element parameter, for example
                                // "D60CTS_AUX_ELEMENT", and it is compared against "Disabled".
                                enableName = data.Name + "_ELEMENT";
                                break;
                            case "D60_ALARM":
                                settingName = "60";
                                enableName = "60_ENAB";
                                break;
                            case "DEADLINE_TRIP":
                                settingName = "SOTF";
                                enableName = "SOTF_ENAB";
                                break;
                            case "ZCIRCLE_TRIG":
                                settingName = "Z Circle Trigger";
                                enableName = "ENAB";
                                break;
                            case "DEF_SCHEME_TRIP": case "DEF_SCHEME_SEND":
                                settingName = "Scheme Selector";
                                enableName = "DEF_SCHEME_SELECT";
                                break;
                            // PROLOGIC1 to PROLOGIC24 read PROLOGICn_ENAB of "PL n".
                            case var name when name.StartsWith("PROLOGIC"):
                                // For example, "PROLOGIC12" gives setting "PL 12" and enable
                                // "PROLOGIC12_ENAB".
                                settingName = "PL " + name.Substring("PROLOGIC".Length);
                                enableName = name + "_ENAB";
                                break;
                        }
                        if (settingName != null)
                        {
                            // Both names are compared with ==, and the enable value is compared
                            // the same way below. These comparisons are ordinal and
                            // case-sensitive, so an enable reading "disabled" or "Off" does not
                            // count as off.
                            var enable = settingGroupCol.SettingDatas.Where(s => s.Name == settingName).FirstOrDefault()?.ParamDatas.Where(s => s.Name == enableName).FirstOrDefault();
                            if (enable?.Value == offValue)
                            {
                                // This only ever writes "Disabled"; an entry that is already
                                // "Disabled" is not switched back when the function is on.
                                data.Value = "Disabled";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one "Channel Group" whose settings mirror those of CH_GRP, each holding an
        /// AngleReference parameter. The first parameter of each CH_GRP setting names the source:
        /// "888" means the PMU, and any other number is a zero-based analog input index. Nothing is
        /// added when CH_GRP is absent or none of its settings resolve.
        /// </summary>
        private void UpdateChannelGroup(List<GroupData> groupList)
        {
            GroupData channelGroup = new GroupData();
            channelGroup.Name = "Channel Group";

            GroupData sourceCG = groupList.Where(g => g.Name == "CH_GRP").FirstOrDefault();

            if (sourceCG != null)
            {
                foreach (SettingData sourceSetting in sourceCG.SettingDatas)
                {
                    // Settings with no parameters are skipped.
                    ParamData param = sourceSetting.ParamDatas.FirstOrDefault();
                    if (param != null)
                    {
                        string channelSourceValue = param.Value;

                        // The value is compared as text and checked before int.Parse, so only the
                        // exact string "888" selects the PMU.
                        if (channelSourceValue == "888")
                        {
                            channelGroup.SettingDatas.Add(new SettingData
                            {
                                ID = sourceSetting.ID,
                                Name = sourceSetting.Name,
                                ParamDatas = new List<ParamData>()
                                {
                                    new ParamData
                                    {
                                        Key = "AngleReference",
                                        Name = "Angle Reference for this Channel Group provided by",
                                        Value = "PMU (GPS, 1PPS)"
                                    }
                                }
                            });
                            groupList.Add(channelGroup);
                        }
                        else
                        {
                            // The CH_GRP value is zero-based, while Analog Inputs IDs are
                            // one-based: for example, "3" looks up the setting with ID "4". A
                            // non-numeric value makes int.Parse throw.
                            string updatedAnalogInputStr = (int.Parse(channelSourceValue) + 1).ToString();

                            SettingData analogSetting = groupList.Where(g => g.Name == "Analog Inputs").FirstOrDefault().SettingDatas
                                .Where(s => s.ID == updatedAnalogInputStr).FirstOrDefault();

                            // When no analog input has that ID, this channel setting is left out
                            // of the group.
                            if (analogSetting != null)
                            {
                                channelGroup.SettingDatas.Add(new SettingData
                                {
                                    ID = sourceSetting.ID,
                                    Name = sourceSetting.Name,
                                    ParamDatas = new List<ParamData>()
                                    {
                                        new ParamData
                                        {
                                            Key = "AngleReference",
                                            Name = "Angle Reference for this Channel Group provided by",
                                            Value = analogSetting.Name
                                        }
                                    }
                                });
                                groupList.Add(channelGroup);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends "|Deadband:x" or "|Scale:x" to the analog-input entries of every "Class Data"
        /// group, taking x from groupData, which is expected to be named DNP_DEADBAND or DNP_SCALE.
        /// Any other name changes nothing, although the values are still parsed. The join matches
        /// the class entry's Key against the Name of parameters in groupData's first setting.
        /// UpdateDNPClassData sets that Key to the number after the colon in the entry's original
        /// name.
        /// </summary>
        private void UpdateDNPClassDataWithDeadband(List<GroupData> groupList, GroupData groupData)
        {
            IEnumerable<GroupData> DNPGroups = groupList.Where(s => s.Name == "Class Data");
            // With no "Class Data" group in groupList, nothing is changed.
            if (DNPGroups != null && DNPGroups.Count() > 0)
            {
                IEnumerable<ParamData> parameters = DNPGroups.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs"));

                foreach (ParamData DNPParamData in parameters)
                {
                    string paramName = DNPParamData.Key;
                    // Only groupData's first setting is searched; an entry with no match is left
                    // unchanged.
                    ParamData paramData = groupData.SettingDatas[0].ParamDatas.Where(a => a.Name == paramName).FirstOrDefault();
                    if (paramData != null)
                    {
                        // decimal.Parse uses the current culture and throws on text that is not a
                        // number, such as an empty value.
                        decimal value = decimal.Parse(paramData.Value).RemoveUnwantedZeros();

                        if (groupData.Name == "DNP_DEADBAND")
                        {
                            // += keeps the existing value, so "X" becomes "X|Deadband:0.5".
                            // Running the method a second time would append a second suffix.
                            DNPParamData.Value += $"|Deadband:{value}";
                        }
                        else if (groupData.Name == "DNP_SCALE")
                        {
                            DNPParamData.Value += $"|Scale:{value}";
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Fills in default deadband and scale values for analog-input entries of "Class Data" that
        /// carry no "Deadband" yet, choosing the default by matching text in the entry's value.
        /// Library.Device channel info is rebuilt first, from the device's FileVersion and
        /// FileType, before FillDeadbandDefault is called.
        /// </summary>
        private void UpdateDNPClassDataWithDeadbandDefault(List<GroupData> groupList)
        {
            Library.Device.channelsInfo = new("Channels Lookup");
            Library.Device.SetChannelsInfo();
            Library.Device.UpdateChannelInfo(Library.Device.FileVersion, Library.Device.FileType);

            IEnumerable<GroupData> DNPGroups = groupList.Where(s => s.Name == "Class Data");

            if (DNPGroups != null && DNPGroups.Count() > 0)
            {
                // Each default is a tuple: Item1 is a key matched by substring, Item2 the deadband
                // text and Item3 the scale text. Every lookup below takes the first tuple whose
                // key contains the searched text, so the order of this list decides ties. For
                // example, "Mag" also matches a key containing "AI_Mag".
                var deadbandDefaults = FillDeadbandDefault();
                // Entries that already carry "Deadband", such as those filled by
                // UpdateDNPClassDataWithDeadband, are skipped, so explicit values take precedence
                // over defaults. An entry holding only a Scale suffix is still processed.
                IEnumerable<ParamData> parameters = DNPGroups.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs") && !p.Value.Contains("Deadband"));

                foreach (ParamData DNPParamData in parameters)
                {
                    string DNPParamDataString = DNPParamData.Value;
                    string value = "";
                    string decimalValue = "";

                    // This check stands apart from the chain below, which can overwrite its
                    // result. A value holding " Magnitude" also contains " Mag", so it ends with
                    // the first "Mag" default.
                    if (DNPParamData.Value.Contains("Magnitude"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("AI_Mag")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("AI_Mag")).FirstOrDefault()?.Item3 ?? "";
                    }

                    // The branches are tried in order and the first match wins. More general texts
                    // further down, such as "P " or "Q ", therefore only apply to values that no
                    // earlier branch took.
                    if (DNPParamData.Value.Contains(" Mag") || DNPParamData.Value.Contains("DC1") || DNPParamData.Value.Contains("DC2"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("Mag")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("Mag")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("Angle") || DNPParamData.Value.Contains(" Ang"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("AI_Ang")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("AI_Ang")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("Frequency"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("FREQ")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("FREQ")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("V1 pos") || DNPParamData.Value.Contains("V1 neg") || DNPParamData.Value.Contains("V1 zero") ||
                        DNPParamData.Value.Contains("V2 pos") || DNPParamData.Value.Contains("V2 neg") || DNPParamData.Value.Contains("V2 zero") ||
                        DNPParamData.Value.Contains("Voltage"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("V_POS")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("V_POS")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("I1 pos") || DNPParamData.Value.Contains("I1 Pos") || DNPParamData.Value.Contains("I1 neg") || DNPParamData.Value.Contains("I1 zero") ||
                        DNPParamData.Value.Contains("I2 pos") || DNPParamData.Value.Contains("I2 neg") || DNPParamData.Value.Contains("I2 zero") ||
                        DNPParamData.Value.Contains("I3 pos") || DNPParamData.Value.Contains("I3 neg") || DNPParamData.Value.Contains("I3 zero") ||
                        DNPParamData.Value.Contains("I4 pos") || DNPParamData.Value.Contains("I4 neg") || DNPParamData.Value.Contains("I4 zero") ||
                        DNPParamData.Value.Contains("I5 pos") || DNPParamData.Value.Contains("I5 neg") || DNPParamData.Value.Contains("I5 zero"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains(" Operating") || DNPParamData.Value.Contains(" Restraint"))
                    {
                        // Operating and restraint quantities share the I_POS defaults used by the
                        // sequence-current branch above.
                        value = deadbandDefaults.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains(" Current"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("CURRENT")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("CURRENT")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains(" Accum"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("ACCUM")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("ACCUM")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains(" REF"))
                    {
                        // " REF" values also take the I_POS defaults.
                        value = deadbandDefaults.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("Pa|") || DNPParamData.Value.Contains("Pb|") || DNPParamData.Value.Contains("Pc|") ||
                        DNPParamData.Value.Contains("Qa|") || DNPParamData.Value.Contains("Qb|") || DNPParamData.Value.Contains("Qc") ||
                        DNPParamData.Value.Contains("Sa|") || DNPParamData.Value.Contains("Sb|") || DNPParamData.Value.Contains("Sc|") || DNPParamData.Value.Contains("P|") ||
                        DNPParamData.Value.Contains("Q|") || DNPParamData.Value.Contains("S|") || DNPParamData.Value.Contains("P ") ||
                        DNPParamData.Value.Contains("Q ") || DNPParamData.Value.Contains("S "))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("PQS")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("PQS")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("PFa") || DNPParamData.Value.Contains("PFb") ||
                        DNPParamData.Value.Contains("PFc") || DNPParamData.Value.Contains("PF|") || DNPParamData.Value.Contains("PF "))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("PF")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("PF")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("Self Check Fail"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("SelfCheck")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("SelfCheck")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("T.H.D"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("THD")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("THD")).FirstOrDefault()?.Item3 ?? "";
                    }
                    else if (DNPParamData.Value.Contains("Through Fault Count"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("Fault_count")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("Fault_count")).FirstOrDefault()?.Item3 ?? "";
                    }

                    else if (DNPParamData.Value.Contains("Active Setting Group"))
                    {
                        value = deadbandDefaults.Where(d => d.Item1.Contains("ActiveSettingGroup")).FirstOrDefault()?.Item2 ?? "";
                        decimalValue = deadbandDefaults.Where(d => d.Item1.Contains("ActiveSettingGroup")).FirstOrDefault()?.Item3 ?? "";
                    }


                    // With no matching branch, or no default found, both strings stay empty and
                    // the value is written back unchanged.
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Deadband is appended before Scale, so "X" becomes "X|Deadband:1|Scale:2"
                        // when both defaults are set.
                        DNPParamDataString = DNPParamDataString + "|Deadband:" + value;
                    }

                    if (!string.IsNullOrEmpty(decimalValue))
                    {
                        DNPParamDataString = DNPParamDataString + "|Scale:" + decimalValue;
                    }

                    DNPParamData.Value = DNPParamDataString;
                }
            }
        }

        /// <summary>
        /// Builds a new group named after groupData, with a single "general" setting. That setting
        /// holds the active binary inputs, then the binary outputs, then the analog inputs, each
        /// kind renumbered from 1, and the group is appended to groupList. The deadband methods
        /// look for groups named "Class Data", so they see this group only when groupData carries
        /// that name.
        /// </summary>
        private static void UpdateDNPClassData(List<GroupData> groupList, GroupData groupData)
        {
            GroupData classGroupData = new GroupData();
            classGroupData.Name = groupData.Name;

            SettingData classSettingGroup = new SettingData();
            classSettingGroup.Name = "general";

            // Only for FileType "4500": parameter index 218 of the first setting is forced from
            // ":Active" to ":InActive" so it drops out of the Active filters below. A list with
            // fewer than 219 entries is left as it is.
            if (Library.Device.FileType == "4500")
            {
                if (!string.IsNullOrEmpty(groupData.SettingDatas[0]?.ParamDatas.ElementAtOrDefault(218)?.Value) && groupData.SettingDatas[0].ParamDatas[218].Value.Contains(":Active"))
                {
                    groupData.SettingDatas[0].ParamDatas[218].Value = groupData.SettingDatas[0].ParamDatas[218].Value.Replace(":Active", ":InActive");
                }
            }

            // Runs after the 4500 change and before the filters below, which drop every entry
            // whose value contains "InActive".
            InActiveClassDataAsPerDNPMap(groupList, groupData);

            // BOs collects the entries whose name contains "Binary Inputs", sorted by Key as a
            // number. Convert.ToInt32 throws on a non-numeric Key.
            List<ParamData> BOs = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Binary Inputs") && !p.Value.Contains("InActive"))
                .OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            // Renames each entry in place: the number after the colon moves to Key, and the name
            // takes the running position. For example, "Binary Inputs:17" as the third entry
            // becomes "Binary Inputs:3" with Key "17". Each name needs a colon, since splits[1] is
            // read.
            for (int i = 1; i <= BOs.Count; i++)
            {
                var splits = BOs[i - 1].Name.Split(':');
                BOs[i - 1].Name = $"{splits[0]}:{i}";
                BOs[i - 1].Key = splits[1] ?? "";
            }
            classSettingGroup.ParamDatas.AddRange(BOs);


            // BIs collects the "Binary Outputs" entries, which are handled the same way and
            // numbered from 1 again.
            List<ParamData> BIs = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Binary Outputs") && !p.Value.Contains("InActive"))
                .OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            for (int i = 1; i <= BIs.Count; i++)
            {
                var splits = BIs[i - 1].Name.Split(':');
                BIs[i - 1].Name = $"{splits[0]}:{i}";
                BIs[i - 1].Key = splits[1] ?? "";
            }
            classSettingGroup.ParamDatas.AddRange(BIs);

            // Analog-input entries are renumbered likewise. Their new Key is the value that
            // UpdateDNPClassDataWithDeadband matches against DNP_DEADBAND and DNP_SCALE parameter
            // names.
            List<ParamData> AIs = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs") && !p.Value.Contains("InActive"))
                .OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            for (int i = 1; i <= AIs.Count; i++)
            {
                var splits = AIs[i - 1].Name.Split(':');
                AIs[i - 1].Name = $"{splits[0]}:{i}";
                AIs[i - 1].Key = splits[1] ?? "";
            }
            classSettingGroup.ParamDatas.AddRange(AIs);

            classGroupData.SettingDatas.Add(classSettingGroup);

            // The new group is appended to the end of groupList; groupData itself is not removed
            // from the list.
            groupList.Add(classGroupData);
        }

      #endregion
    
    }
}
