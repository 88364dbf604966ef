using SettingsComparator.Extensions;

namespace SettingsComparator.Models
{
    /// <summary>
    /// One grid and export row. Name holds the full path "group:setting:param". The properties
    /// marked with OrderAttribute are the columns of GenericHelper.ConvertToDataTable, in
    /// declaration order: the exported ones first, then the four it leaves out.
    /// </summary>
    public class NodeData
    {
        [Order]
        public string Name { get; set; } = "";

        /// <summary>
        /// Never null: the filters upper-case both values.
        /// </summary>
        [Order]
        public string FirstValue { get; set; } = "";

        [Order]
        public string SecondValue { get; set; } = "";

        [Order]
        public bool IsDifferent { get; set; }

        [Order]
        public bool IsSelected { get; set; }

        [Order]
        public bool IsInvalid1 { get; set; }

        [Order]
        public bool IsInvalid2 { get; set; }
    }
}
