using System.Collections.Generic;

namespace DravaDex.Models
{
    /// <summary>
    /// Represents device data.
    /// </summary>
    public class DeviceData
    {
        /// <summary>
        /// Gets or sets the name of the device.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the list of group data within the device data.
        /// </summary>
        public List<GroupData> GroupDatas { get; set; } = new List<GroupData>();
    }

    /// <summary>
    /// Represents group data.
    /// </summary>
    public class GroupData
    {
        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the list of setting data within the group data.
        /// </summary>
        public List<SettingData> SettingDatas { get; set; } = new List<SettingData>();
    }

    /// <summary>
    /// Represents setting data.
    /// </summary>
    public class SettingData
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
        /// Gets or sets the list of parameter data within the setting data.
        /// </summary>
        public List<ParamData> ParamDatas { get; set; } = new List<ParamData>();
    }

    /// <summary>
    /// Represents parameter data.
    /// </summary>
    public class ParamData
    {
        /// <summary>
        /// Gets or sets a value indicating if the parameter data is invalid.
        /// </summary>
        public bool IsInvalid { get; set; }

        /// <summary>
        /// Gets or sets the ID of the parameter.
        /// </summary>
        public int ID { get; set; } = 1;

        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the caption of the parameter.
        /// </summary>
        public string Caption { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the sequence of the parameter.
        /// </summary>
        public int Sequence { get; set; } = 1;

        /// <summary>
        /// Gets or sets the key of the parameter.
        /// </summary>
        public string Key { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the value of the parameter.
        /// </summary>
        public string Value { get; set; } = string.Empty;
    }
}
