using System;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Dialogs;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A tree node holding the query definitions.
	/// </summary>
	public class QueryDefContainerNode : BOIViewerNode
	{
		/// <summary>
		/// Constructs a QueryDefContainerNode with a specific BOI viewer
		/// </summary>
		/// <param name="controllingView">Viewer that controls this node</param>
		public QueryDefContainerNode (BOIDefinitionViewer controllingView) :
			base ("Manager definitions", controllingView)
		{
			Item = ItemManager.GetInstance ().Get ("QueryDefContainer");

			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex ("default");
			Expand ();
		}

		/// <summary>
		/// HTML file with help information on QueryDefContainerNode tree node
		/// </summary>
		public override String HelpTopic {get {return "htm\\BOIStudio\\QCDDCDEditor\\QueryDefs.html"; }}

		/// <summary>
		/// Retreives the QueryDefContainerNode tree node's associated properties
		/// </summary>
		/// <returns>QueryDefContainerNode tree node's associated properties</returns>
		public override Object GetProperties () {
			return null;
		}

		/// <summary>
		/// Sets the QueryDefContainerNode tree node's associated properties
		/// 	based on the specified XML node.
		/// </summary>
		/// <param name="data">XML data to base the the QueryDefContainerNode tree node's associated properties on</param>
		protected override void SetProperties (XmlElement data) {
		}

		/// <summary>
		/// Initialize the QueryDefContainerNode tree node's children based on the content
		/// 	of the specified XML node
		/// </summary>
		/// <param name="data">Data to use to initialize children</param>
		protected override void CreateChildren (XmlElement data) {
			foreach (XmlNode xmlNode in data.ChildNodes) {
				if (xmlNode is XmlElement && xmlNode.LocalName == "QueryDef") {
					XmlElement element = xmlNode as XmlElement;

					try {
						// The Language attribute must name a QueryDefTypeLanguage field exactly; a
						// missing or unknown value makes GetField return null.
						FieldInfo languageDescr = typeof (QueryDefTypeLanguage).GetField (element.GetAttribute ("Language"));

						QueryDefTypeLanguage language = (QueryDefTypeLanguage) languageDescr.GetValue (null);

						QueryDefNode queryDefNode =
							new QueryDefNode (m_controllingView, language);

						queryDefNode.SetData (element);

						Nodes.Add (queryDefNode);
					} catch (Exception exception) {
						// Any failure is rethrown with the query type and language so the user can
						// find the bad entry in the file.
						throw new Exception ("Failed to determine required attributes for query definition: "+ element.GetAttribute ("Type") +
							" (specified language was "+ element.GetAttribute ("Language") +
							").\r\nPlease verify the attributes in the QCD file", exception);
					}
				}
			}
		}

		/// <summary>
		/// Can the QueryDefContainerNode accept a paste of the specified XML node
		/// </summary>
		/// <param name="node">Node to perform possible paste of</param>
		/// <returns>True if the QueryDefContainerNode or any child node can accept a paste of the specified XML node.
		/// False otherwise.</returns>
		public override bool CanPaste (XmlElement node) {
			return (node.LocalName == "QueryDef");
		}

		/// <summary>
		/// Pastes the specified XML node
		/// </summary>
		/// <param name="node">Node to perform paste of</param>
		public override void Paste (XmlElement node) {
			// Unlike loading, an unknown Language here throws without the explanatory message.
			FieldInfo languageField = typeof (QueryDefTypeLanguage).GetField (node.GetAttribute ("Language"));
			QueryDefTypeLanguage theLanguage = (QueryDefTypeLanguage) languageField.GetValue (null);
			AddNewQueryDefNode (node, theLanguage);
		}

		/// <summary>
		/// Add a QueryDefDLLNode to this node.
		/// </summary>
		public void AddDLLQueryDef () {

			AddDLLQueryDialog addDLLQueryDialog = new AddDLLQueryDialog ();

			if (addDLLQueryDialog.ShowDialog() == DialogResult.OK) {

				// A DLL query is built from the dialog's three values only after the user confirms
				// with OK.
				XmlElement newNode = QueryDefNode.CreateDefaultData (Data.OwnerDocument, addDLLQueryDialog.QueryName, addDLLQueryDialog.DLLName, addDLLQueryDialog.MethodName);

				AddNewQueryDefNode (newNode, QueryDefTypeLanguage.GalderaDLL);
			}

		}

		/// <summary>
		/// Add a QueryDefSQLNode to this node.
		/// </summary>
		public void AddSQLQueryDef () {

			AddSQLQueryDialog addSQLQueryDialog = new AddSQLQueryDialog ();

			if (addSQLQueryDialog.ShowDialog() == DialogResult.OK) {

				XmlElement newNode = QueryDefNode.CreateDefaultData (Data.OwnerDocument, addSQLQueryDialog.QueryName, addSQLQueryDialog.QueryText);

				AddNewQueryDefNode (newNode, QueryDefTypeLanguage.GalderaSQL);
			}
		}

		/// <summary>
		/// Add a QueryDefDLLNode to this node.
		/// </summary>
		public void AddQueryByDLLQueryDef () {

			AddDLLQueryDialog addDLLQueryDialog = new AddDLLQueryDialog ();
			// The DLL dialog is reused with its own title; the extra true argument marks the data
			// as a query by DLL.
			addDLLQueryDialog.Text = "Add a new Query by DLL query";

			if (addDLLQueryDialog.ShowDialog() == DialogResult.OK) {

				XmlElement newNode = QueryDefNode.CreateDefaultData (Data.OwnerDocument, addDLLQueryDialog.QueryName, addDLLQueryDialog.DLLName, addDLLQueryDialog.MethodName, true);

				AddNewQueryDefNode (newNode, QueryDefTypeLanguage.QueryByDLL);
			}

		}

		private void AddNewQueryDefNode (XmlElement newNode, QueryDefTypeLanguage language) {

			QueryDefNode newQueryDefNode = new QueryDefNode (m_controllingView, language);

			AddNode (newQueryDefNode, newNode);
		}
	}
}
