using System.Collections.ObjectModel;

namespace SettingsComparator.Models
{
    /// <summary>
    /// The single top node of the settings tree.
    /// </summary>
    public class RootNode : NodeBase
    {
        public RootNode(string name) : base(name, null)
        {
        }

        public ObservableCollection<GroupNode> GroupNodes { get; set; } = new();

        protected override IEnumerable<NodeBase> Children => GroupNodes ?? Enumerable.Empty<NodeBase>();
    }
}
