/*
 * Data tree for one device's settings: a device holds groups, a group holds settings, and a
 * setting holds parameters. Strings start empty and lists start allocated, so consumers can add
 * children or compare values without null checks.
 */
using System.Collections.Generic;

namespace AlveTro.Models
{
    public class DeviceData
    {
        public string Name { get; set; } = string.Empty;
        public List<GroupData> GroupDatas { get; set; } = new List<GroupData>();

        public DeviceData()
        {
        }
    }

    public class GroupData
    {
        public string Name { get; set; } = string.Empty;
        public List<SettingData> SettingDatas { get; set; } = new List<SettingData>();

        public GroupData()
        {
        }
    }

    public class SettingData
    {
        public string ID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public List<ParamData> ParamDatas { get; set; } = new List<ParamData>();

        public SettingData()
        {
        }
    }

    public class ParamData
    {
        /// <summary>
        /// ID and Sequence default to 1 rather than 0.
        /// </summary>
        public int ID { get; set; } = 1;
        public string Name { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public int Sequence { get; set; } = 1;
        public string Key { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        /// <summary>
        /// Marks a parameter whose value was judged invalid.
        /// </summary>
        public bool IsInvalid { get; set; } = false;
    }
}
