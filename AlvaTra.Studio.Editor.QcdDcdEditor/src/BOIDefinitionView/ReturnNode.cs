/*
 * Represents the Return element of a query definition as a tree node. Its children are ElementNode
 * entries, one per Element child, built with the language passed in by the owning QueryDefNode.
 * Its Properties adapter only holds the element and exposes no properties, so the grid has nothing
 * to edit. The node accepts no paste.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using ICSharpCode.SharpDevelop.Internal.ObjectModel;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Internal.Undo;
using System.Management.Instrumentation; 

using AlvaTra.Studio.Framework.FileWorkflow;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	public class ReturnNode : BOIViewerNode
	{

		private class Properties 
		{
			private System.Xml.XmlElement m_data;

			public Properties(BOIViewerNode boiNode, System.Xml.XmlElement data)
			{
				m_data = data;
			}
		}

		private Properties m_properties;
        /// <summary>
        /// Passed on to each child ElementNode so that the returned elements follow the query's
        /// language.
        /// </summary>
        private QueryDefTypeLanguage m_language;

        public ReturnNode(BOIDefinitionViewer controllingView, QueryDefTypeLanguage language)
            : base("Return", controllingView)
        {
            m_language = language;
			Item = ItemManager.GetInstance().Get("Return");
            this.Text = Item.Description;
            this.SelectedImageIndex = this.ImageIndex = Item.GetImageIndex("default");
        }

		public override object GetProperties()
		{
			return m_properties;
		}

        protected override void SetProperties(XmlElement data)
        {
			m_properties = new Properties(this, data);
        }

        protected override void CreateChildren(XmlElement data)
        {
			foreach (XmlNode node in data.ChildNodes)
			{
				if (node is XmlElement && node.LocalName == "Element")
				{
					// Only Element children are used; other names, text and comments are skipped.
					// Each child is bound to the existing element, so edits in it change this
					// return's data.
					ElementNode queryNode = new ElementNode(m_controllingView, m_language, false, true);
					queryNode.SetData((XmlElement) node);
					Nodes.Add(queryNode);
				}
			}
        }

        public override string HelpTopic
        {
            get
            {
                return @"htm\BOIStudio\QCDDCDEditor\Returns.html";
            }            
        }

        public override bool CanPaste(XmlElement node)
		{
			return false;
		}

		public override void Paste(XmlElement node)
		{
            throw new System.Exception("This method (ReturnNode.Paste()) cannot be called");
		}
	}
}
