using System.Collections.ObjectModel;

namespace SettingsComparator.Models
{
    /// <summary>
    /// A group under the root. It holds rows directly or sections, never both. The constructor
    /// does not add the node to its parent; the caller does.
    /// </summary>
    public class GroupNode : NodeBase
    {
        public GroupNode(string name, RootNode parent) : base(name, parent)
        {
        }

        public ObservableCollection<NodeData> NodeDataCollection { get; set; } = new();

        public ObservableCollection<SectionNode> Sections { get; set; } = new();

        protected override IEnumerable<NodeBase> Children => Sections ?? Enumerable.Empty<NodeBase>();
    }
}
