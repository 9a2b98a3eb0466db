/*
 * Represents one LayoutDef XML element as a tree node in the BOI definition viewer. Its children
 * are LayoutNode instances built from the element's Layout children, either on load or when a
 * layout is added or pasted. The nested Properties object is what the property grid edits: each
 * setter writes an attribute on the same XML element and, for Type and Id, refreshes the node
 * label. SetProperties has to run before UpdateText, since the label is read through m_properties.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Tools;
using AlvaTra.Studio.Framework.Properties;
using System.Management.Instrumentation;
using System.ComponentModel;


namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
    /// <summary>
    /// The viewer-node for layout definition
    /// </summary>
	public class LayoutDefNode : BOIViewerNode
	{
        /// <summary>
        /// Wrapper over the current XML element; null until SetProperties runs.
        /// </summary>
        Properties m_properties;
		public LayoutDefNode(BOIDefinitionViewer controllingView ) 
			: 
			base("Layout definition", controllingView) 
		{
			this.Item = ItemManager.GetInstance().Get("LayoutDef");
			this.Text = this.Item.Description;
			this.SelectedImageIndex = this.ImageIndex = this.Item.GetImageIndex("default");
		}
		#region Members

		public override string HelpTopic 
		{
			get 
			{
				return @"htm\BOIStudio\QCDDCDEditor\LayoutDef.html";
			}
		}

		/// <summary>
		/// This method gets called when this node is selected.  It should return an object that 
		/// represents the properties of this node.
		/// </summary>
		public override object GetProperties() 
		{
            return m_properties;
		}

        protected override void SetProperties(XmlElement data)
        {
            m_properties = new Properties(this, data);
            UpdateText();
        }
        /// <summary>
        /// Labels the node with Id when it is non-empty, otherwise with Type; a missing Type
        /// attribute reads as an empty string.
        /// </summary>
        private void UpdateText()
        {
            if(m_properties.Id != null && m_properties.Id != "")
            {
                Text = m_properties.Id;
                return;
            }

            if (m_properties.Type != null)
            {
                Text = m_properties.Type;
                return;
            }
            Text = "";
        }

		/// <summary>
		/// Only element children named Layout become nodes; text, comments and other elements are
		/// skipped.
		/// </summary>
		protected override void CreateChildren(XmlElement data)
		{
			LayoutNode layoutChild;

			foreach (XmlNode node in data.ChildNodes)
			{
				if (node is XmlElement && node.LocalName == "Layout")
				{
					layoutChild = new LayoutNode(m_controllingView, false);
					layoutChild.SetData((XmlElement)node);
					this.Nodes.Add(layoutChild);
				}
			}
		}

		public override bool CanPaste(XmlElement node)
		{
			return node.LocalName == "Layout";
		}

		/// <summary>
		/// Assumes CanPaste has accepted the element, so it is added as a layout without checking
		/// its name.
		/// </summary>
		public override void Paste(XmlElement node)
		{
			AddNewLayoutNode(node);
		}

        /// <summary>
        /// This method returns the overal XML structure for a new layout
        /// </summary>
        /// <param name="ownerDoc">The XmlDocument that will own the new element</param>
        public static XmlElement CreateDefaultData(XmlDocument ownerDoc)
        {
            XmlElement newElement;
            newElement = ownerDoc.CreateElement("LayoutDef");
            // New layout definitions get a Type straight away, since the Type setter refuses an
            // empty value.
            newElement.SetAttribute("Type", "untitled");
            return newElement;
        }

		/// <summary>
		/// This methods returns true if this node can be deleted
		/// </summary>
		public override bool CanDelete()
		{
			return true;
		}

  		#region Implmentation

		/// <summary>
		/// This method handles requests from the context menu for a new layout element
		/// It will create the required XML data
		/// </summary>
		public void AddLayout()
		{
			// Creates a default Layout element owned by the same document as this node's data, so
			// it can be inserted into that tree.
			XmlElement newNode;

			newNode = LayoutNode.CreateDefaultData(Data.OwnerDocument, false);
			AddNewLayoutNode(newNode);
		}

		/// <summary>
		/// This method will supply the required functionality to add a new (empty) LayoutNode
		/// </summary>
		/// <param name="newNode"></param>
		private void AddNewLayoutNode(XmlElement newNode)
		{
			// The element is passed to the inherited AddNode together with the fresh LayoutNode,
			// which is how both the context-menu and paste paths attach a child.
			LayoutNode layoutNode;
			layoutNode = new LayoutNode(m_controllingView, false);
			AddNode(layoutNode, newNode);
		}

		#endregion // Implementation

		#endregion // Members

        /// <summary>
        /// A helper class to keep track of the properties
        /// </summary>
        private class Properties
        {
            /// <summary>
            /// The LayoutDef element that all getters and setters read from and write to.
            /// </summary>
            private XmlElement m_data;
            private LayoutDefNode m_treeNode;

            [ManagedName("Type")]
            [Description("Specify the tag name of an element")]
            [Browsable(true)]
            public string Type
            {
                get
                {
                    return m_data.GetAttribute("Type");
                }
                set
                {
                    // Type cannot be cleared: an empty value throws, leaving the attribute and
                    // label unchanged.
                    if (value.Equals(""))
                        throw new Exception("Type is a required attribute, it must be specified");

                    m_data.SetAttribute("Type", value);
                    m_treeNode.UpdateText();
                }
            }

            [ManagedName("Id")]
            [Browsable(true)]
            [Description("The logical name of a layout")]
            public string Id
            {
                get
                {
                    return m_data.GetAttribute("Id");
                }
                set
                {
                    // Clearing Id copies the current Type instead of removing it; with Type
                    // "untitled", setting Id to "" stores Id="untitled".
                    if (value.Equals(""))
                        m_data.SetAttribute("Id", m_data.GetAttribute("Type"));
                    else
                        m_data.SetAttribute("Id", value);

                    m_treeNode.UpdateText();
                }
            }

            [ManagedName("RelatedTable")]
            [Description("The name of the database table")]
            [Browsable(true)]
            public string RelatedTable
            {
                get
                {
                    return m_data.GetAttribute("RelatedTable");
                }
                set
                {
                    // An empty value removes the attribute rather than storing an empty one;
                    // RelatedColumn below follows the same rule.
                    if (value.Equals(""))
                        m_data.RemoveAttribute("RelatedTable");
                    else
                        m_data.SetAttribute("RelatedTable", value);
                }
            }

            [ManagedName("RelatedColumn")]
            [Browsable(true)]
            [Description("The name of the column of the database table")]
            public string RelatedColumn
            {
                get
                {
                    return m_data.GetAttribute("RelatedColumn");
                }
                set
                {
                    if (value.Equals(""))
                        m_data.RemoveAttribute("RelatedColumn");
                    else
                        m_data.SetAttribute("RelatedColumn", value);
                }
            }
            /// <summary>
            /// Keeps the owning node so the setters can refresh its label after writing.
            /// </summary>
            public Properties(LayoutDefNode boiNode, XmlElement data)
            {
                m_data = data;
                m_treeNode = boiNode;
            }
        }
    }
}
