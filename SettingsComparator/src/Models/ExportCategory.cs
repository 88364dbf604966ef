namespace SettingsComparator.Models
{
    /// <summary>
    /// One category of an export: the filter name and the rows that pass it.
    /// </summary>
    public class ExportCategory
    {
        public string Name { get; set; } = "";

        public List<NodeData> NodeData { get; set; } = new();
    }
}
