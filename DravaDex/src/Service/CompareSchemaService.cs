/*
 * Builds a side-by-side comparison of two devices' group, setting and parameter trees. Compare
 * wraps FindDiffData. FindDiffData first walks device 1, creating a GroupDataDifference,
 * SettingDataDifference and ParamDataDifference for each item, and looks up the matching group,
 * setting and parameter by name in device 2. A second pass walks device 2 and adds only the items
 * not already present, with Value1 set to "NA". SetSettingName chooses the label each setting
 * shows. Finally, settings added in the second pass are sorted by numeric ID, and every setting's
 * parameters by Sequence.
 */
using DravaDex.Interface;
using DravaDex.Models;

namespace DravaDex.Service
{
    public class CompareSchemaService : ICompareSchemaService
    {
        #region Constructor
        public CompareSchemaService() { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Any exception from FindDiffData is written to the console and swallowed. The assignment
        /// happens only when FindDiffData returns, so on failure the caller gets the empty
        /// DeviceDataDifference created above rather than a partial result.
        /// </summary>
        public DeviceDataDifference Compare(DeviceData deviceData1, DeviceData deviceData2)
        {
            DeviceDataDifference deviceDataDifference = new DeviceDataDifference();

            try
            {
                deviceDataDifference = FindDiffData(deviceData1, deviceData2);
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }

            return deviceDataDifference;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// If either device is null, the result is a new DeviceDataDifference whose names and
        /// GroupDatas are not assigned here. All matching is by exact, case-sensitive name and
        /// takes the first hit, so duplicate names in device 2 only ever pair with the first one.
        /// </summary>
        public static DeviceDataDifference FindDiffData(DeviceData deviceData1, DeviceData deviceData2)
        {
            DeviceDataDifference deviceDataDifference = new DeviceDataDifference();

            if (deviceData1 != null && deviceData2 != null)
            {
                deviceDataDifference.DeviceName1 = deviceData1.Name;
                deviceDataDifference.DeviceName2 = deviceData2.Name;
                deviceDataDifference.GroupDatas = new List<GroupDataDifference>();
                foreach (GroupData group in deviceData1.GroupDatas)
                {
                    GroupDataDifference groupDataDifference = new GroupDataDifference();
                    groupDataDifference.Name = group.Name;
                    groupDataDifference.SettingDatas = new List<SettingDataDifference>();
                    // A device-1 group with null SettingDatas is not added here. It appears in the
                    // result only if device 2 has a group of that name, through the second pass.
                    if (group.SettingDatas != null)
                    {
                        foreach (SettingData setting in group.SettingDatas)
                        {
                            //set setting difference details
                            SettingDataDifference settingDataDifference = new SettingDataDifference();
                            settingDataDifference.ID = setting.ID;
                            settingDataDifference.Name = SetSettingName(group, setting);
                            settingDataDifference.ParamDatas = new List<ParamDataDifference>();

                            if (setting.ParamDatas != null)
                            {
                                foreach (ParamData param in setting.ParamDatas)
                                {
                                    ParamDataDifference paramDataDifference = new ParamDataDifference();
                                    // The caption, when set, becomes the row label, and the second
                                    // pass relies on this when it searches by caption before name.
                                    paramDataDifference.Name = string.IsNullOrEmpty((param.Caption)) ? param.Name : param.Caption;
                                    paramDataDifference.Value1 = param.Value;
                                    paramDataDifference.Sequence = param.Sequence;
                                    paramDataDifference.IsInvalid1 = param.IsInvalid;
                                    // These stay "NA" and false when device 2 lacks the group, the
                                    // setting or the parameter. A missing counterpart therefore
                                    // shows as a difference unless the device-1 value is itself
                                    // "NA".
                                    string value2 = "NA";
                                    bool isInvalid2 = false;
                                        
                                    // The device-2 lookups repeat for every parameter: the group
                                    // by name, the setting by its raw Name, and the parameter by
                                    // Name rather than caption.
                                    GroupData deviceData2Group = (deviceData2.GroupDatas.Where(g => g.Name == group.Name)).FirstOrDefault()!;
                                    if (deviceData2Group != null && deviceData2Group.SettingDatas != null)
                                    {
                                        if (deviceData2Group.SettingDatas?.Count > 0)
                                        {
                                            SettingData deviceData2Setting = (deviceData2Group.SettingDatas.Where(s => s.Name == setting.Name)).FirstOrDefault()!;
                                            if (deviceData2Setting != null && deviceData2Setting.ParamDatas != null)
                                            {
                                                if (deviceData2Setting.ParamDatas?.Count > 0)
                                                {
                                                    ParamData paramData = (deviceData2Setting.ParamDatas.Where(p => p.Name == param.Name)).FirstOrDefault()!;
                                                    if (paramData != null)
                                                    {
                                                        value2 = paramData.Value;
                                                        isInvalid2 = paramData.IsInvalid;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    paramDataDifference.Value2 = value2;
                                    paramDataDifference.IsInvalid2 = isInvalid2;
                                    // This uses ordinal string equality, so the values "1.0" and
                                    // "1" count as different.
                                    paramDataDifference.IsDifference = (paramDataDifference.Value1 == paramDataDifference.Value2 ? 0 : 1) != 0;
                                    settingDataDifference.ParamDatas.Add(paramDataDifference);
                                }
                            }
                            groupDataDifference.SettingDatas.Add(settingDataDifference);
                        }

                        //add group details to deviceDataDifference
                        deviceDataDifference.GroupDatas.Add(groupDataDifference);
                    }
                }

                // The second pass reuses the result group with the same name if one exists.
                // Otherwise it builds a new one, which is appended only after its settings are
                // filled.
                foreach (GroupData group in deviceData2.GroupDatas)
                {
                    //get group difference details
                    GroupDataDifference deviceDifferenceGroup = new GroupDataDifference();
                    GroupDataDifference deviceDifferenceTableGroup = (deviceDataDifference.GroupDatas.Where(g => g.Name == group.Name)).FirstOrDefault()!;
                    if (deviceDifferenceTableGroup != null)
                    {
                        deviceDifferenceGroup = deviceDifferenceTableGroup;
                    }
                    else
                    {
                        deviceDifferenceGroup.Name = group.Name;
                        deviceDifferenceGroup.SettingDatas = new List<SettingDataDifference>();
                    }
                    if (group.SettingDatas != null)
                    {
                        foreach (SettingData setting in group.SettingDatas)
                        {
                            //get device or setting difference details
                            SettingDataDifference settingDifference = new SettingDataDifference();
                            // When an existing entry is reused, parameters added below go straight
                            // into the row list built in the first pass.
                            SettingDataDifference deviceDifferenceTableSetting = (deviceDifferenceGroup.SettingDatas.Where(s => s.Name == setting.Name)).FirstOrDefault()!;
                            if (deviceDifferenceTableSetting != null)
                            {
                                settingDifference = deviceDifferenceTableSetting;
                            }
                            else
                            {
                                settingDifference!.ID = setting.ID;
                                settingDifference!.Name = SetSettingName(group, setting);
                                settingDifference ! .ParamDatas = new List<ParamDataDifference>();
                            }
                            if (setting.ParamDatas != null)
                            {
                                foreach (ParamData param in setting.ParamDatas)
                                {
                                    ParamDataDifference paramDataDifference = new ParamDataDifference();
                                    // First-pass entries are labelled by caption when one is
                                    // present, so the caption is tried first and the name second.
                                    ParamDataDifference paramDifferenceTableParam = (settingDifference.ParamDatas.Where(p => p.Name == param.Caption)).FirstOrDefault()!;
                                    if (paramDifferenceTableParam == null)
                                    {
                                        paramDifferenceTableParam = (settingDifference.ParamDatas.Where(p => p.Name == param.Name)).FirstOrDefault()!;
                                    }
                                    // Parameters already compared in the first pass are skipped,
                                    // as are unmatched parameters captioned "Analog Input
                                    // Configuration". Every other parameter becomes a
                                    // device-2-only row with Value1 "NA".
                                    if ((paramDifferenceTableParam == null && param.Caption != "Analog Input Configuration"))
                                    {
                                        paramDataDifference.Name = string.IsNullOrEmpty((param.Caption)) ? param.Name : param.Caption;
                                        paramDataDifference.Value1 = "NA";
                                        paramDataDifference.Value2 = param.Value;
                                        paramDataDifference.IsInvalid2 = param.IsInvalid;
                                        paramDataDifference.Sequence = param.Sequence;
                                        // Here IsDifference is false only when the device-2 value
                                        // is the literal "NA".
                                        paramDataDifference.IsDifference = (paramDataDifference.Value1 == paramDataDifference.Value2 ? 0 : 1) != 0;
                                        settingDifference.ParamDatas.Add(paramDataDifference);
                                    }
                                    
                                }
                            }

                            // Only new settings are appended, and the list is re-sorted after each
                            // append using int.Parse on ID. A null or non-numeric ID therefore
                            // throws, and Compare returns an empty result.
                            if (deviceDifferenceTableSetting == null)
                            {
                                deviceDifferenceGroup.SettingDatas.Add(settingDifference);
                                deviceDifferenceGroup.SettingDatas = deviceDifferenceGroup.SettingDatas.OrderBy(o => int.Parse(o.ID)).ToList();
                            }
                        }
                    }
                    //add group difference and setting difference details to deviceDataDifference
                    if (deviceDifferenceTableGroup == null)
                    {
                        deviceDataDifference.GroupDatas.Add(deviceDifferenceGroup);
                    }
                }

                // Sequence order applies to every setting, mixing first- and second-pass
                // parameters. With equal Sequence values, OrderBy keeps their insertion order.
                foreach (GroupDataDifference groupDataDifference in deviceDataDifference.GroupDatas)
                {
                    foreach (SettingDataDifference settingDataDifference in groupDataDifference.SettingDatas)
                    {
                        settingDataDifference.ParamDatas = settingDataDifference.ParamDatas.OrderBy(o => o.Sequence).ToList();
                    }
                }
            }

            return deviceDataDifference;
        }

        /// <summary>
        /// Example: a setting named "general" returns "general" whatever its group. In group
        /// "Setting Group 1" it returns the setting's Name. In "Fault Locator" with ID "4" it
        /// returns "4". In any other group, such as "Protection", ID "4" gives "Channel 4".
        /// </summary>
        private static string SetSettingName(GroupData group, SettingData setting)
        {
            if (setting.Name == "general")
            {
                return setting.Name!;
            }
            // This is the same text as Constants.notChannelData, split on commas and trimmed.
            // "Class Data" and "Identification" never reach the Contains test, because the branch
            // below returns first.
            List<string> notChannelDataGroups = "Identification, Logic Functions, External Inputs, GOOSE Virtual Inputs, Fault Locator, Meter Groups, Class Data, DNP_AI, Channel Group".Split(",").Select(p => p.Trim()).ToList();
            if (group.Name == "Class Data" || group.Name == "Identification" || group.Name.StartsWith("Setting Group"))
            {
                return setting.Name ?? "";
            }
            else if (notChannelDataGroups.Contains(group.Name))
            {
                return setting.ID ?? "";
            }
            else
            {
                return "Channel " + setting.ID;
            }
        }

        /// <summary>
        /// Returns an empty list for null, empty or semicolon-free input. Otherwise it returns
        /// every piece from splitting on ';', including empty pieces from leading, trailing or
        /// doubled separators.
        /// </summary>
        private static List<string> SplitParamValue(string value)
        {
            List<string> values = new List<string>();
            if (!string.IsNullOrEmpty(value))
            {
                if (value.Contains(';'))
                {
                    values = value.Split(';').ToList();
                }
            }
            return values;
        }

        #endregion
    }
}
