/*
 * Opens a window with a small tree of food nodes in which nodes can be dragged and dropped.
 * Dragging is switched on by attaching an empty DragStart handler, and MoveNode then places the
 * dragged node above, inside or below the target.
 */
using System;
using System.Windows.Forms;

namespace TreeViewEx.Example
{
    // A window with a TreeViewEx whose nodes can be dragged above, into or below another node.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            TreeViewEx tree = new TreeViewEx();
            tree.Dock = DockStyle.Fill;
            tree.Nodes.Add("Fruit").Nodes.AddRange(new TreeNode[] { new TreeNode("Apple"), new TreeNode("Pear") });
            tree.Nodes.Add("Vegetables").Nodes.Add("Carrot");
            tree.Nodes.Add("Bread");
            tree.ExpandAll();

            // TreeViewEx starts a drag only when a DragStart handler is attached.
            tree.DragStart += delegate(object sender, DragEventData e, CancelEvent cancel) { };
            // MoveNode moves the node in the tree once the drop is complete.
            tree.DragComplete += MoveNode;

            Form form = new Form();
            form.Text = "TreeViewEx example";
            form.Controls.Add(tree);
            Application.Run(form);
        }

        static void MoveNode(object sender, DragEventData e, CancelEvent cancel)
        {
            TreeNode source = e.SourceNode;
            TreeNode target = e.TargetNode;
            // The sibling list is taken from the target: the tree's own Nodes for a root node,
            // otherwise its parent's Nodes.
            TreeNodeCollection siblings = target.Parent == null ? target.TreeView.Nodes : target.Parent.Nodes;

            // The node is removed before target.Index is read, so the index already counts the
            // gap. Example: with Fruit 0, Vegetables 1, Bread 2, dropping Fruit below Bread leaves
            // Bread at 1, and inserting at 2 gives Vegetables, Bread, Fruit.
            source.Remove();
            switch (e.TargetPosition)
            {
                case DropPosition.DropAbove:
                    siblings.Insert(target.Index, source);
                    break;
                case DropPosition.DropBelow:
                    siblings.Insert(target.Index + 1, source);
                    break;
                case DropPosition.DropIn:
                    target.Nodes.Add(source);
                    target.Expand();
                    break;
            }
        }
    }
}
