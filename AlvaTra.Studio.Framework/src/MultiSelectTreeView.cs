using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// A tree view where several nodes can be selected: a click selects one node, Ctrl+click
	/// adds or removes a node, Shift+click selects the visible nodes from the last clicked one.
	/// SelNodes holds the selected nodes (key and value are the node); SelNode is the current one.
	/// </summary>
	public class MultiSelectTreeView : TreeView
	{
		#region Properties

		/// <summary>
		/// Setting a node makes it current and selects it, keeping the other selected nodes;
		/// setting null clears the whole selection.
		/// </summary>
		public TreeNode SelNode
		{
			get { return m_selNode; }
			set
			{
				if (value == null)
				{
					ClearSelNodes();
					m_selNode = null;
					SetBaseSelection(null);
				}
				else
				{
					SelectNode(value, false);
				}
			}
		}

		public Hashtable SelNodes
		{
			get { return m_selNodes; }
			set
			{
				ClearSelNodes();
				if (value != null)
				{
					foreach (TreeNode node in value.Values)
					{
						SelectNode(node, false);
					}
				}
			}
		}

		public Hashtable CheckedNodes
		{
			get { return m_checkedNodes; }
			set { m_checkedNodes = value; }
		}

		public bool AllowRubberbandSelect
		{
			get { return m_allowRubberbandSelect; }
			set { m_allowRubberbandSelect = value; }
		}

		#endregion

		#region Methods

		public bool IsTreeNodeSelected(TreeNode node)
		{
			return node != null && m_selNodes.ContainsKey(node);
		}

		/// <summary>
		/// Selects the node and makes it current; clearOthers deselects every other node first.
		/// </summary>
		public void SelectNode(TreeNode node, bool clearOthers)
		{
			if (clearOthers)
			{
				ClearSelNodes();
			}
			m_selNodes[node] = node;
			HighlightNode(node);
			m_selNode = node;
			m_anchor = node;
			SetBaseSelection(node);
		}

		/// <summary>
		/// Takes the node out of the selection; when it was current, the current node moves to
		/// another selected node, if any. The flag is not used.
		/// </summary>
		public void DeselectNode(TreeNode node, bool flag)
		{
			if (node == null || !m_selNodes.ContainsKey(node))
			{
				return;
			}
			m_selNodes.Remove(node);
			LowlightNode(node);
			if (m_selNode == node)
			{
				m_selNode = null;
				foreach (TreeNode other in m_selNodes.Values)
				{
					m_selNode = other;
					break;
				}
				SetBaseSelection(m_selNode);
			}
		}

		public void ClearSelNodes()
		{
			foreach (TreeNode node in new ArrayList(m_selNodes.Values))
			{
				LowlightNode(node);
			}
			m_selNodes.Clear();
		}

		public void SelectAllNodes()
		{
			TreeNode current = m_selNode;
			foreach (TreeNode node in AllNodes(Nodes))
			{
				m_selNodes[node] = node;
				HighlightNode(node);
			}
			if (current == null && Nodes.Count > 0)
			{
				m_selNode = Nodes[0];
				SetBaseSelection(m_selNode);
			}
		}

		/// <summary>
		/// Removes the node and its children from the tree and from the selection.
		/// </summary>
		public void RemoveNode(TreeNode node)
		{
			foreach (TreeNode removed in AllNodes(node.Nodes))
			{
				DeselectNode(removed, false);
			}
			DeselectNode(node, false);
			node.Remove();
		}

		public void RemoveAllNodes()
		{
			ClearSelNodes();
			m_selNode = null;
			m_anchor = null;
			Nodes.Clear();
		}

		/// <summary>
		/// Shows the node as selected.
		/// </summary>
		public void HighlightNode(TreeNode node)
		{
			if (node != null)
			{
				node.BackColor = SystemColors.Highlight;
				node.ForeColor = SystemColors.HighlightText;
			}
		}

		/// <summary>
		/// Shows the node as not selected.
		/// </summary>
		public void LowlightNode(TreeNode node)
		{
			if (node != null)
			{
				node.BackColor = BackColor;
				node.ForeColor = ForeColor;
			}
		}

		#endregion

		#region Mouse and Keyboard Selection

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			base.OnBeforeSelect(e);
			if (m_settingSelection || e.Cancel || e.Node == null)
			{
				return;
			}
			Keys modifiers = Control.ModifierKeys;
			if ((modifiers & Keys.Control) != 0)
			{
				if (IsTreeNodeSelected(e.Node))
				{
					DeselectNode(e.Node, false);
					e.Cancel = true;
					return;
				}
				m_selNodes[e.Node] = e.Node;
				HighlightNode(e.Node);
				m_anchor = e.Node;
			}
			else if ((modifiers & Keys.Shift) != 0 && m_anchor != null)
			{
				ClearSelNodes();
				bool inRange = false;
				foreach (TreeNode node in VisibleNodes(Nodes))
				{
					bool edge = node == m_anchor || node == e.Node;
					if (edge || inRange)
					{
						m_selNodes[node] = node;
						HighlightNode(node);
					}
					if (edge && m_anchor != e.Node)
					{
						inRange = !inRange;
					}
				}
			}
			else
			{
				ClearSelNodes();
				m_selNodes[e.Node] = e.Node;
				HighlightNode(e.Node);
				m_anchor = e.Node;
			}
			m_selNode = e.Node;
		}

		private void SetBaseSelection(TreeNode node)
		{
			m_settingSelection = true;
			try
			{
				SelectedNode = node;
			}
			finally
			{
				m_settingSelection = false;
			}
		}

		private static ArrayList AllNodes(TreeNodeCollection nodes)
		{
			ArrayList list = new ArrayList();
			foreach (TreeNode node in nodes)
			{
				list.Add(node);
				list.AddRange(AllNodes(node.Nodes));
			}
			return list;
		}

		private static ArrayList VisibleNodes(TreeNodeCollection nodes)
		{
			ArrayList list = new ArrayList();
			foreach (TreeNode node in nodes)
			{
				list.Add(node);
				if (node.IsExpanded)
				{
					list.AddRange(VisibleNodes(node.Nodes));
				}
			}
			return list;
		}

		#endregion

		#region Class Data
		TreeNode m_selNode;
		TreeNode m_anchor;
		Hashtable m_selNodes = new Hashtable();
		Hashtable m_checkedNodes = new Hashtable();
		bool m_allowRubberbandSelect;
		bool m_settingSelection;
		#endregion
	}
}
