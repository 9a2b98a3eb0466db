using System;
using System.Management.Instrumentation;
using System.Windows.Forms;
using System.Xml;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A class representing the root node for a QCD
	/// </summary>
	public class QCDNode : BOIViewerNode
	{
		/// <summary>
		/// Constructs a QCDNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		/// <param name="xmlDoc">Configuration document containing the configuration data</param>
		public QCDNode (BOIDefinitionViewer controllingView, XmlDocument xmlDoc) :
			base ("QCD file", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("QCD");

			// Text is set from the item's description so the root shows the item's own label
			// rather than the name passed to the base constructor.
			Text = Item.Description;
			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex ("default");
			this.Expand ();

			// The whole document is kept because the description comment lives at document level,
			// outside the root element passed to SetData.
			m_theCompleteDoc = xmlDoc;
			// SetData must come after the document is stored, since SetProperties reads
			// m_theCompleteDoc.
			SetData (m_theCompleteDoc.DocumentElement);
		}

		/// <summary>
		/// HTML file with help information on QCDNode tree node
		/// </summary>
		public override String HelpTopic {
			get {return "htm\\BOIStudio\\QCDDCDEditor\\QCD.html"; }
		}

		/// <summary>
		/// Retreives the QCDNode tree node's associated properties
		/// </summary>
		/// <returns>QCDNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return m_properties;
		}

		/// <summary>
		/// Sets the QCDNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the QCDNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
			// The element argument is ignored; properties are built from the whole document so
			// top-level comments can be found.
			m_properties = new Properties (this, m_theCompleteDoc);
		}

		/// <summary>
		/// Initialize the QCDNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
			// Containers are added to the tree before SetData so they already have a parent when
			// their children are built.
			ManagerDefContainerNode managerDefContainerNode = new ManagerDefContainerNode (m_controllingView);
			QueryDefContainerNode queryDefContainerNode = new QueryDefContainerNode (m_controllingView);
			LayoutDefContainerNode layoutDefContainerNode = new LayoutDefContainerNode (m_controllingView);
			ElementDefContainerNode elementDefContainerNode = new ElementDefContainerNode (m_controllingView);
			AttributeDefContainerNode attributeDefContainerNode = new AttributeDefContainerNode (m_controllingView);

			Nodes.Add (managerDefContainerNode);
			Nodes.Add (queryDefContainerNode);
			Nodes.Add (layoutDefContainerNode);
			Nodes.Add (elementDefContainerNode);
			Nodes.Add (attributeDefContainerNode);

			managerDefContainerNode.SetData (data);
			queryDefContainerNode.SetData (data);
			layoutDefContainerNode.SetData (data);
			elementDefContainerNode.SetData (data);
			attributeDefContainerNode.SetData (data);
		}

		/// <summary>
		/// Can the QCDNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the QCDNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			// The root never accepts a paste; pastes go to the container nodes below it.
			return false;
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			// Callers must check CanPaste first, which is always false here.
			throw new Exception ("This method (QCDNode.Paste()) cannot be called");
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
			public Properties (BOIViewerNode boiNode, XmlDocument data) {
				m_data = data;

				// Only direct children of the document are searched, and the first comment found
				// is taken as the description; later comments are left alone.
				foreach (XmlNode node in data.ChildNodes) {
					if (node is XmlComment) {
						m_descriptionTag = node as XmlComment;
						break;
					}
 				}
			}

			/// <summary>
			/// The XML description tag
			/// </summary>
			/// <value>Description stored in the XML description tag.
			/// Returns an empty string if no XML description tag is specified.
			/// When setting the description, if no XML description tag
			/// is specified, a new one is created.</value>
			[ManagedName ("Description")]
			[System.ComponentModel.Browsable (true)]
			[System.ComponentModel.Description ("Description for the QCD")]
			public String Description {
				get {
					if (m_descriptionTag != null) {
						return m_descriptionTag.Data;
					} else {
						return "";
					}
				}

				set {
					if (m_descriptionTag == null) {
						// create description tag
						m_descriptionTag = m_data.CreateComment (value);
						// A new description is placed after the document's first child, so an XML
						// declaration, if present, stays first.
						m_data.InsertAfter (m_descriptionTag, m_data.FirstChild);
					} else {
						m_descriptionTag.Data = value;
					}
				}
			}

			private XmlDocument m_data;
			private XmlComment m_descriptionTag = null;
		}


		// Private members
		private Properties m_properties;
		private XmlDocument m_theCompleteDoc;
	}
}
