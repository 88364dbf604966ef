using System.Collections.ObjectModel;

namespace SettingsComparator.Models
{
    /// <summary>
    /// A section under a group. It holds rows directly or leaves, never both. The constructor does
    /// not add the node to its parent; the caller does.
    /// </summary>
    public class SectionNode : NodeBase
    {
        public SectionNode(string name, GroupNode parent) : base(name, parent)
        {
        }

        public ObservableCollection<NodeData> NodeDataCollection { get; set; } = new();

        public ObservableCollection<LeafNode> LeafNodes { get; set; } = new();

        protected override IEnumerable<NodeBase> Children => LeafNodes ?? Enumerable.Empty<NodeBase>();
    }
}
