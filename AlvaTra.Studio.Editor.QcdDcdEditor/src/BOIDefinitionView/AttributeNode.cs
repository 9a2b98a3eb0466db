using System;
using System.Management.Instrumentation;
using System.Xml;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A tree node representing a single attribute.
	/// </summary>
	public class AttributeNode : BOIViewerNode
	{
		// Private members
		Properties m_properties;


		/// <summary>
		/// Constructs a AttributeNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		public AttributeNode (BOIDefinitionViewer controllingView) :
			base ("Attribute", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("Attribute");

			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex ("default");
		}

		/// <summary>
		/// HTML file with help information on AttributeNode tree node
		/// </summary>
		public override String HelpTopic {get {return "htm\\BOIStudio\\QCDDCDEditor\\Attribute.html"; }}

		/// <summary>
		/// Retreives the AttributeNode tree node's associated properties
		/// </summary>
		/// <returns>AttributeNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return m_properties;
		}

		/// <summary>
		/// Sets the AttributeNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the AttributeNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
			// Each call replaces the properties object, so edits always go to the element last
			// passed in.
			m_properties = new Properties (this, data);

			UpdateText ();
		}

		private void UpdateText () {
			Text = m_properties.Name;
		}

		/// <summary>
		/// Initialize the AttributeNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
		}

		/// <summary>
		/// Can the AttributeNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the AttributeNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			return false;
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			throw new Exception ("This method (AttributeNode.Paste()) cannot be called");
		}


/// <summary>
		/// Create an AttributeNode from the specified document
		/// </summary>
		/// <param name="ownerDoc">Document to create this element in</param>
		/// <returns>A default AttributeNode</returns>
		public static XmlElement CreateDefaultData (XmlDocument ownerDoc) {
			XmlElement node = ownerDoc.CreateElement ("Attribute");
			// The name of an attribute is kept as the element's text, not as an XML attribute.
			node.InnerText = "newAttribute";

			return node;
		}


		/// <summary>
		/// Checks if this node can be deleted
		/// </summary>
		/// <returns>True if this node can be deleted. False
		/// otherwise</returns>
		public override bool CanDelete() {
			return true;
		}

		/// <summary>
		/// Class containing the available properties for this node
		/// </summary>
		private class Properties
		{
			/// <summary>
			/// Constructs a Properties based on the specified node and data
			/// </summary>
			/// <param name="boiNode">Node that owns these properties</param>
			/// <param name="data">Data to use as a basis for the property values</param>
			public Properties (AttributeNode boiNode, XmlElement data) {
				m_data = data;

				m_theNode = boiNode;
			}

			/// <summary>
			/// The name of the attribute
			/// </summary>
			/// <value>The attribute's name, stored in the element's InnerText</value>
			[ManagedName ("Name")]
			[System.ComponentModel.Browsable (true)]
			[System.ComponentModel.Description ("Name of the element")]
			public String Name {
				get {
					// Whitespace runs are shown collapsed, for example "a \n  b" reads as "a b",
					// while the stored text is unchanged until set.
					return Editor.QcdDcdEditor.BOIDefinitionView.Utilities.PrintNicely (m_data.InnerText);
				}
				set {
					m_data.InnerText = value;
					// The tree label is refreshed on every rename so it matches the XML.
					m_theNode.UpdateText ();
				}
			}

			private XmlElement m_data;
			private AttributeNode m_theNode;
		}
	}
}
