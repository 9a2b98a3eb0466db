/*
 * Represents a ManagerDef XML element as a tree node whose children are the Query elements it
 * holds. SetProperties wraps the element in the Properties adapter shown by the property grid and
 * labels the node with its Type attribute. CreateChildren then adds one QueryNode per Query child
 * element. New queries come either from AddQuery, which builds a Query element, or from pasting a
 * Query element, and both pass through AddNewQueryNode to AddNode on the base class. The setters
 * write attributes of the same element directly, and empty text removes an optional attribute.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using ICSharpCode.SharpDevelop.Internal.ObjectModel;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Internal.Undo;
using System.Text;
using System.Management.Instrumentation; 

using AlvaTra.Studio.Framework.FileWorkflow;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
    public class ManagerDefNode : BOIViewerNode
	{
	    #region Query properties

		/// <summary>
		/// Each property maps to one attribute of m_data, and m_theNode lets a Type change refresh
		/// the node label.
		/// </summary>
		private class Properties 
		{
			private System.Xml.XmlElement m_data;
            private ManagerDefNode m_theNode;

            

			[ManagedName("Type")]
            [Browsable(true), Description("Name of the manager")]
			public string Type
			{
				get
				{
					return m_data.GetAttribute("Type");
				}
				set
				{
					// Type is required: an empty value throws and leaves both the attribute and
					// the label as they were.
					if (value.Equals(""))
					{
						throw new System.Exception("Type is a required attribute, it must be specified");
					}
					m_data.SetAttribute("Type", value);
					m_theNode.UpdateText();
				}
			}

			/// <summary>
			/// Hidden from the grid, this read-only summary joins the trimmed text of the non-empty
			/// Query children in document order with ", ". For example, queries "GetAll" and
			/// "GetById" give "GetAll, GetById".
			/// </summary>
			[Description("Queries the manager can handle."), ManagedName("Queries")]
			[Browsable(false)]
			public string Querty
			{
				get
				{
					StringBuilder result = new StringBuilder();
					foreach (System.Xml.XmlElement node in m_data.ChildNodes)
					{
						if (node.LocalName == "Query" && node.InnerText != null && node.InnerText != "")
						{
                            // The separator is added only once the builder already holds more than
                            // one character.
                            if (result.Length > 1) result.Append(", ");
                            // Reads the value of the element's first child node and trims
                            // surrounding whitespace.
                            result.Append(node.ChildNodes[0].Value.Trim());						
						}
					}
					return result.ToString();
				}
			}

			[ManagedName("Description"), Browsable(true), Description("Description for the manager")]
			public string Description
			{
				get
				{
					return m_data.GetAttribute("Description");
				}
				set
				{
					// Description, JavaPackage, Namespace, UMLPackage, UMLClass and Mapping all
					// follow this rule: an empty value removes the attribute, and the getter then
					// reads it back as an empty string.
					if (value.Equals(""))
					{
						m_data.RemoveAttribute("Description");
						return; 
					}
					m_data.SetAttribute("Description", value);
				}
			}

            [ManagedName("JavaPackage"), Browsable(true), Description("Package name for the generated type safe code.")]
            public string JavaPackage
            {
                get
                {
                    return m_data.GetAttribute("JavaPackage");
                }
                set
                {
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("JavaPackage");
                        return;
                    }
                    m_data.SetAttribute("JavaPackage", value);
                }
            }

            [ManagedName("Namespace"), Browsable(true), Description("The namespace of this manager definition (only used for .NET projects)")]
            public string Namespace
            {
                get
                {
                    return m_data.GetAttribute("Namespace");
                }
                set
                {
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("Namespace");
                        return;
                    }
                    m_data.SetAttribute("Namespace", value);
                }
            }

            /// <summary>
            /// Browsable(false) keeps UMLPackage, UMLClass and Mapping out of the property grid,
            /// but they can still be read and set from code.
            /// </summary>
            [ManagedName("UMLPackage"), Browsable(false), Description("UML Package Name in the Northwind repository")]
            public string UMLPackage
            {
                get
                {
                    return m_data.GetAttribute("UMLPackage");
                }
                set
                {
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("UMLPackage");
                        return;
                    }
                    m_data.SetAttribute("UMLPackage", value);
                }
            }

            [ManagedName("UMLClass"), Browsable(false), Description("Name of the UML Class")]
            public string UMLClass
            {
                get
                {
                    return m_data.GetAttribute("UMLClass");
                }
                set
                {
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("UMLClass");
                        return;
                    }
                    m_data.SetAttribute("UMLClass", value);
                }
            }

            [ManagedName("Mapping"), Browsable(false), Description("Mapped to implementation")]
            public string Mapping
            {
                get
                {
                    return m_data.GetAttribute("Mapping");
                }
                set
                {
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("Mapping");
                        return;
                    }
                    m_data.SetAttribute("Mapping", value);
                }
            }

			public Properties(ManagerDefNode boiNode, System.Xml.XmlElement data)
			{
				m_data = data;
				m_theNode = boiNode;
			}
		}
		#endregion



		private Properties m_properties;


        public ManagerDefNode(BOIDefinitionViewer controllingView)
            : base("Manager definition", controllingView)
        {
			Item = ItemManager.GetInstance().Get("ManagerDef");
            this.Text = Item.Description;
            this.SelectedImageIndex = this.ImageIndex = Item.GetImageIndex("default");
        }
        public override string HelpTopic
        {
            get
            {
                return @"htm\BOIStudio\QCDDCDEditor\ManagerDef.html";
            }            
        }
        public override object GetProperties()
        {
            return m_properties;
        }

        protected override void SetProperties(XmlElement data)
        {
			m_properties = new Properties(this, data);
            // The label is just the Type attribute, so an absent Type gives an empty label.
            UpdateText();
        }
        private void UpdateText()
        {
            this.Text = m_properties.Type;
		}
        
		protected override void CreateChildren(XmlElement data)
		{
			// Only element children named Query become tree nodes; other elements, text and
			// comments are skipped.
			foreach (XmlNode node in data.ChildNodes)
			{
				if (node is XmlElement && node.LocalName == "Query")
				{
					QueryNode queryNode = new QueryNode(m_controllingView);
					// The child node is bound to the existing element in the document, so edits in
					// its properties change this manager's data.
					queryNode.SetData((XmlElement) node);
					Nodes.Add(queryNode);
				}
			}

		}

		public override bool CanPaste(XmlElement node)
		{
			// Only Query elements may be pasted onto a manager. CanPaste is the only gate, because
			// Paste adds the element without checking it again.
			if (node.LocalName == "Query")
			{
				return true;
			}
			return false;
		}

		public override void Paste(XmlElement node)
		{
			AddNewQueryNode(node);
		}

		public override bool CanDelete()
		{
			return true;
		}

		public static XmlElement CreateDefaultData(XmlDocument ownerDoc)
		{
			XmlElement node = ownerDoc.CreateElement("ManagerDef");
            // A new manager starts with Type "Untitled", so the required-Type rule holds from the
            // start.
            node.SetAttribute("Type", "Untitled");
			return node;
		}

		public void AddQuery()
		{            
            // The new element is created in the document that owns this manager's data, with the
            // placeholder text "newQuery", and is then passed with a fresh QueryNode to AddNode on
            // the base class.
            XmlElement newElement = this.Data.OwnerDocument.CreateElement("Query");
            newElement.InnerText = "newQuery";
            AddNewQueryNode(newElement);          
		}

        private void AddNewQueryNode(XmlElement newElement)
        {
            QueryNode queryNode = new QueryNode(m_controllingView);
            AddNode(queryNode, newElement);
        }
	}
}
