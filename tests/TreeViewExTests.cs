/*
 * Drives the drag and drop logic of the TreeViewEx control inside a shown WinForms form, without a
 * mouse. DragTree calls the protected overrides in the order WinForms would: ItemDrag to start,
 * Over for each pointer position, then Drop or Leave. The tests capture the DragEventData passed
 * to DragStart and read it after later calls, because the control updates that same object with
 * the current target node and position. Test parallelization is disabled for the whole assembly,
 * since one test here moves the real cursor and the database tests share one set of rows.
 */
using System.Drawing;
using System.Windows.Forms;
using TreeViewEx;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class TreeViewExTests
    {
        // Calls the control's overrides the way WinForms does while a node is dragged.
        class DragTree : TreeViewEx.TreeViewEx
        {
            public void ItemDrag(object item) { OnItemDrag(new ItemDragEventArgs(MouseButtons.Left, item)); }
            public DragEventArgs Over(Point client)
            {
                // DragEventArgs carries screen coordinates, so the client point is converted to
                // screen coordinates the way WinForms supplies them.
                Point screen = PointToScreen(client);
                DragEventArgs e = new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
                OnDragOver(e);
                return e;
            }
            /// <summary>
            /// Drop passes no position, so the outcome depends on the target recorded by the last
            /// Over.
            /// </summary>
            public void Drop() { OnDragDrop(new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move)); }
            public void Leave() { OnDragLeave(System.EventArgs.Empty); }
        }

        static DragTree ShowTree(Form form)
        {
            DragTree tree = new DragTree();
            tree.Dock = DockStyle.Fill;
            tree.Nodes.Add("First");
            tree.Nodes.Add("Second");
            form.Controls.Add(tree);
            // Showing the form and pumping messages creates the handle and lays out the nodes, so
            // node Bounds hold real values before tests read them.
            form.Show();
            Application.DoEvents();
            return tree;
        }

        [Fact]
        public void DragStartIsRaisedForATreeNodeAndCancelStopsTheDrag()
        {
            using (Form form = new Form())
            {
                DragTree tree = ShowTree(form);
                DragEventData started = null;
                bool dragged = false;
                tree.QueryContinueDrag += delegate { dragged = true; };
                // Setting Cancel in DragStart keeps the drag from starting, so QueryContinueDrag
                // never fires, since WinForms raises it only while a real drag runs.
                tree.DragStart += delegate(object sender, DragEventData e, CancelEvent cancel) { started = e; cancel.Cancel = true; };

                tree.ItemDrag(tree.Nodes[1]);

                Assert.Same(tree.Nodes[1], started.SourceNode);
                Assert.False(dragged);
            }
        }
    
        [Fact]
        public void DragOverTheBandsOfANodeSetsThePositionAndEmptySpaceRefusesTheDrop()
        {
            using (Form form = new Form())
            {
                DragTree tree = ShowTree(form);
                TreeNode node = tree.Nodes[1];
                Rectangle b = node.Bounds;
                DragEventData data = null;
                tree.DragStart += delegate(object sender, DragEventData e, CancelEvent cancel) { data = e; cancel.Cancel = true; };
                // The drag is cancelled at DragStart, yet the control keeps its drag data, so the
                // Over calls below still update the captured object.
                tree.ItemDrag(tree.Nodes[0]);

                // Points within one node map to bands: the top edge gives DropAbove, the middle
                // gives DropIn and the last pixel row gives DropBelow.
                Assert.Equal(DragDropEffects.Move, tree.Over(new Point(b.X + 2, b.Y)).Effect);
                Assert.Equal(DropPosition.DropAbove, data.TargetPosition);
                Assert.Same(node, data.TargetNode);

                tree.Over(new Point(b.X + 2, b.Y + b.Height / 2));
                Assert.Equal(DropPosition.DropIn, data.TargetPosition);

                tree.Over(new Point(b.X + 2, b.Bottom - 1));
                Assert.Equal(DropPosition.DropBelow, data.TargetPosition);
                Assert.Same(node, data.TargetNode);

                // A point below the last node hits no node, so the effect is None and the target
                // is cleared.
                Assert.Equal(DragDropEffects.None, tree.Over(new Point(b.X + 2, tree.ClientSize.Height - 2)).Effect);
                Assert.Null(data.TargetNode);

                // leaving the tree clears the highlight and the target
                tree.Over(new Point(b.X + 2, b.Y + b.Height / 2));
                tree.Leave();
                // Leave restores the highlighted node's back color to white.
                Assert.Equal(Color.White, node.BackColor);
                Assert.Null(data.TargetNode);
            }
        }

        [Fact]
        public void DragDropRaisesDragCompleteOnlyForADistinctSourceAndTarget()
        {
            using (Form form = new Form())
            {
                DragTree tree = ShowTree(form);
                Rectangle second = tree.Nodes[1].Bounds;
                int completed = 0;
                DragEventData done = null;
                bool realDrag = false;
                // a real drag moves the pointer onto the tree and ends at the first QueryContinueDrag
                tree.DragStart += delegate(object sender, DragEventData e, CancelEvent cancel)
                {
                    // Only the last drag is real, and cancelling the others keeps a real drag loop
                    // from running. Moving the cursor onto the second node puts the real drag's
                    // pointer over the tree.
                    cancel.Cancel = !realDrag;
                    Cursor.Position = tree.PointToScreen(new Point(second.X + 2, second.Y + second.Height / 2));
                };
                // Cancelling at the first query ends any real drag at once.
                tree.QueryContinueDrag += delegate(object sender, QueryContinueDragEventArgs e) { e.Action = DragAction.Cancel; };
                tree.DragComplete += delegate(object sender, DragEventData e, CancelEvent cancel) { completed++; done = e; };

                // onto itself
                tree.ItemDrag(tree.Nodes[1]);
                tree.Over(new Point(second.X + 2, second.Y + second.Height / 2));
                tree.Drop();
                // A node dropped onto itself is not reported.
                Assert.Equal(0, completed);

                // onto empty space
                tree.Over(new Point(second.X + 2, tree.ClientSize.Height - 2));
                // This reuses the drag started above, and a drop with no target node is not
                // reported either.
                tree.Drop();
                Assert.Equal(0, completed);

                // onto another node
                tree.ItemDrag(tree.Nodes[0]);
                tree.Over(new Point(second.X + 2, second.Y + second.Height / 2));
                tree.Drop();
                // The event carries the source node given to ItemDrag and the target found by
                // Over.
                Assert.Equal(1, completed);
                Assert.Same(tree.Nodes[0], done.SourceNode);
                Assert.Same(tree.Nodes[1], done.TargetNode);

                // a real drag that ends, then other data dropped onto a node
                realDrag = true;
                tree.ItemDrag(tree.Nodes[0]);
                // Pumping messages lets the real drag run and end before the later Over and Drop.
                Application.DoEvents();
                tree.Over(new Point(second.X + 2, second.Y + second.Height / 2));
                tree.Drop();
                // The count stays at one: once the tree's own drag has ended, a later drop is not
                // reported as a completed move.
                Assert.Equal(1, completed);
            }
        }
    }
}
