using CommunityToolkit.Mvvm.ComponentModel;
using SettingsComparator.Models.Interface;

namespace SettingsComparator.Models
{
    /// <summary>
    /// Shared tri-state selection of the tree nodes. Setting true or false pushes the value down
    /// to every descendant; after a change each ancestor is recomputed from its children: all true
    /// gives true, all false gives false, anything else null. A node without children keeps its
    /// own value, and null is never pushed down.
    /// </summary>
    public abstract class NodeBase : ObservableObject, INodeBase
    {
        private bool? _isSelected = false;

        protected NodeBase(string name, NodeBase? parent)
        {
            Name = name;
            Parent = parent;
        }

        public string Name { get; set; }

        protected NodeBase? Parent { get; }

        protected abstract IEnumerable<NodeBase> Children { get; }

        public bool? IsSelected
        {
            get => _isSelected;
            set => SetIsSelected(value, true, true);
        }

        private void SetIsSelected(bool? value, bool updateChildren, bool updateParent)
        {
            SetProperty(ref _isSelected, value, nameof(IsSelected));

            if (updateChildren && value is not null)
            {
                foreach (var child in Children)
                {
                    child.SetIsSelected(value, true, false);
                }
            }

            if (updateParent)
            {
                Parent?.UpdateFromChildren();
            }
        }

        private void UpdateFromChildren()
        {
            var children = Children.ToList();
            if (children.Count == 0)
            {
                return;
            }

            bool? state = children.All(child => child.IsSelected == true)
                ? true
                : children.All(child => child.IsSelected == false)
                    ? false
                    : null;
            SetIsSelected(state, false, true);
        }
    }
}
