using System.Collections.Generic;

namespace DravaDex.Models
{
    /// <summary>
    /// Represents the differences between two devices.
    /// </summary>
    public class DeviceDataDifference
    {
        /// <summary>
        /// Gets or sets the name of the first device.
        /// </summary>
        public string DeviceName1 { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the name of the second device.
        /// </summary>
        public string DeviceName2 { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the list of group differences between the two devices.
        /// </summary>
        public List<GroupDataDifference> GroupDatas { get; set; } = new List<GroupDataDifference>();
    }

    /// <summary>
    /// Represents the differences between two groups.
    /// </summary>
    public class GroupDataDifference
    {
        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the list of setting differences within the group.
        /// </summary>
        public List<SettingDataDifference> SettingDatas { get; set; } = new List<SettingDataDifference>();
    }

    /// <summary>
    /// Represents the differences between two settings.
    /// </summary>
    public class SettingDataDifference
    {
        /// <summary>
        /// Gets or sets the ID of the setting.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the name of the setting.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the list of parameter differences within the setting.
        /// </summary>
        public List<ParamDataDifference> ParamDatas { get; set; } = new List<ParamDataDifference>();
    }

    /// <summary>
    /// Holds differences for a setting that nests further settings; the inherited ParamDatas stay
    /// available alongside SettingInfoDatas.
    /// </summary>
    public class SettingInfoDataDifference: SettingDataDifference
    {
        /// <summary>
        /// Gets or sets the list of setting differences nested within the setting.
        /// </summary>
        public List<SettingDataDifference> SettingInfoDatas { get; set; } = new List<SettingDataDifference>();
    }

    /// <summary>
    /// Represents the differences between two parameters.
    /// </summary>
    public class ParamDataDifference
    {
        /// <summary>
        /// Gets or sets a value indicating if there is a difference between the two parameters.
        /// </summary>
        public bool IsDifference { get; set; }

        /// <summary>
        /// Gets or sets the sequence of the parameter.
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the first parameter is invalid.
        /// </summary>
        public bool IsInvalid1 { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the second parameter is invalid.
        /// </summary>
        public bool IsInvalid2 { get; set; }

        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the value of the first parameter.
        /// </summary>
        public string Value1 { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the value of the second parameter.
        /// </summary>
        public string Value2 { get; set; } = string.Empty;
    }
}
