/*
 * Checks how tri-state selection moves through the settings tree. Setting a node's IsSelected
 * pushes the value down to every descendant. Each parent then shows true, false or null (mixed)
 * depending on its children.
 */
using SettingsComparator.Models;
using SettingsComparator.Models.Interface;
using Xunit;

namespace SettingsComparator.Tests;

public class TreeNodeTests
{
    [Fact]
    public void IsSelected_PushesDownAndShowsMixedChildrenAsNull()
    {
        // The view model builds the tree this way: each constructor gets its parent, and the
        // caller adds the node to the parent's collection.
        var root = new RootNode("Settings");
        var group = new GroupNode("Setting Group 1", root);
        root.GroupNodes.Add(group);
        var rowsOnly = new GroupNode("Identification", root);
        root.GroupNodes.Add(rowsOnly);
        var section = new SectionNode("Zone", group);
        group.Sections.Add(section);
        var leaf1 = new LeafNode("Z1", section);
        var leaf2 = new LeafNode("Z2", section);
        section.LeafNodes = new() { leaf1, leaf2 };

        // Every descendant becomes selected, including the group that has no sections.
        root.IsSelected = true;
        Assert.All(new INodeBase[] { group, rowsOnly, section, leaf1, leaf2 }, node => Assert.True(node.IsSelected));

        var changed = new List<string?>();
        section.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        // With one of the two leaves cleared, the section, the group and the root all become null.
        // The sibling group stays true, and the section raises PropertyChanged for IsSelected.
        leaf1.IsSelected = false;
        Assert.Null(section.IsSelected);
        Assert.Null(group.IsSelected);
        Assert.Null(root.IsSelected);
        Assert.True(rowsOnly.IsSelected);
        Assert.Contains("IsSelected", changed);

        // Once both leaves are cleared the branch is false, but the root stays null because the
        // other group is still true.
        leaf2.IsSelected = false;
        Assert.False(section.IsSelected);
        Assert.False(group.IsSelected);
        Assert.Null(root.IsSelected);

        // Selecting the section pushes true down to both leaves and makes every ancestor true
        // again.
        section.IsSelected = true;
        Assert.True(leaf1.IsSelected);
        Assert.True(leaf2.IsSelected);
        Assert.True(root.IsSelected);

        // Clearing the root pushes false to every node, including the group that has no sections.
        root.IsSelected = false;
        Assert.False(leaf1.IsSelected);
        Assert.False(rowsOnly.IsSelected);
    }
}
