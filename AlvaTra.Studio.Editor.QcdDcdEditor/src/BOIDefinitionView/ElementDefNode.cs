using System;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Management.Instrumentation;
using System.Reflection;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Properties;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
    /// <summary>
    /// This class is used to represent a BOI (Business Object) element type
    /// definition node in the QCD tree view.
    /// </summary>
	public class ElementDefNode : BOIViewerNode
	{
        /// <summary>
        /// Abstract base class defining properties of the type definition.
        /// </summary>
        private abstract class GenericProperties
        {
            /// <summary>
            /// Reference to the XML data of the type definition.
            /// </summary>
            protected XmlElement m_data;
            /// <summary>
            /// Reference to the tree node this instance of this type is handling.
            /// </summary>
            protected ElementDefNode m_treeNode;

            /// <summary>
            /// The description for this element definition
            /// </summary>
            [ManagedName("Description"),
            Description("Description for the element definition"),
            Browsable(true)]
			public string Description
			{
				// GetAttribute returns an empty string, not null, when the attribute is absent, so
				// an unset description shows as blank.
				get { return m_data.GetAttribute("Description"); }
				set
				{
					// An empty value removes the attribute rather than writing Description="", so
					// clearing the field leaves no empty attribute in the file.
					if (value.Equals("") )
					{
						m_data.RemoveAttribute( "Description" );
					}
					else
					{
						m_data.SetAttribute( "Description", value );
					}
				}
			}

            /// <summary>
            /// The XML tag name of an element.
            /// </summary>
            [ManagedName("Type"),
            Description("Specify the tag name of an element"),
            Browsable(true)]
			public string Type
			{
				get { return m_data.GetAttribute("Type"); }
				set
				{
					if( value.Equals("") )
					{
						// Type may never be blank; throwing here rejects the edit and leaves the
						// stored Type unchanged.
						throw new Exception("Type is a required attribute, it must be specified");
					}

					m_data.SetAttribute( "Type", value );
					// The node caption is built from Id and Type, so it is rebuilt after each
					// change.
					m_treeNode.UpdateText();
				}
			}

            [ManagedName("Id"),
            Description("The logical name of an element"),
            Browsable(true)]
			public string Id
			{
				get { return m_data.GetAttribute("Id"); }
				set
				{
					if( value.Equals("") )
					{
						// A blank Id falls back to the current Type, so the attribute is always
						// written and never removed; for example, clearing Id on Type "Order"
						// stores Id="Order".
						m_data.SetAttribute( "Id", m_data.GetAttribute("Type") );
					}
					else
					{
						m_data.SetAttribute( "Id", value );
					}

					m_treeNode.UpdateText();
				}
			}

            /// <summary>
            /// XML Tag type of an element.
            /// </summary>
            [ManagedName("Model"),
            Description("Element contains simple data or other data"),
            Browsable(true)]
			public ElementDefTypeModel Model
			{
				get
				{
                    if ( m_data.HasAttribute("Model") )
                    {
                        // The attribute text is looked up as a field name of the enum, so it must
                        // match a member name exactly, case included; an unknown name gives a null
                        // field and GetValue then throws.
                        FieldInfo field = typeof(ElementDefTypeModel).GetField( m_data.GetAttribute("Model") );
                        return (ElementDefTypeModel) field.GetValue( null );
                    }

                    // With no Model attribute the element counts as None, which neither property
                    // class nor the constructor switch handles.
                    return ElementDefTypeModel.None;
				}
			}

            [ManagedName("RelatedTable"),
            Description("The name of the database table"),
            Browsable(true)]
            public string RelatedTable
            {
                get { return m_data.GetAttribute("RelatedTable"); }
                set
                {
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("RelatedTable");
                    }
                    else
                    {
                        m_data.SetAttribute("RelatedTable", value);
                    }
                }
            }

            [ManagedName("RelatedColumn"),
            Description("The name of the column of the database table"),
            Browsable(true)]
            public string RelatedColumn
            {
                get { return m_data.GetAttribute("RelatedColumn"); }
                set
                {
                    if (value.Equals(""))
                    {
                        m_data.RemoveAttribute("RelatedColumn");
                    }
                    else
                    {
                        m_data.SetAttribute("RelatedColumn", value);
                    }
                }
            }

            [ManagedName("ReadOnly"),
            Description("Object is Readonly in database"),
            Browsable(true)]
            public ElementDefTypeReadOnly ReadOnly
			{
				get
				{
                    if ( m_data.HasAttribute("ReadOnly") )
                    {
                        // As with Model, the stored text must be an exact enum member name.
                        FieldInfo field = typeof(ElementDefTypeReadOnly).GetField( m_data.GetAttribute("ReadOnly") );
                        return (ElementDefTypeReadOnly) field.GetValue( null );
                    }
                    return ElementDefTypeReadOnly.False;
				}

				set
				{
                    // False is the default, so it is stored by leaving the attribute out, and the
                    // getter reads a missing attribute back as False.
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

            /// <summary>
            /// Initializing constructor of the type.
            /// </summary>
            /// <param name="boiNode"></param>
            /// <param name="data"></param>
            public GenericProperties(ElementDefNode boiNode, XmlElement data)
            {
                m_data = data;
                m_treeNode = boiNode;
            }
		}

        /// <summary>
        /// Spefication of the SimpleDataDef.
        /// </summary>
        private class ModelDataProperties : GenericProperties
        {
            /// <summary>
            /// XML Datatype type of an element.
            /// </summary>
            [ManagedName("Datatype"),
            Description("The data type of the attribute"),
            Browsable(true)]
			public DatatypeType Datatype
			{
				get
				{
					if( m_data.HasAttribute("Datatype") )
					{
						// Only a missing attribute yields i4; a present value is always passed to
						// the converter, even when it is empty.
						return Utilities.StringToDatatypeType( m_data.GetAttribute("Datatype") );
					}
					else
					{
						// i4 matches the default that CreateDefaultData writes for a new simple
						// element.
						return DatatypeType.i4;
					}
				}

				set
				{
					m_data.SetAttribute( "Datatype", Utilities.DatatypeTypeToString( value ) );
					// We changed the datatype to or from a string type, the attributes will have changed as well
					PropertiesManager.RefreshProperties();
				}
			}

            /// <summary>
            /// Specification of the string data type.
            /// </summary>
            [ManagedName("Length"),
            Description("The maximum length of a string (leave empty to specify no maximum limit)."),
            Browsable(true)]
			public string Length
			{
				get
				{
					// Length only applies to the string type; for any other data type the getter
					// returns empty, even if a Length attribute is still in the XML.
					if (Datatype == DatatypeType.@string)
					{
						string length = m_data.GetAttribute("Length");
						// GetAttribute never returns null, so a missing Length already comes back
						// as an empty string here.
						if (length != null)
						{
							return length;
						}
					}

					// Datatype is not a string type, so no length is specified
					return "";
				}

				set
				{
                    // See if we have to remove the length
                    if( value == null || value == "" )
                    {
                        // An empty value clears the limit, which means there is no maximum length.
                        m_data.RemoveAttribute("Length");
                        return;
                    }

                    // First check if the length is a valid integer value
                    try
                    {
                        // Parse accepts surrounding whitespace and a sign, so " 10" passes, but
                        // the original text, spaces included, is what gets stored.
                        int length = Int32.Parse( value );
                        if (length <= 0)
                        {
                            throw new Exception( "should be positive value" );
                        }
                    }
                    catch (Exception)
                    {
                        // Every parse failure, overflow and non-positive value is rethrown as this
                        // single message, so the inner exception text is never shown.
                        throw new Exception("Specify a correct positive integer value, or leave empty to specify no maximum length for this string type.");
                    }

                    // The value is stored as typed, not as the parsed integer, so "010" is kept as
                    // "010".
                    m_data.SetAttribute( "Length", value.ToString() );
				}
			}

            /// <summary>
            /// Initializing constructor of the type.
            /// </summary>
            /// <param name="boiNode"></param>
            /// <param name="data"></param>
            public ModelDataProperties(ElementDefNode boiNode, XmlElement data) : base(boiNode, data) {}
 		}

        /// <summary>
        /// Spefication of the ComplexDataDef.
        /// </summary>
        private class ModelElementsProperties : GenericProperties
        {
            /// <summary>
            /// The Java package
            /// </summary>
            [ManagedName("JavaPackage"),
            Description("The Java package name (only used for Java projects)"),
            Browsable(true)]
            public string JavaPackage
			{
				get { return m_data.GetAttribute("JavaPackage"); }
				set
				{
					if (value.Equals(""))
					{
						m_data.RemoveAttribute("JavaPackage");
					}
					else
					{
						m_data.SetAttribute("JavaPackage", value);
					}
				}
			}

            /// <summary>
            /// The namespace of this element definition
            /// </summary>
            [ManagedName("Namespace"),
            Description("The namespace of this element definition (only used for .NET projects)"),
            Browsable(true)]
            public string Namespace
			{
				get { return m_data.GetAttribute("Namespace"); }
				set
				{
					if (value.Equals(""))
					{
						m_data.RemoveAttribute("Namespace");
					}
					else
					{
						m_data.SetAttribute("Namespace", value);
					}
				}
			}

            /// <summary>
            /// Initializing constructor of the type.
            /// </summary>
            /// <param name="boiNode"></param>
            /// <param name="data"></param>
            public ModelElementsProperties(ElementDefNode boiNode, XmlElement data) : base(boiNode, data) {}
		}

        /// <summary>
        /// Reference to the specific properties carried by this instance.
        /// </summary>
        GenericProperties m_properties = null;

        /// <summary>
        /// Reference to the model type of this instance.
        /// </summary>
        ElementDefTypeModel m_model = ElementDefTypeModel.None;

		public ElementDefNode( BOIDefinitionViewer controllingView, ElementDefTypeModel model )
		: base("Element definition", controllingView)
		{
            // The model fixes which item, icon and help page apply; the properties class, by
            // contrast, is picked later from the XML in SetProperties.
            m_model = model;

            switch( m_model )
            {
                case ElementDefTypeModel.Data:
                    // Models other than Data and Elements assign no item, so Item keeps whatever
                    // the base class set, and Item.Description below then depends on it.
                    Item = ItemManager.GetInstance().Get( "SimpleDataDef" );
                    break;
                case ElementDefTypeModel.Elements:
                    Item = ItemManager.GetInstance().Get( "ComplexDataDef" );
                    break;
            }

			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex( "default" );
		}

        /// <summary>
        /// Returns the file reference to the help documentation relevant
        /// for this instance.
        /// </summary>
		public override string HelpTopic
		{
			get
			{
                // Models other than Data and Elements get the general element-definition help
                // page.
                switch ( m_model )
                {
                    case ElementDefTypeModel.Data:
                        return "htm\\BOIStudio\\QCDDCDEditor\\SimpleElementDef.html";
                    case ElementDefTypeModel.Elements:
                        return "htm\\BOIStudio\\QCDDCDEditor\\ComplexElementDef.html";
                    default:
                        return "htm\\BOIStudio\\QCDDCDEditor\\ElementDef.html";
                }
			}
		}

		public override object GetProperties()
		{
            // Stays null until SetProperties has run, or when the XML Model is neither "Data" nor
            // "Elements".
            return m_properties;
		}

        /// <summary>
        /// Assigns the correct properties types to this BOI Node (and its children).
        /// </summary>
        /// <param name="data"></param>
		protected override void SetProperties( XmlElement data )
		{
			// The raw attribute text is matched case-sensitively; any other value leaves
			// m_properties unchanged, and UpdateText then reads it.
			switch ( data.GetAttribute("Model") )
			{
                case "Data":
                    m_properties = new ModelDataProperties( this, data);
                    break;
                case "Elements":
                    m_properties = new ModelElementsProperties( this, data);
                    break;
			}
            // Called here because the caption depends on Id and Type, which are only known once
            // the properties object wraps the data.
            UpdateText();
		}

        /// <summary>
        /// Updates the node text based on the Id value, and if that one is empty, based on
        /// the Type value.
        /// </summary>
        private void UpdateText()
        {
            // Example: Id "Cust" with Type "Customer" gives "Cust (maps to Customer)"; with no Id
            // the caption is just "Customer".
            if (m_properties.Id != null && m_properties.Id != "")
            {
                Text = m_properties.Id;

				if (m_properties.Type != null && m_properties.Type != "")
                {
                    Text += " (maps to " + m_properties.Type + ")";
                }
            }
            else
            {
                if (m_properties.Type != null && m_properties.Type != "")
                {
                    Text = m_properties.Type;
                }
                else
                {
                    Text = "";
                }
            }
        }

        /// <summary>
        /// Adds the supplied children to the node.
        /// </summary>
        /// <param name="data"></param>
		protected override void CreateChildren( XmlElement data )
		{
            bool hasGroup = false;

			// Non-element children such as comments and text are skipped, and element names not
			// listed below are ignored without error.
			foreach ( XmlNode node in data.ChildNodes )
			{
			    if( node is XmlElement )
			    {
				    switch ( node.LocalName )
				    {
                        // Groups refer to (sub-) elements. Hence, the augmenting
                        // element definition should be of type - Model="Elements".
					    case "Group":
                            // If simple datatype element contains (sub-) complex data, throw exception
                            if( m_model == ElementDefTypeModel.Data)
                            {
                                throw new Exception("Simple element definition '" + m_properties.Type + "' contains complex type definitions.\r\n" +
                                    "Please check the attributes in the QCD file");
                            }
                            // Records that at least one Group was seen, for the check after the
                            // loop that a complex definition has one.
                            hasGroup = true;
                            GroupNode groupNode = new GroupNode( m_controllingView );
						    groupNode.SetData( (XmlElement) node );
						    Nodes.Add( groupNode );
						    break;
                        // Attributes are not allowed in a simple element definition.
                        case "Attribute":
                            if( m_model == ElementDefTypeModel.Data )
                            {
                                // Simple type contains attributes: Throw exception
                                throw new Exception("Simple element definition '" + m_properties.Type + "' contains complex type definitions.\r\n" +
                                    "Please check the attributes in the QCD file");
                            }
                            AttributeNode attrNode = new AttributeNode( m_controllingView );
						    attrNode.SetData( (XmlElement) node );
						    Nodes.Add( attrNode );
						    break;                            
                        // AttributeDef children are accepted under both models.
                        case "AttributeDef":
                            AttributeDefNode attrDefNode = new AttributeDefNode(m_controllingView);
						    attrDefNode.SetData((XmlElement) node);
						    Nodes.Add( attrDefNode );
						    break;
					}
				}
			}

            // A complex element definition must contain complex type definitions
            if( m_model == ElementDefTypeModel.Elements && !hasGroup )
            {
                throw new Exception("Complex element definition '" + m_properties.Type + "' does not contain complex type definitions.\r\n" +
                    "Please check the content of the QCD file");
            }
		}

        /// <summary>
        /// Creates a default initialized xml element of kind 'ElementDef'.
        /// </summary>
        /// <param name="ownerDoc"></param>
        /// <param name="model"></param>
        /// <returns></returns>
		public static XmlElement CreateDefaultData( XmlDocument ownerDoc, ElementDefTypeModel model )
		{
			XmlElement data = ownerDoc.CreateElement( "ElementDef" );
			// "untitled" satisfies the rule that Type is never empty, and with no Id set it also
			// becomes the caption.
			data.SetAttribute( "Type", "untitled" );
			// Written as the enum member name, which is what the Model getter looks up by
			// reflection and what SetProperties matches.
			data.SetAttribute( "Model", model.ToString() );

            // Simple data gets a default datatype
            if( model == ElementDefTypeModel.Data )
            {
                data.SetAttribute( "Datatype", Utilities.DatatypeTypeToString( DatatypeType.i4 ) );
            }
            // Complex data gets a group as direct child.
            else if (model == ElementDefTypeModel.Elements)
            {
                // Adds an empty Group because CreateChildren rejects an Elements definition that
                // has no Group.
                System.Xml.XmlElement element = ownerDoc.CreateElement( "Group" );
			    data.AppendChild( element );
			}
			return data;
		}

        /// <summary>
        /// Checks if this node can be deleted from the containing file.
        /// </summary>
        /// <returns></returns>
		public override bool CanDelete()
		{
			return true;
		}

        /// <summary>
        /// Determines if this node can be pasted.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
		public override bool CanPaste( XmlElement node )
		{
			// Only Attribute elements can be pasted here; Group and AttributeDef elements from the
			// buffer are refused.
			return node.LocalName == "Attribute";
		}

        /// <summary>
        /// Pastes the node in the buffer to this instance.
        /// </summary>
        /// <param name="node"></param>
		public override void Paste( XmlElement node )
		{
			// The pasted element goes through the same path as a newly created attribute.
			AddNewAttribute( node );
		}

        /// <summary>
        /// Adds an attribute at the correct place in the tree.
        /// </summary>
		public void AddAttribute()
		{
			XmlElement newNode = AttributeNode.CreateDefaultData( Data.OwnerDocument );
			AddNewAttribute( newNode );
		}

        /// <summary>
        /// Adds a attribute node and the corresponding XML data to the tree
        /// </summary>
        /// <param name="newNode"></param>
		private void AddNewAttribute( XmlElement newNode)
		{
			AttributeNode node = new AttributeNode( m_controllingView );
			AddNode( node, newNode );
		}
	}
}
