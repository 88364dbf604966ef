using System.Collections.ObjectModel;

namespace SettingsComparator.Models
{
    /// <summary>
    /// A leaf under a section, holding the rows of one setting. The constructor does not add the
    /// node to its parent; the caller does.
    /// </summary>
    public class LeafNode : NodeBase
    {
        public LeafNode(string name, SectionNode parent) : base(name, parent)
        {
        }

        public ObservableCollection<NodeData> NodeDataCollection { get; set; } = new();

        protected override IEnumerable<NodeBase> Children => Enumerable.Empty<NodeBase>();
    }
}
