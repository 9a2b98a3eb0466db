using System;
using System.Xml;
using System.Management.Instrumentation;
using System.ComponentModel;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// BOIViewerNode for an Query element
	/// </summary>
	public class QueryNode : BOIViewerNode
	{
		/// <summary>
		/// Type used for PropertyGrid
		/// </summary>
		private class Properties
		{
			private XmlElement m_data;
			private QueryNode m_theNode;

			[Browsable(true)]
			[ManagedName("Name")]
			[Description("Name of the query definition (it's id property) this query refers to.")]
			public string Name
			{
				get {return Utilities.PrintNicely(m_data.InnerText);}
				set
				{
					// A rejected name throws before the write, so the stored name and tree label
					// stay unchanged.
					if (!Utilities.IsValidSpecifier(value))
					{
						throw new Exception("The supplied value is not a correct specifier. " +
							"Note the name cannot contain any spaces.");
					}
					// Write before UpdateText, which reads the name back through this getter.
					m_data.InnerText = value;
					m_theNode.UpdateText();
				}
			}
			
			public Properties(QueryNode boiNode, XmlElement data)
			{
				m_data = data;
				m_theNode = boiNode;
			}
		}

		private Properties m_properties;

		/// <summary>
		/// Creates a new QueryNode
		/// </summary>
		/// <param name="controllingView"></param>
		public QueryNode(BOIDefinitionViewer controllingView) : base("Query", controllingView)
		{  
			Item = ItemManager.GetInstance().Get("Query");
			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex("default");
		}

		/// <summary>
		/// Get the help topic for this node.
		/// </summary>
		public override string HelpTopic
		{
			get {return "htm\\BOIStudio\\QCDDCDEditor\\Query.html";}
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
			// m_properties must exist before UpdateText, which reads the name through it.
			m_properties = new Properties(this, data);
			UpdateText();
		}

		/// <summary>
		/// Change the text shown on the treenode
		/// </summary>
		private void UpdateText()
		{
			Text = m_properties.Name;
		}

		/// <summary>
		/// Create the visual children
		/// </summary>
		/// <param name="data"></param>
		protected override void CreateChildren(XmlElement data)
		{
			// no children for a query node
		}

		/// <summary>
		/// Can another node be pasted on this one.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool CanPaste(XmlElement node)
		{
			// Nothing is ever accepted here, and Paste throws, so callers must check CanPaste
			// first.
			return false;
		}
		
		/// <summary>
		/// Paste another node onto (inside) this node.
		/// </summary>
		/// <param name="node">node to be pasted onto (inside) of this node</param>
		public override void Paste(XmlElement node)
		{
			throw new Exception("This method (QueryNode.Paste()) cannot be called");
		}

		/// <summary>
		/// Can this node be deleted.
		/// </summary>
		/// <returns></returns>
		public override bool CanDelete()
		{
			// Unlike Element nodes, a query entry can always be removed.
			return true;
		}
	}
}
