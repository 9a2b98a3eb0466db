using System;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using System.Management.Instrumentation;

using AlvaTra.Studio.Framework.Items;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// BOIViewerNode for an Element element
	/// </summary>
	public class ElementNode : BOIViewerNode
	{
		/// <summary>
		/// Grid properties shared by every element. DLLParameterProperties adds Scope and
		/// QueryReturnProperties adds Occurs; SetProperties picks one.
		/// </summary>
		private class Properties
		{
			protected XmlElement m_data;
			protected ElementNode m_theNode;

			[Browsable(true)]
			[ManagedName("Name")]
			[Description("Name of the element. Note that the name must map to the Id property of an Element definition!")]
			public string Name
			{
				get {return Utilities.PrintNicely(m_data.InnerText);}
				set
				{
					m_data.InnerText = value;
					m_theNode.UpdateText();
				}
			}
			
			[Description("Description for this element")]
			[Browsable(true)]
			[ManagedName("Description")]
			public string Description
			{
				get {return m_data.GetAttribute("Description");}
				set
				{
					// An empty value removes the attribute. GetAttribute returns an empty string
					// for a missing attribute, so empty and absent read back the same.
					if (value.Equals(""))
					{
						m_data.RemoveAttribute("Description");
						return;
					}
					m_data.SetAttribute("Description", value);
				}
			}

			[Description("Is the element definition associated")]
			[Browsable(true)]
			[ManagedName("Reference")]
			public TypeReference Reference
			{
				get
				{
					if (m_data.HasAttribute("Reference"))
					{
						// The stored text must exactly match, case included, the name of a static
						// field on TypeReference. The setter writes value.ToString(), which keeps
						// the round trip matching.
						FieldInfo f = typeof(TypeReference).GetField(m_data.GetAttribute("Reference"));
						return (TypeReference) f.GetValue(null);
					}
					else
					{
						// A missing attribute reads as False, but the setter always writes one,
						// even for False.
						return TypeReference.False;
					}
				}
				set {m_data.SetAttribute("Reference", value.ToString());}
			}
			
			[Browsable(true)]
			[ManagedName("JavaPackage")]
			[Description("The Java package name of this element (only used for Java projects)")]
			public string JavaPackage
			{
				get {return m_data.GetAttribute("JavaPackage");}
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

			[ManagedName("Namespace")]
			[Browsable(true)]
			[Description("The namespace of this element (only used for .NET projects)")]
			public string Namespace
			{
				get {return m_data.GetAttribute("Namespace");}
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

			[ManagedName("UMLPackage")]
			[Browsable(false)]
			[Description("The name of the UML package in the repository")]
			public string UMLPackage
			{
				get {return m_data.GetAttribute("UMLPackage");}
				// Hidden from the grid and kept even when empty, unlike the other text attributes.
				set {m_data.SetAttribute("UMLPackage", value);}
			}
			
			public Properties(ElementNode boiNode, XmlElement data)
			{
				m_data = data;
				m_theNode = boiNode;
			}
		}

		private class DLLParameterProperties : Properties
		{
			[ManagedName("Scope")]
			[Description("The scope of the parameter")]
			[Browsable(true)]
			public ElementTypeScope Scope
			{
				get
				{
					if (m_data.HasAttribute("Scope"))
					{
						// Same name lookup as Reference: the text must exactly match an
						// ElementTypeScope member.
						FieldInfo f = typeof(ElementTypeScope).GetField(m_data.GetAttribute("Scope"));
						return (ElementTypeScope) f.GetValue(null);
					}
					else
					{
						return ElementTypeScope.None;
					}
				}
				set 
				{
					// None is the default and is stored as no attribute, matching the getter's
					// fallback.
					if (value == ElementTypeScope.None)
					{
						m_data.RemoveAttribute("Scope");
						return;
					}
					m_data.SetAttribute("Scope", value.ToString());
				}
			}

			public DLLParameterProperties(ElementNode boiNode, XmlElement data) : base(boiNode, data){ }
		}

		private class QueryReturnProperties : Properties
		{
			[Description("Specifies the number of data records that can be retrieved.")]
			[ManagedName("Occurs")]
			[Browsable(true)]
			public ElementTypeOccurs Occurs
			{
				get
				{
					if (m_data.HasAttribute("Occurs"))
					{
						FieldInfo f = typeof(ElementTypeOccurs).GetField(m_data.GetAttribute("Occurs"));
						return (ElementTypeOccurs) f.GetValue(null);
					}
					else
					{
						return ElementTypeOccurs.ExactlyOne;
					}
				}
				set
				{
					// ExactlyOne is the default and is stored as no attribute, matching the
					// getter's fallback.
					if (value == ElementTypeOccurs.ExactlyOne)
					{
						m_data.RemoveAttribute("Occurs");
						return;
					}
					m_data.SetAttribute("Occurs", value.ToString());
				}
			}

			public QueryReturnProperties(ElementNode boiNode, XmlElement data) : base(boiNode, data) {}
		}

		Properties m_properties;
		/// <summary>
		/// These flags and the language are fixed at construction and choose the grid type, help
		/// page and delete rule.
		/// </summary>
		bool m_isReturnElement;
		bool m_isParameterElement;
		QueryDefTypeLanguage m_language;

		/// <summary>
		/// Creates a new ElementNode
		/// </summary>
		/// <param name="controllingView"></param>
		/// <param name="language"></param>
		/// <param name="isParameterElement"></param>
		/// <param name="isReturnElement"></param>
		public ElementNode(BOIDefinitionViewer controllingView, QueryDefTypeLanguage language, bool isParameterElement, bool isReturnElement) : base("Element", controllingView)
		{
			m_language = language;
			m_isParameterElement = isParameterElement;
			m_isReturnElement = isReturnElement;
			Item = ItemManager.GetInstance().Get("Element");
			Text = Item.Description;
			SelectedImageIndex = ImageIndex = Item.GetImageIndex("default");
		}

		/// <summary>
		/// Get the help topic for this node.
		/// </summary>
		public override string HelpTopic
		{
			get 
			{
				// QueryByDLL passes both checks. An element flagged as both parameter and return
				// gets the Parameter page, because this check comes first.
				if ((m_language == QueryDefTypeLanguage.GalderaDLL) || (m_language == QueryDefTypeLanguage.QueryByDLL)) 
				{ if (m_isParameterElement) { return "htm\\BOIStudio\\QCDDCDEditor\\Parameter.html"; } }
				if ((m_language == QueryDefTypeLanguage.GalderaSQL) || (m_language == QueryDefTypeLanguage.QueryByDLL)) 
				{ if (m_isReturnElement) { return "htm\\BOIStudio\\QCDDCDEditor\\Return.html"; } }
				return "htm\\BOIStudio\\QCDDCDEditor\\Element.html";
			}
		}

		/// <summary>
		/// Return the value of the Properties property
		/// </summary>
		/// <returns></returns>
		public override object GetProperties()
		{
			return m_properties;
		}

		/// <summary>
		/// Set the properties and use it....
		/// </summary>
		/// <param name="data"></param>
		protected override void SetProperties(XmlElement data)
		{
			// Same precedence as HelpTopic: a parameter of a DLL language wins over a return
			// element for QueryByDLL.
			if (((m_language == QueryDefTypeLanguage.GalderaDLL) || (m_language == QueryDefTypeLanguage.QueryByDLL)) && m_isParameterElement) 
			{ m_properties = new DLLParameterProperties(this, data); }
			else if (((m_language == QueryDefTypeLanguage.GalderaSQL) || (m_language == QueryDefTypeLanguage.QueryByDLL)) && m_isReturnElement) 
			{ m_properties = new QueryReturnProperties(this, data); }
			else
			{ m_properties = new Properties(this, data); }
			UpdateText();
		}

		/// <summary>
		/// Can another node be pasted on this one.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool CanPaste(XmlElement node)
		{
			return false;
		}

		/// <summary>
		/// Paste another node onto (inside) this node.
		/// </summary>
		/// <param name="node">node to be pasted onto (inside) of this node</param>
		public override void Paste(XmlElement node)
		{
			throw new Exception("This method (ElementNode.Paste()) cannot be called");
		}

		/// <summary>
		/// Can this node be deleted.
		/// </summary>
		/// <returns></returns>
		public override bool CanDelete()
		{
			// Return elements, and every element of an GalderaSQL definition, cannot be removed.
			return !m_isReturnElement && (m_language != QueryDefTypeLanguage.GalderaSQL);
		}

		private void UpdateText()
		{
			Text = m_properties.Name;
		}

		/// <summary>
		/// Create the visual children
		/// </summary>
		/// <param name="data"></param>
		protected override void CreateChildren(XmlElement data)
		{
			// no children for an element node
		}

		/// <summary>
		/// Create the default XmlElement
		/// </summary>
		/// <param name="ownerDoc"></param>
		/// <param name="name"></param>
		/// <param name="language"></param>
		/// <param name="returnTag">Indicates if tag had to be created in ReturnValues or Parameters</param>
		/// <returns></returns>
		public static XmlElement CreateDefaultData(XmlDocument ownerDoc, string name, QueryDefTypeLanguage language, bool returnTag)
		{
			XmlElement elem = ownerDoc.CreateElement("Element");
 			// Only DLL-language parameters get an explicit Scope. For example,
 			// CreateDefaultData(doc, "Id", GalderaDLL, false) gives <Element
 			// Scope="In">Id</Element>, while a return tag gives <Element>Id</Element>.
 			if ((language == QueryDefTypeLanguage.GalderaDLL) || (language == QueryDefTypeLanguage.QueryByDLL))
			{ if (!returnTag) { elem.SetAttribute("Scope", ElementTypeScope.In.ToString()); } }
			elem.InnerText = name;
			return elem;
		}	
	}
}
