/*
 * Plain data tree for a parsed device: a device holds named groups, a group holds settings, and a
 * setting holds its parameters with key, name, value and an invalid flag. Every string and list
 * starts empty, so a fresh object holds no nulls and can be filled level by level.
 */
using System.Collections.Generic;

namespace FileHandlerService.Models
{
    public class DeviceData
    {
        public string Name { get; set; } = string.Empty;
        public List<GroupData> GroupDatas { get; set; } = new List<GroupData>();
    }

    public class GroupData
    {
        public string Name { get; set; } = string.Empty;
        public List<SettingData> SettingDatas { get; set; } = new List<SettingData>();
    }

    public class SettingData
    {
        public string ID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public List<ParamData> ParamDatas { get; set; } = new List<ParamData>();
    }

    public class ParamData
    {
        public bool IsInvalid { get; set; } = false;
        public string Key { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
    }
}
