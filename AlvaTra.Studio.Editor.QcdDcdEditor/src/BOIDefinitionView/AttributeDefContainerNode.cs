using System;
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A tree node holding the attribute definitions.
	/// </summary>
	public class AttributeDefContainerNode : BOIViewerNode
	{
		/// <summary>
		/// Constructs a AttributeDefContainerNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		public AttributeDefContainerNode (BOIDefinitionViewer controllingView) :
			base ("Manager definitions", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("AttributeDefContainer");

			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex ("default");
			this.Expand ();
		}
		/// <summary>
		/// Retreives the AttributeDefContainerNode tree node's associated properties
		/// </summary>
		/// <returns>AttributeDefContainerNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return null;
		}

		/// <summary>
		/// Sets the AttributeDefContainerNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the AttributeDefContainerNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
		}

		/// <summary>
		/// Initialize the AttributeDefContainerNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
			foreach (XmlNode xmlNode in data.ChildNodes) {
				// Only direct child elements named AttributeDef become nodes.
				if (xmlNode is XmlElement && xmlNode.LocalName == "AttributeDef") {
					AttributeDefNode attributeDefNode = new AttributeDefNode (m_controllingView);
					attributeDefNode.SetData (xmlNode as XmlElement);
					
					Nodes.Add (attributeDefNode);
				}
			}
		}

		/// <summary>
		/// Can the AttributeDefContainerNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the AttributeDefContainerNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			// Only AttributeDef elements may be pasted here.
			return (node.LocalName == "AttributeDef");
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			AddNewAttributeDefNode (node);
		}

		/// <summary>
		/// HTML file with help information on AttributeDefContainerNode tree node
		/// </summary>
		public override String HelpTopic {get {return "htm\\BOIStudio\\QCDDCDEditor\\AttributeDefs.html"; }}

		/// <summary>
		/// Add a AttributeDefNode to this node.
		/// </summary>
		public void AddAttributeDef () {

			// A default attribute definition is created in this container's document and then
			// added.
			XmlElement newNode = AttributeDefNode.CreateDefaultData (Data.OwnerDocument);
			AddNewAttributeDefNode (newNode);
		}

		private void AddNewAttributeDefNode (XmlElement newNode) {
			AttributeDefNode newAttributeDefNode = new AttributeDefNode (m_controllingView);

			AddNode (newAttributeDefNode, newNode);
		}
	}
}
