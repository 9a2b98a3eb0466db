using System;
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A tree node holding the layout definitions.
	/// </summary>
	public class LayoutDefContainerNode : BOIViewerNode
	{
		/// <summary>
		/// Constructs a LayoutDefContainerNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		public LayoutDefContainerNode (BOIDefinitionViewer controllingView) :
			base ("Manager definitions", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("LayoutDefContainer");

			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex ("default");
			Expand ();
		}

		/// <summary>
		/// HTML file with help information on LayoutDefContainerNode tree node
		/// </summary>
		public override String HelpTopic {get {return "htm\\BOIStudio\\QCDDCDEditor\\LayoutDefs.html"; }}

		/// <summary>
		/// Retreives the LayoutDefContainerNode tree node's associated properties
		/// </summary>
		/// <returns>LayoutDefContainerNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return null;
		}

		/// <summary>
		/// Sets the LayoutDefContainerNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the LayoutDefContainerNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
		}

		/// <summary>
		/// Initialize the LayoutDefContainerNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
			foreach (XmlNode xmlNode in data.ChildNodes) {
				// Only direct child elements named LayoutDef become nodes.
				if (xmlNode is XmlElement && xmlNode.LocalName == "LayoutDef") {
					LayoutDefNode layoutDefNode = new LayoutDefNode (m_controllingView);
					layoutDefNode.SetData (xmlNode as XmlElement);
					
					Nodes.Add (layoutDefNode);
				}
			}
		}

		/// <summary>
		/// Can the LayoutDefContainerNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the LayoutDefContainerNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			// Only LayoutDef elements may be pasted here.
			return (node.LocalName == "LayoutDef");
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			AddNewLayoutDefNode (node);
		}

		/// <summary>
		/// Add a LayoutDefNode to this node.
		/// </summary>
		public void AddLayoutDef () {

			// A default layout definition is created in this container's document and then added.
			XmlElement newNode = LayoutDefNode.CreateDefaultData (Data.OwnerDocument);
			AddNewLayoutDefNode (newNode);
		}

		private void AddNewLayoutDefNode (XmlElement newNode) {
			LayoutDefNode newLayoutDefNode = new LayoutDefNode (m_controllingView);

			AddNode (newLayoutDefNode, newNode);
		}
	}
}
