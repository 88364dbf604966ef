/*
 * Builds a side-by-side difference of two device setting trees, matching groups by name, settings
 * by ID and parameters by name. FindDiffData first walks the first device and looks up each
 * parameter in the second, recording both values. It then walks the second device to merge in the
 * groups, settings and parameters the first one lacked, using "NA" for the missing side. Compare
 * wraps this so that any exception is written to the console and an empty DeviceDataDifference is
 * returned instead. SetSettingName supplies the setting display names in both passes.
 */
using FileHandlerService.Interface;
using FileHandlerService.Models;

namespace FileHandlerService.Service
{
    public class CompareSchemaService : ICompareSchemaService
    {
        /// <summary>
        /// Never throws. If FindDiffData fails, result still holds the empty instance created
        /// first, so the caller gets a difference with no names or groups.
        /// </summary>
        public DeviceDataDifference Compare(DeviceData? deviceData1, DeviceData? deviceData2)
        {
            DeviceDataDifference result = new();
            try
            {
                result = FindDiffData(deviceData1, deviceData2);
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
            return result;
        }

        /// <summary>
        /// Returns an empty difference if either input is null. The second pass changes the
        /// GroupDataDifference and SettingDataDifference objects that the first pass put in
        /// diffData, so the order of the two loops matters.
        /// </summary>
        public static DeviceDataDifference FindDiffData(DeviceData? deviceData1, DeviceData? deviceData2)
        {
            DeviceDataDifference diffData = new();
            if (deviceData1 != null && deviceData2 != null)
            {
                diffData.DeviceName1 = deviceData1.Name;
                diffData.DeviceName2 = deviceData2.Name;
                diffData.GroupDatas = new List<GroupDataDifference>();
                foreach (GroupData group in deviceData1.GroupDatas!)
                {
                    GroupDataDifference diffGroup = new();
                    diffGroup.Name = group.Name;
                    diffGroup.SettingDatas = new List<SettingDataDifference>();
                    // A first-device group with no setting list is not added here. If the second
                    // device has a group with that name, the second pass adds it as a new group.
                    if (group.SettingDatas != null)
                    {
                        foreach (SettingData setting in group.SettingDatas!)
                        {
                            SettingDataDifference diffSetting = new();
                            diffSetting.ID = setting.ID;
                            diffSetting.Name = SetSettingName(group, setting);
                            diffSetting.ParamDatas = new List<ParamDataDifference>();
                            if (setting.ParamDatas != null)
                            {
                                foreach (ParamData param in setting.ParamDatas!)
                                {
                                    ParamDataDifference paramData = new();
                                    paramData.Name = param.Name;
                                    paramData.Value1 = param.Value;
                                    paramData.IsInvalid1 = param.IsInvalid;
                                    // These defaults stay in place when the group, setting or
                                    // parameter is absent from the second device, so "NA" marks
                                    // the missing side.
                                    string value2 = "NA";
                                    bool isInvalid2 = false;
                                    // Each lookup takes the first match by group name, then
                                    // setting ID, then parameter name, so later duplicates in the
                                    // second device are ignored.
                                    var ExistGroup = deviceData2.GroupDatas!.Where(g => g.Name == group.Name).FirstOrDefault();
                                    if (ExistGroup != null && ExistGroup.SettingDatas != null && ExistGroup.SettingDatas?.Count > 0)
                                    {
                                        var Existsetting = ExistGroup.SettingDatas!.Where(s => s.ID == setting.ID).FirstOrDefault();
                                        if (Existsetting != null && Existsetting.ParamDatas != null && Existsetting.ParamDatas?.Count > 0)
                                        {
                                            var ExistParam = Existsetting.ParamDatas!.Where(p => p.Name == param.Name).FirstOrDefault();
                                            if (ExistParam != null)
                                            {
                                                value2 = ExistParam.Value!;
                                                isInvalid2 = ExistParam.IsInvalid;
                                            }
                                        }
                                    }
                                    paramData.Value2 = value2;
                                    paramData.IsInvalid2 = isInvalid2;
                                    // This is a plain string comparison. For example, Value1 "5"
                                    // and Value2 "7" give true, and a parameter missing from the
                                    // second device is compared against "NA".
                                    paramData.IsDifference = paramData.Value1 != paramData.Value2 ? true : false;
                                    diffSetting.ParamDatas.Add(paramData);
                                }
                            }
                            diffGroup.SettingDatas.Add(diffSetting);
                        }
                        diffData.GroupDatas.Add(diffGroup);
                    }
                }

                foreach (GroupData group in deviceData2.GroupDatas!)
                {
                    GroupDataDifference diffGroup = new();
                    // Reuses the group built in the first pass when the names match, so additions
                    // below go into that entry instead of creating a duplicate.
                    var ExistGroup = diffData.GroupDatas!.Where(g => g.Name == group.Name).FirstOrDefault();
                    if (ExistGroup != null)
                    {
                        diffGroup = ExistGroup;
                    }
                    else
                    {
                        diffGroup.Name = group.Name;
                        diffGroup.SettingDatas = new List<SettingDataDifference>();
                    }

                    if (group.SettingDatas != null)
                    {
                        foreach (SettingData setting in group.SettingDatas!)
                        {
                            SettingDataDifference diffSetting = new();
                            var ExistSetting = diffGroup.SettingDatas!.Where(s => s.ID == setting.ID).FirstOrDefault();
                            if (ExistSetting != null)
                            {
                                diffSetting = ExistSetting;

                            }
                            else
                            {
                                diffSetting.ID = setting.ID;
                                diffSetting.Name = SetSettingName(group, setting);
                                diffSetting.ParamDatas = new List<ParamDataDifference>();
                            }
                            if (setting.ParamDatas != null)
                            {
                                foreach (ParamData param in setting.ParamDatas!)
                                {
                                    ParamDataDifference paramData = new();
                                    // Adds only parameters that are absent by name from the merged
                                    // setting, so pairs from the first pass are not repeated. For
                                    // example, if the first device has X=5 and the second has X=7
                                    // and Y=1 under the same group and ID, the result is X (5 vs
                                    // 7) from the first pass and Y ("NA" vs 1) from this one.
                                    if (diffSetting.ParamDatas!.Where(p => p.Name == param.Name).FirstOrDefault() == null)
                                    {
                                        paramData.Name = param.Name;
                                        paramData.Value1 = "NA";
                                        paramData.Value2 = param.Value;
                                        paramData.IsInvalid1 = false;
                                        paramData.IsInvalid2 = param.IsInvalid;
                                        paramData.IsDifference = paramData.Value1 != paramData.Value2 ? true : false;
                                        diffSetting.ParamDatas.Add(paramData);
                                    }
                                }
                            }

                            if (ExistSetting == null)
                            {
                                diffGroup.SettingDatas.Add(diffSetting);
                                // The list is re-sorted only when a new setting is appended. IDs
                                // are compared as integers, so "9" comes before "10". A null or
                                // non-numeric ID throws, which makes Compare return an empty
                                // result.
                                diffGroup.SettingDatas = diffGroup.SettingDatas.OrderBy(o => int.Parse(o.ID!)).ToList();
                            }
                        }
                    }
                    if (ExistGroup == null)
                    {
                        diffData.GroupDatas.Add(diffGroup);
                    }
                }
            }
            return diffData;
        }

        /// <summary>
        /// For example, group "Binary Inputs" with setting ID "3" gives "Channel 3", while a group
        /// in the notChannelData list gives just "3". A setting named "general" keeps its name in
        /// every group.
        /// </summary>
        private static string SetSettingName(GroupData group, SettingData setting)
        {
            // The constant list is split and trimmed again on every call.
            List<string> notChannel = Constants.notChannelData.Split(",").Select(p => p.Trim()).ToList();
            if (setting.Name == "general")
            {
                return setting.Name;
            }
            else if (group.Name == "Class Data")
            {
                // "Class Data" is also in the notChannelData list, but this earlier branch gives
                // it the setting name instead of the ID.
                return setting.Name ?? "";
            }
            else if (notChannel.Contains(group.Name!))
            {
                return setting.ID ?? "";
            }
            else
            {
                return "Channel " + setting.ID;
            }
        }
    }
}
