using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A tree node holding the element definitions.
	/// </summary>
	public class ElementDefContainerNode : BOIViewerNode
	{
		/// <summary>
		/// Constructs a ElementDefContainerNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		public ElementDefContainerNode (BOIDefinitionViewer controllingView) :
			base ("Manager definitions", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("ElementDefContainer");

			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex ("default");
			this.Expand ();
		}

		/// <summary>
		/// HTML file with help information on ElementDefContainerNode tree node
		/// </summary>
		public override String HelpTopic {get {return "htm\\BOIStudio\\QCDDCDEditor\\ElementDefs.html"; }}

		/// <summary>
		/// Retreives the ElementDefContainerNode tree node's associated properties
		/// </summary>
		/// <returns>ElementDefContainerNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return null;
		}

		/// <summary>
		/// Sets the ElementDefContainerNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the ElementDefContainerNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
		}

		/// <summary>
		/// Initialize the ElementDefContainerNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
			foreach (XmlNode xmlNode in data.ChildNodes) {
				if (xmlNode is XmlElement && xmlNode.LocalName == "ElementDef") {
					XmlElement element = xmlNode as XmlElement;

					try {
						// The Model attribute must name an ElementDefTypeModel field exactly, or
						// GetField returns null and the cast fails.
						FieldInfo modelDescr = typeof (ElementDefTypeModel).GetField (element.GetAttribute ("Model"));

						ElementDefTypeModel model = (ElementDefTypeModel) modelDescr.GetValue (null);

						ElementDefNode elementDefNode =
							new ElementDefNode (m_controllingView, model);

						elementDefNode.SetData (xmlNode as XmlElement);

						Nodes.Add (elementDefNode);
					} catch (Exception exception) {
						// The failure is rethrown with the element type and model so the user can
						// correct the file.
						throw new Exception ("Failed to determine the model for element definition: "+ element.GetAttribute ("Type") +
							".\r\nSpecified model was "+ element.GetAttribute ("Model") +
							".\r\nPlease verify the model attribute", exception);
					}
				}
			}
		}

		/// <summary>
		/// Can the ElementDefContainerNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the ElementDefContainerNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			return (node.LocalName == "ElementDef");
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			// An unknown Model on a pasted element throws without the explanatory message.
			FieldInfo modelField = typeof (ElementDefTypeModel).GetField (node.GetAttribute ("Model"));
			ElementDefTypeModel theModel = (ElementDefTypeModel) modelField.GetValue (null);
			AddNewElementDefNode (node, theModel);
		}

		/// <summary>
		/// Add a SimpleDataDef to this node.
		/// </summary>
		public void AddSimpleDataDef () {

			// Simple definitions use the Data model and complex ones use Elements; the model must
			// match the data it is given.
			XmlElement newNode = ElementDefNode.CreateDefaultData (Data.OwnerDocument, ElementDefTypeModel.Data);
			AddNewElementDefNode (newNode, ElementDefTypeModel.Data);
		}

		/// <summary>
		/// Add a ComplexDataDef to this node.
		/// </summary>
		public void AddComplexDataDef () {

			XmlElement newNode = ElementDefNode.CreateDefaultData (Data.OwnerDocument, ElementDefTypeModel.Elements);
			AddNewElementDefNode (newNode, ElementDefTypeModel.Elements);
		}

		private void AddNewElementDefNode (XmlElement newNode, ElementDefTypeModel model) {
	
			ElementDefNode newElementDefNode = new ElementDefNode (m_controllingView, model);

			AddNode (newElementDefNode, newNode);
		}
	}
}
