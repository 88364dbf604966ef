/*
 * Comparison result for two devices, shaped like the DeviceData tree but with both devices' values
 * held side by side at parameter level. Each parameter carries a difference flag and a separate
 * invalid flag for each side, so a view can mark which device holds the bad value.
 * SettingInfoDataDifference extends a setting with a nested list of settings.
 */
using System.Collections.Generic;

namespace AlveTro.Models
{
    public class DeviceDataDifference
    {
        public string DeviceName1 { get; set; } = string.Empty;
        public string DeviceName2 { get; set; } = string.Empty;
        public List<GroupDataDifference> GroupDatas { get; set; } = new List<GroupDataDifference>();

        public DeviceDataDifference()
        {
        }
    }

    public class GroupDataDifference
    {
        public string Name { get; set; } = string.Empty;
        public List<SettingDataDifference> SettingDatas { get; set; } = new List<SettingDataDifference>();

        public GroupDataDifference()
        {
        }
    }

    public class SettingDataDifference
    {
        public string ID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;        
        public List<ParamDataDifference> ParamDatas { get; set; } = new List<ParamDataDifference>();

        public SettingDataDifference()
        {
        }
    }

    /// <summary>
    /// Adds one more level: a setting that contains its own settings, each with its parameter
    /// differences.
    /// </summary>
    public class SettingInfoDataDifference : SettingDataDifference
    {        
        public List<SettingDataDifference> SettingInfoDatas { get; set; } = new List<SettingDataDifference>();

        public SettingInfoDataDifference()
        {
        }
    }

    public class ParamDataDifference
    {
        public string Name { get; set; } = string.Empty;
        public string Value1 { get; set; } = string.Empty;
        public string Value2 { get; set; } = string.Empty;
        /// <summary>
        /// Set by whatever builds the tree; it is not derived from Value1 and Value2 here.
        /// </summary>
        public bool IsDifference { get; set; } = false;
        /// <summary>
        /// Defaults to 0 here, unlike ParamData.Sequence, which defaults to 1.
        /// </summary>
        public int Sequence { get; set; } = 0;
        public bool IsInvalid1 { get; set; } = false;
        public bool IsInvalid2 { get; set; } = false;
    }
}
