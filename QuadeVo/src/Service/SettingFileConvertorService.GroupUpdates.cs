/*
 * Reshapes groups parsed from a setting file into the groups written out: one combined group is
 * split into eight numbered setting groups, a channel group is built from angle-reference indexes,
 * and a DNP class data group is built from the active points. Every method works by changing the
 * shared groupList in place, and several read or set static Device state. UpdateDNPClassData
 * copies each point's original numeric suffix into Key and renumbers the Name. The two deadband
 * methods then annotate Analog Inputs values. The explicit-value method should run before the
 * defaults method, because the defaults method skips any value that already contains "Deadband".
 */
using QuadeVo.ExtensionMethods;
using QuadeVo.Interface;
using QuadeVo.Library;
using QuadeVo.Models;

namespace QuadeVo.Service
{
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// For each group at position i, every "Comments" setting keeps only its parameter at index
        /// i and loses the rest. For example, the third group (i = 2) keeps ParamDatas[2]. A
        /// Comments setting with fewer than i + 1 parameters ends up empty.
        /// </summary>
        private void UpdateSettingGroupCommentSections(List<GroupData> groupDataList)
        {
            for (int i = 0; i < groupDataList.Count; i++)
            {
                foreach (var setting in groupDataList[i].SettingDatas.Where(x => x.Name == "Comments"))
                {
                    // Removal runs from the end so that deleting an item never shifts the indexes
                    // still to be visited.
                    for (int j = setting.ParamDatas.Count - 1; j >= 0; j--)
                    {
                        if (j != i)
                        {
                            setting.ParamDatas.RemoveAt(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds "Setting Group 1" to "Setting Group 8" from one source group whose parameter
        /// values hold the values for all groups together. Each new group starts as a deep copy of
        /// the source. Each copy then takes its own piece of every split value, and the eight
        /// groups are appended to groupList.
        /// </summary>
        private void UpdateSettingGroupSectionsData(List<GroupData> groupList, GroupData groupData, SettingData settingGroupNames)
        {
            List<GroupData> tempgroupList = new List<GroupData>();
            for (int j = 1; j <= 8; j++)
            {
                GroupData mgroup = new GroupData
                {
                    Name = "Setting Group " + j,
                };
                // Each group gets its own deep copy, so writing a value into one group cannot
                // change the same parameter in another group.
                mgroup.SettingDatas = groupData.SettingDatas.DeepCopy<List<SettingData>>();
                tempgroupList.Add(mgroup);
            }

            // Indexes i and j point to the same setting and parameter in every copy, because all
            // copies come from the same list.
            for (int i = 0; i < groupData.SettingDatas.Count; i++)
            {
                var data = groupData.SettingDatas[i];
                var paramList = data.ParamDatas;
                for (int j = 0; j < paramList.Count; j++)
                {
                    // When the split gives null, the copies keep the full original value they were
                    // cloned with.
                    var valueList = paramList[j].Value.SplitParamValue();
                    if (valueList != null)
                    {
                        for (int k = 0; k < valueList.Count; k++)
                        {
                            // Piece k goes to the group at position k, which is named "Setting
                            // Group k+1".
                            tempgroupList[k].SettingDatas[i].ParamDatas[j].Value = valueList[k];
                        }
                    }
                }
            }

            // Runs after values are filled, so that each group keeps only its own comment.
            UpdateSettingGroupCommentSections(tempgroupList);

            foreach (var group in tempgroupList)
            {
                groupList.Add(group);
            }
        }

        /// <summary>
        /// Builds a "Channel Group" from the "CH_GRP" group. Each CH_GRP setting's first parameter
        /// either holds "888", which means the PMU source, or an index into the Analog Inputs
        /// settings. When there is no CH_GRP group, or no entry resolves, groupList is left
        /// unchanged.
        /// </summary>
        private void UpdateChannelGroup(List<GroupData> groupList)
        {
            var channelGroup = new GroupData();
            channelGroup.Name = "Channel Group";
            var channelGroupData = groupList.Where(g => g.Name == "CH_GRP").FirstOrDefault();
            if (channelGroupData != null)
            {
                foreach (var cData in channelGroupData.SettingDatas)
                {
                    var paramData = cData.ParamDatas.FirstOrDefault();
                    if (paramData != null)
                    {
                        // The value "888" is taken as the special case and maps to the fixed PMU
                        // text; any other value is treated as an index.
                        if (paramData.Value == "888")
                        {
                            channelGroup.SettingDatas.Add(new SettingData
                            {
                                ID = cData.ID,
                                Name = cData.Name,
                                ParamDatas = new List<ParamData>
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
                            // The stored index is one less than the Analog Inputs setting ID, so a
                            // value of "3" looks up ID "4". A value that is not an integer makes
                            // int.Parse throw.
                            var id = (int.Parse(paramData.Value) + 1).ToString();
                            // This needs an "Analog Inputs" group to already be in groupList. The
                            // ID is compared as a string.
                            var settingData = groupList.Where(g => g.Name == "Analog Inputs").FirstOrDefault().SettingDatas.Where(s => s.ID == id).FirstOrDefault();

                            // An index with no matching Analog Inputs setting adds no entry.
                            if (settingData != null)
                            {
                                channelGroup.SettingDatas.Add(new SettingData
                                {
                                    ID = cData.ID,
                                    Name = cData.Name,
                                    ParamDatas = new List<ParamData>
                                    {
                                        new ParamData
                                        {
                                            Key = "AngleReference",
                                            Name = "Angle Reference for this Channel Group provided by",
                                            Value = settingData.Name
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
        /// Appends a deadband or scale value to each "Class Data" Analog Inputs parameter. Each
        /// parameter's Key is matched against the parameter Names in the first setting of
        /// groupData. For parameters built by UpdateDNPClassData, Key holds the original numeric
        /// suffix taken from the Name.
        /// </summary>
        private void UpdateDNPClassDataWithDeadband(List<GroupData> groupList, GroupData groupData)
        {
            var tmpGroupList = groupList.Where(s => s.Name == "Class Data");
            if (tmpGroupList != null && tmpGroupList.Count() > 0)
            {
                foreach (var param in tmpGroupList.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs")))
                {
                    var paramName = param.Key;
                    // Only the first setting of groupData is searched, and the first parameter
                    // with a matching Name wins.
                    var par = groupData.SettingDatas[0].ParamDatas.Where(a => a.Name == paramName).FirstOrDefault();
                    if (par != null)
                    {
                        // decimal.Parse throws when the stored value is not a number.
                        var value = CommonLib.RemoveUnwantedZeros<decimal>(decimal.Parse(par.Value));

                        // When the group name is neither of these two, nothing is appended.
                        if (groupData.Name == "DNP_DEADBAND")
                            param.Value += $"|Deadband:{value}";
                        else if (groupData.Name == "DNP_SCALE")
                            param.Value += $"|Scale:{value}";
                    }
                }
            }
        }

        /// <summary>
        /// Adds default deadband and scale values to "Class Data" Analog Inputs parameters whose
        /// Value has no "Deadband" yet. The defaults are chosen by matching text in the Value, so
        /// values already set by UpdateDNPClassDataWithDeadband are left as they are.
        /// </summary>
        private void UpdateDNPClassDataWithDeadbandDefault(List<GroupData> groupList)
        {
            // The channel lookup is rebuilt for the current file version and type before the
            // defaults are read.
            Device.channelsInfo = new LookUpData("Channels Lookup");
            Device.SetChannelsInfo();
            Device.UpdateChannelInfo(Device.FileVersion, Device.FileType);

            var tmpGroupList = groupList.Where(s => s.Name == "Class Data");

            if (tmpGroupList != null && tmpGroupList.Count() > 0)
            {
                // Each tuple holds a key to match in Item1, a deadband in Item2 and a scale in
                // Item3. In every lookup below, the first entry whose key contains the text wins.
                var analogDatas = FillDeadbandDefault();
                foreach (var param in tmpGroupList.SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Name.Contains("Analog Inputs") && !p.Value.Contains("Deadband")))
                {
                    // Despite its name, this holds the parameter's Value text, which gets the
                    // annotations appended.
                    var paramName = param.Value;
                    var deadband = "";
                    var scale = "";

                    #region MagAngFrequencyPQ
                    // This check stands alone and is not part of the chain below. A value that
                    // also matches a later branch, such as " Magnitude" matching " Mag", has its
                    // result overwritten.
                    if (param.Value.Contains("Magnitude"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("AI_Mag")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }

                    // From here the first matching branch wins. So a value containing both "I1
                    // pos" and " Current" gets the I_POS defaults, not the CURRENT ones.
                    if (param.Value.Contains(" Mag") || param.Value.Contains("DC1") || param.Value.Contains("DC2"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("Mag")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Angle") || param.Value.Contains(" Ang"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("AI_Ang")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Frequency"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("FREQ")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("V1 pos") || param.Value.Contains("V1 neg") || param.Value.Contains("V1 zero")
                        || param.Value.Contains("V2 pos") || param.Value.Contains("V2 neg") || param.Value.Contains("V2 zero")
                        || param.Value.Contains("Voltage"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("V_POS")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("I1 pos") || param.Value.Contains("I1 Pos") || param.Value.Contains("I1 neg") || param.Value.Contains("I1 zero")
                        || param.Value.Contains("I2 pos") || param.Value.Contains("I2 neg") || param.Value.Contains("I2 zero")
                        || param.Value.Contains("I3 pos") || param.Value.Contains("I3 neg") || param.Value.Contains("I3 zero")
                        || param.Value.Contains("I4 pos") || param.Value.Contains("I4 neg") || param.Value.Contains("I4 zero")
                        || param.Value.Contains("I5 pos") || param.Value.Contains("I5 neg") || param.Value.Contains("I5 zero"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" Operating") || param.Value.Contains(" Restraint"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" Current"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("CURRENT")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" Accum"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("ACCUM")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains(" REF"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("I_POS")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }

                    else if (param.Value.Contains("Pa|") || param.Value.Contains("Pb|") || param.Value.Contains("Pc|") ||
                             param.Value.Contains("Qa|") || param.Value.Contains("Qb|") || param.Value.Contains("Qc") ||
                             param.Value.Contains("Sa|") || param.Value.Contains("Sb|") || param.Value.Contains("Sc|") ||
                             param.Value.Contains("P|") || param.Value.Contains("Q|") || param.Value.Contains("S|") ||
                             param.Value.Contains("P ") || param.Value.Contains("Q ") || param.Value.Contains("S "))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("PQS")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("PFa") || param.Value.Contains("PFb") || param.Value.Contains("PFc") ||
                             param.Value.Contains("PF|") || param.Value.Contains("PF "))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("PF")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }

                    else if (param.Value.Contains("Self Check Fail"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("SelfCheck")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("T.H.D"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("THD")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Through Fault Count"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("Fault_count")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    else if (param.Value.Contains("Active Setting Group"))
                    {
                        var item = analogDatas.Where(d => d.Item1.Contains("ActiveSettingGroup")).FirstOrDefault();
                        deadband = item?.Item2 ?? "";
                        scale = item?.Item3 ?? "";
                    }
                    #endregion

                    // An empty result from the lookup adds no segment. For example, "Frequency"
                    // with deadband "5" and scale "10" becomes "Frequency|Deadband:5|Scale:10".
                    if (!String.IsNullOrEmpty(deadband))
                        paramName += $"|Deadband:{deadband}";

                    if (!String.IsNullOrEmpty(scale))
                        paramName += $"|Scale:{scale}";

                    param.Value = paramName;
                }
            }
        }

        /// <summary>
        /// Builds a group with the same name as groupData, holding one "general" setting. That
        /// setting lists the active Binary Inputs, then the Binary Outputs, then the Analog Inputs.
        /// Each category is sorted by its numeric Key and renumbered from 1.
        /// </summary>
        private static void UpdateDNPClassData(List<GroupData> groupList, GroupData groupData)
        {
            var gData = new GroupData();
            gData.Name = groupData.Name;
            var sData = new SettingData();
            sData.Name = "general";

            // For file type "4500", the parameter at index 218 of the first setting is switched
            // from ":Active" to ":InActive", so the filters below leave it out.
            if (Device.FileType == "4500")
            {
                if (!string.IsNullOrEmpty(groupData.SettingDatas[0]?.ParamDatas[218]?.Value) && groupData.SettingDatas[0].ParamDatas[218].Value.Contains(":Active"))
                    groupData.SettingDatas[0].ParamDatas[218].Value = groupData.SettingDatas[0].ParamDatas[218].Value.Replace(":Active", ":InActive");
            }

            // Runs before the filters read Value, so any change it makes to InActive markers is
            // taken into account.
            InActiveClassDataAsPerDNPMap(groupList, groupData);

            // Convert.ToInt32 throws when a Key is not numeric. Any parameter whose Value contains
            // "InActive" is left out.
            var pDatas = groupData.SettingDatas
                                       .SelectMany(s => s.ParamDatas)
                                       .Where(p => p.Name.Contains("Binary Inputs") && !p.Value.Contains("InActive"))
                                       .OrderBy(o => Convert.ToInt32(o.Key))
                                       .ToList();

            // The Name suffix is replaced by the position, and the old suffix moves into Key. For
            // example, "Binary Inputs:17", sorted third, becomes Name "Binary Inputs:3" with Key
            // "17". A Name without a colon makes paramNames[1] throw.
            for (int i = 1; i <= pDatas.Count; i++)
            {
                var paramNames = pDatas[i - 1].Name.Split(':');
                pDatas[i - 1].Name = $"{paramNames[0]}:{i}";
                pDatas[i - 1].Key = paramNames[1] ?? "";
            }
            // The list holds the same ParamData objects as groupData, so the renaming is also seen
            // through groupData.
            sData.ParamDatas.AddRange(pDatas);

            // Binary Outputs are filtered, sorted and renumbered in the same way, starting again
            // from 1.
            var pDatas1 = groupData.SettingDatas
                                        .SelectMany(s => s.ParamDatas)
                                        .Where(p => p.Name.Contains("Binary Outputs") && !p.Value.Contains("InActive"))
                                        .OrderBy(o => Convert.ToInt32(o.Key))
                                        .ToList();

            for (int i = 1; i <= pDatas1.Count; i++)
            {
                var paramNames = pDatas1[i - 1].Name.Split(':');
                pDatas1[i - 1].Name = $"{paramNames[0]}:{i}";
                pDatas1[i - 1].Key = paramNames[1] ?? "";
            }
            sData.ParamDatas.AddRange(pDatas1);

            // Analog Inputs follow the same steps. Their Key later links each one to its deadband
            // or scale entry.
            var pDatas2 = groupData.SettingDatas
                                       .SelectMany(s => s.ParamDatas)
                                       .Where(p => p.Name.Contains("Analog Inputs") && !p.Value.Contains("InActive"))
                                       .OrderBy(o => Convert.ToInt32(o.Key))
                                       .ToList();

            for (int i = 1; i <= pDatas2.Count; i++)
            {
                var paramNames = pDatas2[i - 1].Name.Split(':');
                pDatas2[i - 1].Name = $"{paramNames[0]}:{i}";
                pDatas2[i - 1].Key = paramNames[1] ?? "";
            }
            sData.ParamDatas.AddRange(pDatas2);

            gData.SettingDatas.Add(sData);

            // The new group is appended, and groupData stays in the list as well.
            groupList.Add(gData);
        }
    }
}
