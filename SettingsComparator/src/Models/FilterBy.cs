namespace SettingsComparator.Models
{
    /// <summary>
    /// Grid and export filters. The declaration order is the order of the categories, tables and
    /// sheets of a NoFilter export, and the name of each value names its category.
    /// </summary>
    public enum FilterBy
    {
        NoFilter,
        Identical,
        NonIdentical,
        Changed,
        Added,
        Removed,
        Invalid
    }
}
