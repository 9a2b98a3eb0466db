/*
 * Represents a Layout XML element as a leaf tree node; the element text names the layout and the
 * Reference attribute holds a TypeReference value. The constructor flag says whether the layout
 * sits inside a query definition. That flag selects the help page, and in SetProperties it chooses
 * between the plain Properties adapter and CompleteProperties, which adds the Query attribute.
 * Editing Name writes the element text and calls back into UpdateText, so the label follows the
 * data. CreateDefaultData builds a new element whose Reference depends on the same flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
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
    public class LayoutNode : BOIViewerNode
	{
	
        /// <summary>
        /// Property grid adapter over the Layout element. Its fields are protected so that
        /// CompleteProperties reaches the same element and node.
        /// </summary>
        class Properties
        {
            protected XmlElement m_data;
            protected LayoutNode m_theNode;

            [Browsable(true)]
            [ManagedName("Reference")]
            [Description("The layout definition is associated")]
            public TypeReference Reference
            {
                get
                {
                    // Reference is read by looking up the TypeReference field with the stored
                    // name, and an absent attribute reads as False. Text that names no field
                    // leaves info null, and the read throws.
                    if (m_data.HasAttribute("Reference"))
                    {
                        FieldInfo info = typeof(TypeReference).GetField(m_data.GetAttribute("Reference"));
                        return (TypeReference)info.GetValue(null);
                    }
                    return TypeReference.False;
                }
                set
                {
                    m_data.SetAttribute("Reference", value.ToString());
                }
            }

            [Browsable(true), Description("The name of the layout definition that is being referred to.")]
            [ManagedName("Name")]
            public string Name
            {
                get
                {
                    // The name is the element's inner text passed through Utilities.PrintNicely
                    // for display, while the setter stores the raw value.
                    return Utilities.PrintNicely(m_data.InnerText);
                }
                set
                {
                    m_data.InnerText = value;
                    // Refreshes the label, which reads Name back through the getter.
                    m_theNode.UpdateText();
                }
            }

            public Properties(LayoutNode boiNode, XmlElement data)
            {
                m_data = data;
                m_theNode = boiNode;
            }
        }

        /// <summary>
        /// Used only for layouts outside a query definition; it adds the Query attribute to the
        /// base properties.
        /// </summary>
        class CompleteProperties : Properties
        {
            [Browsable(true), Description("Refers to a query definition for this layout.")]
            [ManagedName("Query")]
            public string Query
            {
                get
                {
                    return m_data.GetAttribute("Query");
                }
                set
                {
                    // An empty Query removes the attribute instead of storing an empty string.
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("Query");
                        return;
                    }
                    m_data.SetAttribute("Query", value);
                }
            }

            public CompleteProperties(LayoutNode boiNode, XmlElement data)
                : base(boiNode, data)
            {
            }
        }

        private Properties m_properties;
        private bool m_isInQueryDef;

        public LayoutNode(BOIDefinitionViewer controllingView, bool isPartOfQueryDef):base("Layout", controllingView)
        {
            m_isInQueryDef = isPartOfQueryDef;
				
			Item = ItemManager.GetInstance().Get("Layout");
            this.Text = Item.Description;
            this.SelectedImageIndex = this.ImageIndex = Item.GetImageIndex("default");
        }
        
        public override string HelpTopic
        {
            get
            {
                if (m_isInQueryDef)
                {
                    return @"htm\BOIStudio\QCDDCDEditor\QueryLayout.html";
                }
                return @"htm\BOIStudio\QCDDCDEditor\Layout.html";
            }            
        }

        public override object GetProperties()
        {
			return m_properties;
        }

        protected override void SetProperties(XmlElement data)
        {
            // Layouts inside a query definition get no Query property.
            if (m_isInQueryDef)
            {
	            m_properties = new Properties(this, data);
            }
            else
            {
                m_properties = new CompleteProperties(this, data);
            }
            // m_properties must be assigned before UpdateText runs, because UpdateText reads Name
            // through it.
            UpdateText();
        }



		public override bool CanPaste(XmlElement node)
		{
			return false;
		}

		public override void Paste(XmlElement node)
		{
            throw new System.Exception("This method (LayoutNode.Paste()) cannot be called");
		}

        private void UpdateText()
        {
            // The label is "Layout (" plus the displayed Name plus ")", so each edit of Name shows
            // in the tree.
            this.Text = "Layout (" + m_properties.Name + ")";
        }

        protected override void CreateChildren(XmlElement data)
		{
            // Do not create any children

		}

		public override bool CanDelete()
		{
            return true;
		}

		public static XmlElement CreateDefaultData(XmlDocument ownerDoc, bool isPartOfQueryDef)
		{
			XmlElement elem = ownerDoc.CreateElement("Layout");
            elem.InnerText = "newLayout";
            
            // A layout inside a query definition starts with Reference False, and any other layout
            // with Reference True. Both are written as the member name, which the Reference getter
            // maps back with GetField.
            if (isPartOfQueryDef)
                elem.SetAttribute("Reference", TypeReference.False.ToString());
            else
                elem.SetAttribute("Reference", TypeReference.True.ToString());

			return elem;
		}
	}
}
