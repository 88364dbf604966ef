/*
 * Reshapes the GroupData list that the settings-file converter builds, adding groups to it and
 * rewriting param values, names and keys in place. It can split one multi-valued group into eight
 * numbered setting groups, each keeping only its own comment entry. It can build a Channel Group
 * whose angle reference is either fixed text or the name of a matching analog input setting. It
 * can rebuild DNP class data so that only points not marked InActive remain, renumbered from 1. It
 * can append Deadband and Scale suffixes to analog class-data entries, taken either from a source
 * group or from a defaults table, after the static Device channel lookup has been reset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AlveTro.Service;
using AlveTro.Library;
using AlveTro.Interface;
using AlveTro.ExtensionMethods;
using AlveTro.Models;
namespace AlveTro.Service
{
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// Gives each group only its own comment entry. The group's position in the list picks
        /// which param of every setting named "Comments" survives, so the group at index 2 keeps
        /// only the param at index 2. If that setting has fewer params than the index needs, no
        /// position matches and every param is removed.
        /// </summary>
        private void UpdateSettingGroupCommentSections(List<GroupData> groupDataList)
        {
            for (int i = 0; i < groupDataList.Count; i++)
            {
                var settingData = groupDataList[i].SettingDatas.Where(x => x.Name == "Comments").ToList();
                foreach (SettingData data in settingData)
                {
                    // Walking backwards means each RemoveAt shifts only params that have already
                    // been visited, so no index is skipped.
                    for (int j = data.ParamDatas.Count - 1; j >= 0; j--)
                    {
                        if (j != i)
                        {
                            data.ParamDatas.RemoveAt(j);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Expands one group whose param values hold several parts into eight groups named "Setting
        /// Group 1" to "Setting Group 8". It then appends them to groupList. groupData stays in the
        /// list as it was, and settingGroupNames is not read here.
        /// </summary>
        private void UpdateSettingGroupSectionsData(List<GroupData> groupList, GroupData groupData, SettingData settingGroupNames)
        {
            List<GroupData> lstGroupData = new();
            // Each new group starts from its own DeepCopy of the source settings. The per-group
            // writes below reach a group only through its own list.
            for (int i = 1; i <= 8; i++)
            {
                lstGroupData.Add(new GroupData()
                {
                    Name = $"Setting Group {i}",
                    SettingDatas = groupData.SettingDatas.DeepCopy()
                });
            }

            // The writes below address every copy by the source positions j and i. They rely on
            // each copy having the same order and count of settings and params as groupData.
            for (int j = 0; j < groupData.SettingDatas.Count; j++)
            {
                List<ParamData> paramDatas = groupData.SettingDatas[j].ParamDatas;
                for (int i = 0; i < paramDatas.Count; i++)
                {
                    List<string> paramValues = paramDatas[i].Value.SplitParamValue();
                    // A value that does not split gives one part, so the other groups keep the
                    // whole original text as copied.
                    if (paramValues != null)
                    {
                        for (int k = 0; k < paramValues.Count; k++)
                        {
                            // Part k goes to group k, so "a,b" would put "a" into Setting Group 1
                            // and "b" into Setting Group 2. k indexes the eight-item list, so a
                            // value is expected to split into at most eight parts.
                            lstGroupData[k].SettingDatas[j].ParamDatas[i].Value = paramValues[k];
                        }
                    }
                }
            }

            // Trimming comments must come after the spread above, because removing params first
            // would shift the positions i that the loop writes to.
            UpdateSettingGroupCommentSections(lstGroupData);

            foreach (GroupData newGroupdata in lstGroupData)
            {
                groupList.Add(newGroupdata);
            }
        }
        /// <summary>
        /// Builds a "Channel Group" with one setting for each setting of the CH_GRP group. Each
        /// setting gets a single AngleReference param. A setting whose value leads to no result is
        /// left out. If no setting qualifies, or CH_GRP is absent, the new group is never added.
        /// </summary>
        private void UpdateChannelGroup(List<GroupData> groupList)
        {
            GroupData newGroup = new GroupData();
            newGroup.Name = "Channel Group";
            GroupData chGroup = groupList.Where(g => g.Name == "CH_GRP").FirstOrDefault();
            if (chGroup != null)
            {
                foreach (SettingData s in chGroup.SettingDatas)
                {
                    // Only the first param of each CH_GRP setting is read. A setting with no
                    // params is skipped.
                    ParamData p = s.ParamDatas.FirstOrDefault();
                    if (p != null)
                    {
                        // A first value of exactly "888" takes the fixed "PMU (GPS, 1PPS)" text
                        // and needs no analog lookup.
                        if (p.Value == "888")
                        {
                            newGroup.SettingDatas.Add(new SettingData()
                            {
                                ID = s.ID,
                                Name = s.Name,
                                ParamDatas = new List<ParamData>()
                                {
                                    new ParamData()
                                    {
                                        Key = "AngleReference",
                                        Name = "Angle Reference for this Channel Group provided by",
                                        Value = "PMU (GPS, 1PPS)"
                                    }
                                }
                            });
                            // The same newGroup object is reused for every setting. The Contains
                            // check adds it to the list once, on the first setting that qualifies,
                            // and later settings only extend it.
                            if (!groupList.Contains(newGroup)) groupList.Add(newGroup);
                        }

                        else
                        {
                            // Any other value must parse as an integer, and the analog setting
                            // looked up is the one whose ID is one higher. For example, a value of
                            // "3" looks for the Analog Inputs setting with ID "4".
                            string ailogChannelId = (int.Parse(p.Value) + 1).ToString();
                            // An "Analog Inputs" group must be in the list for this lookup. If no
                            // setting has the derived ID, the result is null and the channel is
                            // skipped.
                            SettingData analogInputSetting = groupList.Where(g => g.Name == "Analog Inputs").FirstOrDefault().SettingDatas.Where(s => s.ID == ailogChannelId).FirstOrDefault();
                            if (analogInputSetting != null)
                            {
                                newGroup.SettingDatas.Add(new SettingData()
                                {
                                    ID = s.ID,
                                    Name = s.Name,
                                    ParamDatas = new List<ParamData>()
                                    {
                                        new ParamData()
                                        {
                                           Key = "AngleReference",
                                            Name = "Angle Reference for this Channel Group provided by",
                                            Value = analogInputSetting.Name
                                        }
                                    }
                                });
                                if (!groupList.Contains(newGroup)) groupList.Add(newGroup);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a suffix to every class-data param whose name contains "Analog Inputs". The value
        /// comes from the param in the first setting of groupData whose Name equals the class-data
        /// param's Key. Params with no such match are left unchanged.
        /// </summary>
        private void UpdateDNPClassDataWithDeadband(List<GroupData> groupList, GroupData groupData)
        {
            IEnumerable<GroupData> dNPClassGroups = groupList.Where(s => s.Name == "Class Data");
            if (dNPClassGroups != null && dNPClassGroups.Count() > 0)
            {
                // Analog entries are collected across every "Class Data" group and all of their
                // settings.
                var analogs = dNPClassGroups.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs"));
                foreach (var AIParam in analogs)
                {
                    string paramName = AIParam.Key;

                    // Find an equivalent DNPAnalogInput to add the deadband parameter
                    ParamData dataRow = groupData.SettingDatas[0].ParamDatas.Where(a => a.Name == paramName).FirstOrDefault();
                    if (dataRow != null)
                    {
                        // The source value is parsed with the invariant culture, so a dot is the
                        // decimal separator whatever the machine locale. The value must parse as a
                        // decimal.
                        decimal deadband = CommonLib.RemoveUnwantedZeros<decimal>(decimal.Parse(dataRow.Value, CultureInfo.InvariantCulture));
                        // The suffix label depends only on the source group's name. For any name
                        // other than DNP_DEADBAND or DNP_SCALE the value is still parsed, but
                        // nothing is appended.
                        if (groupData.Name == "DNP_DEADBAND")
                        {
                            // For example, a value of "X" becomes "X|Deadband:" followed by the
                            // trimmed number. Repeated calls keep appending.
                            AIParam.Value += $"|Deadband:{deadband}";
                        }
                        else if (groupData.Name == "DNP_SCALE")
                        {
                            AIParam.Value += $"|Scale:{deadband}";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills in defaults for analog class-data entries that have no Deadband yet. Entries
        /// already given one, for example by UpdateDNPClassDataWithDeadband, are skipped. The
        /// category is picked by substrings of the value, and the first defaults tuple whose Item1
        /// contains that category's key supplies Item2 as the deadband and Item3 as the scale.
        /// </summary>
        private void UpdateDNPClassDataWithDeadbandDefault(List<GroupData> groupList)
        {
            // The static Device channel lookup is rebuilt from the current file version and type
            // before the defaults are read.
            Device.channelsInfo = new LookUpData("Channels Lookup");
            Device.SetChannelsInfo();
            Device.UpdateChannelInfo(Device.FileVersion, Device.FileType);

            IEnumerable<GroupData> dNPClassGroups = groupList.Where(s => s.Name == "Class Data");
            if (dNPClassGroups != null && dNPClassGroups.Count() > 0)
            {
                var deadbands = FillDeadbandDefault();
                foreach (var param in dNPClassGroups.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => (p.Name.Contains("Analog Inputs"))
                    && (!p.Value.Contains("Deadband"))))
                {

                    string fullValue = param.Value;
                    string deadbandValue = "";
                    string scalingValue = "";


                    // This check stands apart from the else-if chain below. A value containing
                    // "Magnitude" keeps the AI_Mag entry only if no branch of that chain also
                    // matches; otherwise the later branch overwrites it.
                    if (param.Value.Contains("Magnitude"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("AI_Mag")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }

                    // In this chain the first matching branch wins, so the order of the tests
                    // decides the category. For example, "Va Mag" is caught here before the Angle
                    // or Voltage tests are tried.
                    if (param.Value.Contains(" Mag") || param.Value.Contains("DC1") || param.Value.Contains("DC2"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("Mag")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Angle") || param.Value.Contains(" Ang"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("AI_Ang")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Frequency"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("FREQ")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("V1 pos")
                        || param.Value.Contains("V1 neg")
                        || param.Value.Contains("V1 zero")
                        || param.Value.Contains("V2 pos")
                        || param.Value.Contains("V2 neg")
                        || param.Value.Contains("V2 zero")
                        || param.Value.Contains("Voltage"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("V_POS")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("I1 pos")
                        || param.Value.Contains("I1 Pos")
                        || param.Value.Contains("I1 neg")
                        || param.Value.Contains("I1 zero")
                        || param.Value.Contains("I2 pos")
                        || param.Value.Contains("I2 neg")
                        || param.Value.Contains("I2 zero")
                        || param.Value.Contains("I3 pos")
                        || param.Value.Contains("I3 neg")
                        || param.Value.Contains("I3 zero")
                        || param.Value.Contains("I4 pos")
                        || param.Value.Contains("I4 neg")
                        || param.Value.Contains("I4 zero")
                        || param.Value.Contains("I5 pos")
                        || param.Value.Contains("I5 neg")
                        || param.Value.Contains("I5 zero"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" Operating") || param.Value.Contains(" Restraint"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" Current"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("CURRENT")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" Accum"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("ACCUM")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" REF"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Pa|")
                        || param.Value.Contains("Pb|")
                        || param.Value.Contains("Pc|")
                        || param.Value.Contains("Qa|")
                        || param.Value.Contains("Qb|")
                        || param.Value.Contains("Qc")
                        || param.Value.Contains("Sa|")
                        || param.Value.Contains("Sb|")
                        || param.Value.Contains("Sc|")
                        || param.Value.Contains("P|")
                        || param.Value.Contains("Q|")
                        || param.Value.Contains("S|")
                        || param.Value.Contains("P ")
                        || param.Value.Contains("Q ")
                        || param.Value.Contains("S "))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("PQS")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("PFa")
                        || param.Value.Contains("PFb")
                        || param.Value.Contains("PFc")
                        || param.Value.Contains("PF|")
                        || param.Value.Contains("PF "))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("PF")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Self Check Fail"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("SelfCheck")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("T.H.D"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("THD")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Through Fault Count"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("Fault_count")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Active Setting Group"))
                    {
                        var varDeadband = deadbands.Where(d => d.Item1.Contains("ActiveSettingGroup")).FirstOrDefault();
                        deadbandValue = varDeadband?.Item2 ?? "";
                        scalingValue = varDeadband?.Item3 ?? "";
                    }

                    // An empty result, from no matching branch or no matching tuple, appends
                    // nothing. Deadband always goes before Scale, so ("FREQ","0.01","1") turns
                    // "X|Frequency" into "X|Frequency|Deadband:0.01|Scale:1".
                    if (!string.IsNullOrEmpty(deadbandValue))
                    {
                        fullValue = fullValue + "|Deadband:" + deadbandValue;
                    }
                    if (!string.IsNullOrEmpty(scalingValue))
                    {
                        fullValue = fullValue + "|Scale:" + scalingValue;
                    }
                    param.Value = fullValue;
                }
            }
        }
        /// <summary>
        /// Builds a new group with groupData's name and a single "general" setting. That setting
        /// holds the Binary Inputs, Binary Outputs and Analog Inputs points, in that order, leaving
        /// out those whose value contains "InActive". Each category is renumbered from 1.
        /// </summary>
        private static void UpdateDNPClassData(List<GroupData> groupList, GroupData groupData)
        {
            GroupData newGroupData = new GroupData();
            newGroupData.Name = groupData.Name;

            SettingData newSettingData = new SettingData();
            newSettingData.Name = "general";

            if (Device.FileType == "4500")
            {
                // ElementAtOrDefault returns null when the first setting has fewer than 219
                // params, so the check just fails instead of indexing past the end.
                if (!string.IsNullOrEmpty(groupData.SettingDatas[0] ?.ParamDatas.ElementAtOrDefault(218) ?.Value) && groupData.SettingDatas[0].ParamDatas[218].Value.Contains(":Active"))
                {
                    // After this replacement the value contains "InActive", so the filters below
                    // drop this param.
                    groupData.SettingDatas[0].ParamDatas[218].Value = groupData.SettingDatas[0].ParamDatas[218].Value.Replace(":Active", ":InActive");
                }
            }
            InActiveClassDataAsPerDNPMap(groupList, groupData);

            //Binary Input
            var lstParamDatas = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Binary Inputs")
                && !p.Value.Contains("InActive")).OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            // Points are sorted by their numeric Key, and each name's suffix becomes its 1-based
            // position. The old suffix moves into Key, so "Binary Inputs:17" in first place
            // becomes Name "Binary Inputs:1" with Key "17".
            for (int i = 1; i <= lstParamDatas.Count; i++)
            {
                string[] split = lstParamDatas[i - 1].Name.Split(':');
                lstParamDatas[i - 1].Name = $"{split[0]}:{i}";
                // Every matching name needs a colon, because the text after the first one becomes
                // the Key. Every Key must also parse as an integer for the sort above.
                lstParamDatas[i - 1].Key = split[1] ?? "";
            }
            // The list holds the same ParamData objects as groupData, so the renaming above also
            // changes the entries still held in groupData.
            newSettingData.ParamDatas.AddRange(lstParamDatas);

            //Binary Output
            var lstParamDatas1 = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Binary Outputs")
                && !p.Value.Contains("InActive")).OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            for (int i = 1; i <= lstParamDatas1.Count; i++)
            {
                string[] split = lstParamDatas1[i - 1].Name.Split(':');
                lstParamDatas1[i - 1].Name = $"{split[0]}:{i}";
                lstParamDatas1[i - 1].Key = split[1] ?? "";
            }
            newSettingData.ParamDatas.AddRange(lstParamDatas1);

            //Analog Input
            var lstParamDatas2 = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs")
                && !p.Value.Contains("InActive")).OrderBy(o => Convert.ToInt32(o.Key)).ToList();
            for (int i = 1; i <= lstParamDatas2.Count; i++)
            {
                string[] split = lstParamDatas2[i - 1].Name.Split(':');
                lstParamDatas2[i - 1].Name = $"{split[0]}:{i}";
                lstParamDatas2[i - 1].Key = split[1] ?? "";
            }
            newSettingData.ParamDatas.AddRange(lstParamDatas2);

            newGroupData.SettingDatas.Add(newSettingData);
            // The rebuilt group is appended, and groupData itself stays in the list.
            groupList.Add(newGroupData);
        }
    }
}
