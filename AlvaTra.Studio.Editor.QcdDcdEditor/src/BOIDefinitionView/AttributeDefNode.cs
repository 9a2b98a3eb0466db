/*
 * Shows one AttributeDef XML element as a tree node in the definition viewer and edits it through
 * a nested Properties object that is handed to the property grid. The base class supplies the
 * element to SetProperties, which wraps it and labels the node from its Name. Every getter and
 * setter then reads or writes attributes of that same element directly, so edits reach the
 * document at once. The node has no children, accepts no paste and can be deleted, and
 * CreateDefaultData builds the element a new node starts from.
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

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
    public class AttributeDefNode : BOIViewerNode
	{

		#region Query properties

		/// <summary>
		/// Adapter whose public properties the property grid shows. Each property maps to one
		/// attribute of m_data, and m_treeNode is kept so that a new Name also renames the visible
		/// node.
		/// </summary>
		private class Properties 
		{
			private XmlElement m_data;
			private BOIViewerNode m_treeNode;

			[Browsable(true)]
			[ManagedName("Name")]
			[Description("Name of the attribute definition")]
			public string Name
			{
				get
				{
					return m_data.GetAttribute("Name");
				}
				set
				{
					// An empty Name is rejected with an exception, so the attribute keeps its
					// previous value and the node text stays unchanged.
					if (value.Equals(""))
					{
						throw new System.Exception("Name is a required attribute, it must be specified");
					}
					m_data.SetAttribute("Name", value);
					m_treeNode.Text = value;
				}
			}

			[ManagedName("Id"), Description("The logical name of the attribute definition"), Browsable(true)]
			public string Id
			{
				get
				{
					return m_data.GetAttribute("Id");
				}
				set
				{
					// An empty Id falls back to the current Name: with Name "Price", setting Id to
					// "" stores Id="Price". The value is copied once, so a later rename does not
					// change it.
					if (value.Equals(""))
					{
						m_data.SetAttribute("Id", m_data.GetAttribute("Name"));
					}
					else
					{
						m_data.SetAttribute("Id", value);
					}
				}
			}

			[Browsable(true), Description("The description of the attribute definition")]
			[ManagedName("Description")]
			public string Description
			{
				get
				{
					return m_data.GetAttribute("Description");
				}
				set
				{
					// Clearing the description removes the attribute rather than storing an empty
					// value.
					if (value.Equals(""))
					{
						m_data.RemoveAttribute("Description");
						return; 
					}
					m_data.SetAttribute("Description", value);
				}
			}

            [ManagedName("Datatype"), Browsable(true), Description("The data type of the attribute definition")]
			public DatatypeType Datatype
			{
				get
				{
                    if (m_data.HasAttribute("Datatype"))
                    {
                        return Utilities.StringToDatatypeType(m_data.GetAttribute("Datatype"));
                    }
                    // A missing Datatype reads as i4, the same type CreateDefaultData writes for a
                    // new definition.
                    return DatatypeType.i4;
				}
				set
				{                    
                    m_data.SetAttribute("Datatype", Utilities.DatatypeTypeToString(value));
				}
			}            

			[ManagedName("ReadOnly")]
			[Browsable(true), Description("Object is Readonly")]
			public ElementDefTypeReadOnly ReadOnly
			{
				get
				{
					// The stored text must name a field of ElementDefTypeReadOnly exactly, and
					// that field's static value is the result. Text naming no field leaves info
					// null, and the read throws.
					if (m_data.HasAttribute("ReadOnly"))
					{
						FieldInfo info = typeof(ElementDefTypeReadOnly).GetField(m_data.GetAttribute("ReadOnly"));
						return (ElementDefTypeReadOnly)info.GetValue(null);

					}
					return ElementDefTypeReadOnly.False;
				}
				set
				{
					// False is the default, so it is stored by removing the attribute. Any other
					// value is written as its member name, which the getter maps back through
					// GetField.
					if (value == ElementDefTypeReadOnly.False)
					{
						m_data.RemoveAttribute("ReadOnly");
					}
					else
					{
						m_data.SetAttribute("ReadOnly", value.ToString());
					}
				}
			}

			public Properties(BOIViewerNode boiNode, XmlElement data)
			{
				m_data = data;
				m_treeNode = boiNode;
			}
		}
		#endregion

	
		private Properties m_properties;

        public AttributeDefNode(BOIDefinitionViewer controllingView)
            : base("Attribute definition", controllingView)
        {
			Item = ItemManager.GetInstance().Get("AttributeDef");
            this.Text = Item.Description;
            this.SelectedImageIndex = this.ImageIndex = Item.GetImageIndex("default");
        }

        public override string HelpTopic
        {
            get
            {
                return @"htm\BOIStudio\QCDDCDEditor\AttributeDef.html";
            }            
        }

        public override object GetProperties()
        {
			return m_properties;
        }

        protected override void SetProperties(XmlElement data)
        {
			m_properties = new Properties(this, data);
            
            // GetAttribute yields an empty string, not null, for a missing attribute, so this
            // branch always runs and an absent Name gives the node an empty label.
            if (m_properties.Name != null)
            {
                this.Text = m_properties.Name;
            }                            
        }

        protected override void CreateChildren(XmlElement data)
        {
            
        }

        public override bool CanPaste(XmlElement node)
		{
			return false;
		}

		public override void Paste(XmlElement node)
		{
            throw new System.Exception("This method (AttributeDefNode.Paste()) cannot be called");
		}
        
		/// <summary>
		/// New definitions start with Name "untitled" and Datatype i4, so they satisfy the Name
		/// rule and read back the same type as the getter's default.
		/// </summary>
		public static XmlElement CreateDefaultData(XmlDocument ownerDoc)
		{
			XmlElement node = ownerDoc.CreateElement("AttributeDef");
            node.SetAttribute("Name", "untitled");
			node.SetAttribute("Datatype", Utilities.DatatypeTypeToString(DatatypeType.i4));
            
            return node;
		}

		public override bool CanDelete()
		{
			return true;
		}

	}
}
