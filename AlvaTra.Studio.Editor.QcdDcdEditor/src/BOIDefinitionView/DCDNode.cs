using System;
using System.Management.Instrumentation;
using System.Xml;
using System.Windows.Forms;

using AlvaTra.Studio.Framework.Items;


namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A class representing the root node for a DCD
	/// </summary>
	public class DCDNode : BOIViewerNode
	{
		/// <summary>
		/// Constructs a DCDNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		/// <param name="xmlDoc">Configuration document containing the configuration data</param>
		public DCDNode (BOIDefinitionViewer controllingView, XmlDocument xmlDoc) :
			base ("DCD file", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("DCD");

			Text = Item.Description;
			// Both image indexes use the same default image, so selection does not change the
			// icon.
			SelectedImageIndex = Item.GetImageIndex ("default");
			ImageIndex = Item.GetImageIndex ("default");
			this.Expand ();

			m_theCompleteDoc = xmlDoc;
			// SetData must follow storing the document, since SetProperties reads
			// m_theCompleteDoc.
			SetData (m_theCompleteDoc.DocumentElement);
		}

		/// <summary>
		/// HTML file with help information on DCDNode tree node
		/// </summary>
		public override String HelpTopic {
			get {return "htm\\BOIStudio\\QCDDCDEditor\\DCD.html"; }
		}

		/// <summary>
		/// Retreives the DCDNode tree node's associated properties
		/// </summary>
		/// <returns>DCDNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return m_properties;
		}

		/// <summary>
		/// Sets the DCDNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the DCDNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
			// Properties are built from the whole document so top-level comments can serve as the
			// description.
			m_properties = new Properties (this, m_theCompleteDoc);
		}

		/// <summary>
		/// Initialize the DCDNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
			// A DCD shows only element and attribute definitions, unlike a QCD.
			ElementDefContainerNode elementDefContainerNode = new ElementDefContainerNode (m_controllingView);
			AttributeDefContainerNode attributeDefContainerNode = new AttributeDefContainerNode (m_controllingView);

			Nodes.Add (elementDefContainerNode);
			Nodes.Add (attributeDefContainerNode);

			elementDefContainerNode.SetData (data);
			attributeDefContainerNode.SetData (data);
		}

		/// <summary>
		/// Can the DCDNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the DCDNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			return false;
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			throw new Exception ("This method (DCDNode.Paste()) cannot be called");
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

				// The first comment directly under the document is taken as the description.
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
						// The new comment goes after the document's first child, keeping any XML
						// declaration first.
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
