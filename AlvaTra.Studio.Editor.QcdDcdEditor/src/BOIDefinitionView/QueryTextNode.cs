using System;
using System.Collections;
using System.Xml;
using System.Management.Instrumentation;
using System.ComponentModel;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// BOIViewerNode for an QueryText element
	/// </summary>
	public class QueryTextNode : BOIViewerNode
	{
		/// <summary>
		/// Type used for PropertyGrid
		/// </summary>
		private class Properties
		{
			private XmlElement m_data;
			private QueryTextNode m_theNode;

			[Browsable(true)]
			[Description("The Galdera SQL query. Use {:<paramname>} to specify parameters within the query.")]
			[ManagedName("QueryText")]
			public string QueryText
			{
				// The tree label is read back through this getter, so the node shows the formatted
				// query rather than the raw stored text.
				get {return Utilities.PrintNicely(m_data.InnerText.PadRight(0));}
				set
				{
					// An invalid query throws before anything is written, so the XML and the
					// derived parameters stay as they were and the grid shows the message.
					if (!Utilities.IsCorrectQuery(value)) 
					{ 
						throw new Exception("The entered query is not correct. "+
							"It cannot be empty, should start with 'select', and must contain a from clause"); 
					}
					// Store the text first: the parameter list below is read from m_data, not from
					// value, and the tree label is refreshed from the stored text.
					m_data.InnerText = value;
					m_theNode.UpdateParameters(Utilities.GetParametersFromQuery(m_data.InnerText));
					m_theNode.UpdateText();
				}
			}

			public Properties(QueryTextNode boiNode, XmlElement data)
			{
				m_data = data;
				m_theNode = boiNode;
			}
		}

		private Properties m_properties;

		/// <summary>
		/// Creates a new QueryTextNode
		/// </summary>
		/// <param name="controllingView"></param>
		public QueryTextNode(BOIDefinitionViewer controllingView) : base("QueryText", controllingView)
		{  
			Item = ItemManager.GetInstance().Get("QueryText");
			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex("default");
		}

		/// <summary>
		/// Get the help topic for this node.
		/// </summary>
		public override string HelpTopic
		{
			get {return "htm\\BOIStudio\\QCDDCDEditor\\QueryText.html";}
		}

		/// <summary>
		/// Field properties to the PropertyGrid
		/// </summary>
		/// <returns></returns>
		public override object GetProperties()
		{
			return m_properties;
		}
	
		/// <summary>
		/// Update the properties used to show info on PropertyGrid
		/// </summary>
		/// <param name="data"></param>
		protected override void SetProperties(XmlElement data)
		{
			// m_properties must be set before UpdateText, which reads through it.
			m_properties = new Properties(this, data);
			UpdateText();
		}

		/// <summary>
		/// Change the text shown on the treenode
		/// </summary>
		private void UpdateText()
		{
			Text = m_properties.QueryText;
		}

		/// <summary>
		/// Only valid while the parent is a QueryDefNode; any other parent, or none, fails at the
		/// cast or the call.
		/// </summary>
		private void UpdateParameters(ICollection parameters) 
		{
			((QueryDefNode)Parent).UpdateParameters(parameters);
		}

		/// <summary>
		/// Create the visual children
		/// </summary>
		/// <param name="data"></param>
		protected override void CreateChildren(XmlElement data)
		{
			// no children for a queryText node
		}

		/// <summary>
		/// Can another node be pasted on this one.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool CanPaste(XmlElement node)
		{
			return false;
		}
		
		/// <summary>
		/// Paste another node onto (inside) this node.
		/// </summary>
		/// <param name="node">node to be pasted onto (inside) of this node</param>
		public override void Paste(XmlElement node)
		{
			throw new Exception("This method (QueryTextNode.Paste()) cannot be called");
		}
	}
}
