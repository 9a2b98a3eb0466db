using System;
using System.Xml;
using System.Windows.Forms;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Tools;
using AlvaTra.Studio.Framework.Properties;
using System.Management.Instrumentation;
using System.ComponentModel;
using System.Reflection;


namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
    /// <summary>
    /// The viewer-node for group definitions
    /// </summary>
    public class GroupNode : BOIViewerNode
    {
        Properties m_properties;

        public GroupNode(BOIDefinitionViewer controllingView)
            :
            base("Group", controllingView)
        {
            this.Item = ItemManager.GetInstance().Get("Group");
            this.Text = this.Item.Description;
			this.SelectedImageIndex = this.ImageIndex = this.Item.GetImageIndex("default");
        }
        #region Members

        public override string HelpTopic
        {
            get
            {
                return @"htm\BOIStudio\QCDDCDEditor\Group.html";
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

        /// <summary>
        /// The tree text depends on the properties, so it is refreshed as soon as they are built.
        /// </summary>
        protected override void SetProperties(XmlElement data)
        {
            m_properties = new Properties(this, data);
            UpdateText();
        }

        protected override void CreateChildren(XmlElement data)
        {
            GroupNode groupChild;
            ElementNode elementChild;

            foreach (XmlNode node in data.ChildNodes)
            {
                if (node is XmlElement)
                {
                    // Children other than "Group" and "Element" are left in the XML without a tree
                    // node.
                    switch (node.LocalName)
                    {
                        case "Group":
                            groupChild = new GroupNode(m_controllingView);
                            groupChild.SetData((XmlElement)node);
                            this.Nodes.Add(groupChild);
                            break;

                        case "Element":
                            // Elements inside a group always use language None and the flags
                            // false, false.
                            elementChild = new ElementNode(m_controllingView, QueryDefTypeLanguage.None, false, false);
                            elementChild.SetData((XmlElement)node);
                            this.Nodes.Add(elementChild);
                            break;
                    }
                }
            }
        }

        public override bool CanPaste(XmlElement node)
        {
            // Must accept exactly the names that Paste handles, or Paste throws.
            return (node.LocalName == "Group" || node.LocalName == "Element");
        }

        public override void Paste(XmlElement node)
        {
            switch (node.LocalName)
            {
                case "Element":
                    AddNewElementNode(node);
                    break;
                case "Group":
                    AddNewGroupNode(node);
                    break;
                default:
                    throw (new Exception("This method (GroupNode.Paste()) was called incorrect"));
            }
        }

        private void UpdateText()
        {
            Text = "Group";
            // None is the first member (value 0) and shows as plain "Group"; any other value is
            // added in brackets, for example "Group (Optional)".
            if (m_properties.Occurs != GroupTypeOccurs.None)
                 Text = Text + " (" + m_properties.Occurs + ")";
            }

        /// <summary>
        /// This method returns the overal XML structure for a new group
        /// </summary>
        /// <param name="ownerDoc">The XmlDocument that will own the new element</param>
        public static XmlElement CreateDefaultData(XmlDocument ownerDoc)
        {
            // A new group has no attributes, which Occurs reads as None.
            return ownerDoc.CreateElement("Group");
        }

        /// <summary>
        /// This methods returns true if this node can be deleted
        /// </summary>
        public override bool CanDelete()
        {
            return true;
        }

        /// <summary>
        /// This method handles requests from the context menu for a new group element
        /// It will create the required XML data
        /// </summary>
        public void AddGroup()
        {
            XmlElement newNode;

            newNode = CreateDefaultData(Data.OwnerDocument);
            AddNewGroupNode(newNode);
        }

        /// <summary>
        /// This method will supply the required functionality to add a new (empty) GroupNode
        /// </summary>
        /// <param name="newNode"></param>
        private void AddNewGroupNode(XmlElement newNode)
        {
            GroupNode groupNode;
            groupNode = new GroupNode(m_controllingView);
            AddNode(groupNode, newNode);
        }

        /// <summary>
        /// This method handles requests from the context menu for a new element
        /// It will create the required XML data
        /// </summary>
        public void AddElement()
        {
            XmlElement newNode;

            newNode = ElementNode.CreateDefaultData(Data.OwnerDocument, "newElementReference", QueryDefTypeLanguage.None, false);
            AddNewElementNode(newNode);
        }
        /// <summary>
        /// This method will supply the required functionality to add a new (empty) ElementNode
        /// </summary>
        /// <param name="newNode"></param>
        private void AddNewElementNode(XmlElement newNode)
        {
            ElementNode elementNode;
            elementNode = new ElementNode(m_controllingView, QueryDefTypeLanguage.None, false, false);
            AddNode(elementNode, newNode);
        }
        #endregion // Members

        /// <summary>
        /// A helper class to keep track of the properties
        /// </summary>
        private class Properties
        {
            private XmlElement m_data;
            private GroupNode m_theNode;

            [ManagedName("Occurs")]
            [Description("Can query return more than one object")]
            [Browsable(true)]
            public GroupTypeOccurs Occurs
            {
                get
                {
                    if (m_data.HasAttribute("Occurs"))
                    {
                        // Maps the attribute text to an enum member by its field name, which is
                        // case-sensitive. An unknown value makes fieldInfo null, so GetValue
                        // throws.
                        FieldInfo fieldInfo = typeof(GroupTypeOccurs).GetField(m_data.GetAttribute("Occurs"));
                        return (GroupTypeOccurs)(fieldInfo.GetValue(null));
                    }
                    else
                        return GroupTypeOccurs.None;
                }
                set
                {
                    // None is stored by removing the attribute, so a file never contains
                    // Occurs="None".
                    if (value == GroupTypeOccurs.None)
                        m_data.RemoveAttribute("Occurs");
                    else
                        m_data.SetAttribute("Occurs", value.ToString());

                    // Keeps the tree label in step with the attribute.
                    m_theNode.UpdateText();
                }
            }

            public Properties(GroupNode boiNode, XmlElement data)
            {
                m_data = data;
                m_theNode = boiNode;
            }
        }
    }
}
