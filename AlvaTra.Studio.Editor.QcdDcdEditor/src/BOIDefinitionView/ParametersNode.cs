using System.Collections;
using System.Xml;
using System.Windows.Forms;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Tools;
using AlvaTra.Studio.Framework.Properties;
using System.Management.Instrumentation;
using System.ComponentModel;

using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
    /// <summary>
    /// The viewer-node for the parameters
    /// </summary>
    public class ParametersNode : BOIViewerNode
    {
        Properties m_properties;
        QueryDefTypeLanguage m_language;

        /// <summary>
        /// The language decides whether parameters may be added and is passed on to every child
        /// ElementNode.
        /// </summary>
        public ParametersNode(BOIDefinitionViewer controllingView, QueryDefTypeLanguage language)
            :
            base("Parameters", controllingView)
        {
            m_language = language;
            this.Item = ItemManager.GetInstance().Get("Parameters");
            this.Text = this.Item.Description;
            this.SelectedImageIndex = this.ImageIndex = this.Item.GetImageIndex("default");
        }
        #region Members

        public override string HelpTopic
        {
            get
            {
                return @"htm\BOIStudio\QCDDCDEditor\Parameters.html";
            }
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
            ElementNode child;

            // Only "Element" children become tree nodes; any other child XML is kept but not
            // shown.
            foreach (XmlNode node in data.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == "Element")
                {
                    child = new ElementNode(m_controllingView, m_language, true, false);
                    child.SetData((XmlElement)node);
                    this.Nodes.Add(child);
                }
            }
        }
        /// <summary>
        /// Pasting needs both an "Element" node and a language that allows parameters.
        /// </summary>
        public override bool CanPaste(XmlElement node)
        {
            return (node.LocalName == "Element" && CanAddParameter());
        }

        public override void Paste(XmlElement node)
        {
            AddNewParameterNode(node);
        }

        /// <summary>
        /// This method synchronizes the parameter elements with the given parameter names
        /// </summary>
        public void UpdateParameters(ICollection parameters)
        {
            // remove child element nodes first
            int index;
            bool found;
            string value;
            // Loops backwards so that removing a child does not shift the indexes still to be
            // visited.
            index = Data.ChildNodes.Count;
            while (index-- > 0)
            {
                found = false;
                foreach(string aName in parameters)
                {
                    // Children are matched on InnerText, the whole text of the child, not on an
                    // attribute.
                    value = Data.ChildNodes[index].InnerText;
                    if(value == aName)
                    {
                        found = true;
                        break;
                    }
                 }
                 // If the collection is empty, every child is removed.
                 if (!found)
                     Data.RemoveChild(Data.ChildNodes[index]);
            }

            bool foundValue;
            string value2;
            // Names missing from the XML are appended in the order of the collection. A name that
            // appears twice in the collection is still added only once.
            foreach (string aName in parameters)
            {
                index = Data.ChildNodes.Count;
                foundValue = false;
                while (index-- > 0)
                {
                    value2 = Data.ChildNodes[index].InnerText;
                    if (value2 == aName)
                    {
                        foundValue = true;
                        break;
                    }
                }
                if (!foundValue)
                    Data.AppendChild(ElementNode.CreateDefaultData(Data.OwnerDocument, aName, m_language, false));
            }

            // Add parameters
            foreach (BOIViewerNode node in new ArrayList(this.Nodes))
                node.Remove();

            int n = Data.ChildNodes.Count;
            for (index = 0; index < n; index++)
            {
                // The cast assumes every remaining child is an element; a comment or text child
                // would throw here.
                XmlElement childElement = (XmlElement)Data.ChildNodes[index];
                ElementNode childBoiNode = new ElementNode(m_controllingView, m_language, true, false);
                childBoiNode.SetData(childElement);
                this.Nodes.Add(childBoiNode);
            }
        }

       /// <summary>
        /// This method handles requests from the context menu for a new parameter element
        /// It will create the required XML data
        /// </summary>
        public void AddParameter()
        {
            XmlElement newNode;

            newNode = ElementNode.CreateDefaultData(Data.OwnerDocument, "newParameter", m_language, false);
            AddNewParameterNode(newNode);
        }

        /// <summary>
        /// This method will supply the required functionality to add a new (empty) ElementNode
        /// </summary>
        /// <param name="newNode"></param>
        private void AddNewParameterNode(XmlElement newNode)
        {
            ElementNode parameterNode;
            parameterNode = new ElementNode(m_controllingView, m_language, true, false);
            AddNode(parameterNode, newNode);
        }

       /// <summary>
        /// This method returns true if the user is allowed to add a new parameter node as a child of this node
        /// </summary>
        public bool CanAddParameter()
        {
            // Only the GalderaDLL and QueryByDLL languages accept parameters; None and GalderaSQL
            // do not.
            return (m_language == QueryDefTypeLanguage.GalderaDLL || m_language == QueryDefTypeLanguage.QueryByDLL);
        }
    
        #endregion // Members

        /// <summary>
        /// A helper class to keep track of the properties
        /// </summary>
        private class Properties
        {
            private XmlElement m_data;
            /// <summary>
            /// The node argument is not stored.
            /// </summary>
            public Properties(BOIViewerNode boiNode, XmlElement data)
            {
                m_data = data;
            }
        }
    }
}
