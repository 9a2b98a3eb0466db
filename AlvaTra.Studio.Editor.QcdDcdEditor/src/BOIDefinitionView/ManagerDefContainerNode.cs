using System;
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A tree node holding the manager definitions.
	/// </summary>
	public class ManagerDefContainerNode : BOIViewerNode
	{
		/// <summary>
		/// Constructs a ManagerDefContainerNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		public ManagerDefContainerNode (BOIDefinitionViewer controllingView) :
			base ("Manager definitions", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("ManagerDefContainer");

			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex ("default");
			Expand ();
		}

		/// <summary>
		/// HTML file with help information on ManagerDefContainerNode tree node
		/// </summary>
		public override String HelpTopic {get {return "htm\\BOIStudio\\QCDDCDEditor\\ManagerDefs.html"; }}

		/// <summary>
		/// Retreives the ManagerDefContainerNode tree node's associated properties
		/// </summary>
		/// <returns>ManagerDefContainerNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return null;
		}

		/// <summary>
		/// Sets the ManagerDefContainerNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the ManagerDefContainerNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
		}

		/// <summary>
		/// Initialize the ManagerDefContainerNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
			foreach (XmlNode xmlNode in data.ChildNodes) {
				// Only direct child elements named ManagerDef become nodes; anything else is left
				// out of the tree.
				if (xmlNode is XmlElement && xmlNode.LocalName == "ManagerDef") {
					ManagerDefNode managerDefNode = new ManagerDefNode (m_controllingView);
					managerDefNode.SetData (xmlNode as XmlElement);
					
					Nodes.Add (managerDefNode);
				}
			}
		}

		/// <summary>
		/// Can the ManagerDefContainerNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the ManagerDefContainerNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			// Only ManagerDef elements may be pasted here; the name is compared without namespace.
			return (node.LocalName == "ManagerDef");
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			AddNewManagerDefNode (node);
		}

		/// <summary>
		/// Add a ManagerDefNode to this node.
		/// </summary>
		public void AddManagerDef () {

			// The new element is created in the document that owns this container, so it can be
			// inserted there.
			XmlElement newNode = ManagerDefNode.CreateDefaultData (Data.OwnerDocument);
			AddNewManagerDefNode (newNode);
		}

		private void AddNewManagerDefNode (XmlElement newNode) {
			ManagerDefNode newManagerDefNode = new ManagerDefNode (m_controllingView);

			AddNode (newManagerDefNode, newNode);
		}
	}
}
