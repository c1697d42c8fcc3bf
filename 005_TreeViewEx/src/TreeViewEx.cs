/*
 * A TreeView subclass that reports drags of its own nodes to the host but leaves moving them to
 * it. Dragging a TreeNode raises DragStart, whose handler can stop the drag through a CancelEvent.
 * While the pointer moves, OnDragOver records the node under it, whether the drop goes above,
 * below or into it, and colours that node. A drop on a node other than the source raises
 * DragComplete, passing the same DragEventData instance that DragStart received.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TreeViewEx
{
	public delegate void DragEventHandler(object sender, DragEventData e, CancelEvent cancel);

	public enum DropPosition
	{
		DropIn = 0,
		DropAbove,
		DropBelow,
		Unknown
	}

	public class TreeViewEx : System.Windows.Forms.TreeView
	{
		DragEventHandler dragStart;
		DragEventHandler dragComplete;

		public event DragEventHandler DragStart
		{
			add
			{
				dragStart = (DragEventHandler)Delegate.Combine(dragStart, value);
			}
			remove
			{
				dragStart = (DragEventHandler)Delegate.Remove(dragStart, value);
			}
		}

		public event DragEventHandler DragComplete
		{
			add
			{
				dragComplete = (DragEventHandler)Delegate.Combine(dragComplete, value);
			}
			remove
			{
				dragComplete = (DragEventHandler)Delegate.Remove(dragComplete, value);
			}
		}

		TreeNode prevTarget =  null;
		DragEventData dragData = new DragEventData();

		public TreeViewEx()
		{
			AllowDrop = true;
		}

		// Raise the DragStart event
		protected override void OnItemDrag(System.Windows.Forms.ItemDragEventArgs e)
		{
			// The exact type test means a node of a TreeNode subclass starts no drag, and with no
			// DragStart subscriber no drag starts at all.
			if(dragStart != null && e.Item.GetType() == typeof(TreeNode))
			{
				dragData.SourceNode = (TreeNode)e.Item;
				CancelEvent cancel = new CancelEvent();

				dragStart(this, dragData, cancel);

				if(!cancel.Cancel)
				{
					// DoDragDrop runs the whole drag and drop before it returns, so the source is
					// cleared only after OnDragDrop has used it.
					DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Copy);
					// The drag is over: a later drop of other data has no source node.
					dragData.SourceNode = null;
				}
			}
		}

		protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent)
		{
			// Get the current node
			Point clientPoint = this.PointToClient(new Point(drgevent.X, drgevent.Y));
			TreeNode currentNode = GetNodeAt(clientPoint);

			if (currentNode == null)
			{
				if (prevTarget != null)
				{
					// Leaving a node always sets it to white, whatever colour it had before.
					prevTarget.BackColor = Color.White;
				}
				prevTarget = null;
				dragData.TargetNode = null;
				// With Effect None, a drop on empty space is refused.
				drgevent.Effect = DragDropEffects.None;
				base.OnDragOver(drgevent);
				return;
			}

			// Highlight the current node as a drop target
			if (clientPoint.Y < (currentNode.Bounds.Y + (currentNode.Bounds.Height / 2) - 3))
			{
				// Insert above
				currentNode.BackColor = Color.DarkBlue;
				// The middle band is 3 pixels either side of the centre. For a node at Y=100 with
				// height 16, Y<105 is above, Y>111 is below, and 105 to 111 drops in.
				dragData.TargetPosition = DropPosition.DropAbove;
			}
			else
			{
				if (clientPoint.Y > (currentNode.Bounds.Y + (currentNode.Bounds.Height / 2) + 3))
				{
					// Insert below
					currentNode.BackColor = Color.LightBlue;
					dragData.TargetPosition = DropPosition.DropBelow;
				}
				else
				{
					// Drop in
					currentNode.BackColor = Color.Blue;
					dragData.TargetPosition = DropPosition.DropIn;
				}
			}

			dragData.TargetNode = currentNode;

			// Make sure the prev node is normal			
			if (prevTarget != null && prevTarget != currentNode)
			{
				prevTarget.BackColor = Color.White;
			}

			prevTarget = currentNode;

			// Move is reported even though OnItemDrag also allows Copy.
			drgevent.Effect = DragDropEffects.Move;
			base.OnDragOver(drgevent);
		}

		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
		{
			if(prevTarget != null)
			{
				prevTarget.BackColor = Color.White;
			}

			// The drop is reported only when both nodes are known and differ, so dropping a node
			// on itself raises nothing.
			if(dragComplete != null && dragData.SourceNode != dragData.TargetNode && dragData.SourceNode != null && dragData.TargetNode != null)
			{
				CancelEvent cancel = new CancelEvent();

				dragComplete(this, dragData, cancel);
			}
			base.OnDragDrop(drgevent);
		}

		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			base.OnDragEnter(drgevent);
		}

		// Leaving the tree or cancelling the drag clears the highlight and the target.
		protected override void OnDragLeave(EventArgs e)
		{
			if (prevTarget != null)
			{
				prevTarget.BackColor = Color.White;
			}
			prevTarget = null;
			// Clearing the target means that a drop outside any node cannot report an old target.
			dragData.TargetNode = null;
			base.OnDragLeave(e);
		}

		protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
		{
			base.OnGiveFeedback(gfbevent);
		}
	}

	/// <summary>
	/// One instance belongs to each control and is reused for every drag, so TargetPosition keeps
	/// its last value between drags.
	/// </summary>
	public class DragEventData
	{
		TreeNode dragSource = null;
		TreeNode dragTarget = null;
		DropPosition targetPosition = DropPosition.Unknown;
		bool cancel = false;

		public DragEventData()
		{
		}

		public TreeNode SourceNode
		{
			get
			{
				return dragSource;
			}
			set
			{
				dragSource = value;
			}
		}

		public TreeNode TargetNode
		{
			get
			{
				return dragTarget;
			}
			set
			{
				dragTarget = value;
			}
		}

		public DropPosition TargetPosition
		{
			get
			{
				return targetPosition;
			}
			set
			{
				targetPosition = value;
			}
		}
	}

	/// <summary>
	/// A DragStart handler sets Cancel to true to stop the drag; only OnItemDrag reads it.
	/// </summary>
	public class CancelEvent
	{
		bool cancel = false;

		public CancelEvent()
		{
		}

		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}
	}
}
