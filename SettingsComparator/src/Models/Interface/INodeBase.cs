namespace SettingsComparator.Models.Interface
{
    /// <summary>
    /// A tree node with a tri-state check box: true, false, or null when its children are mixed.
    /// </summary>
    public interface INodeBase
    {
        bool? IsSelected { get; set; }
    }
}
