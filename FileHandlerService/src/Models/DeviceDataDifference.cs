/*
 * Data tree for comparing two devices, with the same device, group, setting and parameter levels
 * as DeviceData. Each parameter holds the value and invalid flag from both devices side by side,
 * suffixed 1 and 2, plus an IsDifference flag. These classes only carry the comparison result and
 * compute none of it.
 */
using System.Collections.Generic;

namespace FileHandlerService.Models
{
    public class DeviceDataDifference
    {
        public string DeviceName1 { get; set; } = string.Empty;
        public string DeviceName2 { get; set; } = string.Empty;
        public List<GroupDataDifference> GroupDatas { get; set; } = new List<GroupDataDifference>();
    }

    public class GroupDataDifference
    {
        public string Name { get; set; } = string.Empty;
        public List<SettingDataDifference> SettingDatas { get; set; } = new List<SettingDataDifference>();
    }

    public class SettingDataDifference
    {
        public string ID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public List<ParamDataDifference> ParamDatas { get; set; } = new List<ParamDataDifference>();
    }

    public class ParamDataDifference
    {
        public bool IsDifference { get; set; } = false;
        public bool IsInvalid1 { get; set; } = false;
        public bool IsInvalid2 { get; set; } = false;
        public string Name { get; set; } = string.Empty;
        public string Value1 { get; set; } = string.Empty;
        public string Value2 { get; set; } = string.Empty;
    }
}
