/*
 * Represents a QueryDef XML element as a tree node whose behaviour depends on the query language
 * fixed in the constructor: GalderaSQL, GalderaDLL or QueryByDLL. The language picks the item used
 * for the icon and label, the help page, the property adapter built in SetProperties and the
 * children built in CreateChildren. Every language gets a Parameters child and a Return child. SQL
 * definitions also show their QueryText and Layout elements and may take one Layout, by paste or
 * by AddLayout. The DLL adapters hold direct references to the DLL and Method elements, and their
 * setters feed back into UpdateText so the label shows the DLL and method. DoCreateDefaultData
 * builds the XML shape each language expects, and the adapters and CreateChildren then read that
 * shape.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.ComponentModel;
using System.Collections;
using ICSharpCode.SharpDevelop.Internal.ObjectModel;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Internal.Undo;
using System.Management.Instrumentation; 

using AlvaTra.Studio.Framework.FileWorkflow;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView.Undo;


namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	public class QueryDefNode : BOIViewerNode
	{	
		#region Generic query attributes

		/// <summary>
		/// Base adapter for the properties common to all languages. m_treeNode lets a Type change
		/// refresh the label.
		/// </summary>
		private abstract class GenericProperties
		{
			protected XmlElement m_data;
            protected QueryDefNode m_treeNode;

            [ManagedName("Description")]            
			[Browsable(true), Description("Description for the query definition")]
			public string Description
			{
				get
				{
					return m_data.GetAttribute("Description");
				}
				set
				{
					// An empty description removes the attribute.
					if (value.Equals(""))
					{
						m_data.RemoveAttribute("Description");
						return; 
					}
					m_data.SetAttribute("Description", value);
				}
			}
     
			[ManagedName("Type")]          
			[Browsable(true), Description("Name for the query definition")]
			public string Type
			{
				get
				{
					return m_data.GetAttribute("Type");
				}
				set
				{
					// Type is required, so an empty value throws before anything is written.
					if (value.Equals(""))
					{
						throw new System.Exception("Type is a required attribute, it must be specified");
					}
					m_data.SetAttribute("Type", value);
					m_treeNode.UpdateText();
				}
			}

            /// <summary>
            /// Language has no setter, because the node's language is fixed when the node is
            /// constructed.
            /// </summary>
            [ManagedName("Language"), Browsable(true), Description("Way in wich information will be retrieved from the server")]
            public QueryDefTypeLanguage Language
            {
                get
                {
                    // GetAttribute returns an empty string, never null, for a missing attribute.
                    // This test therefore always passes, and a missing Language also goes through
                    // the lookup below.
                    if (m_data.GetAttribute("Language") != null)
                    {
                        try
                        {
							// The stored text must match a field name of QueryDefTypeLanguage
							// exactly. Any other text leaves info null, and the resulting
							// exception is shown to the user before falling back to GalderaSQL.
							FieldInfo info = typeof(QueryDefTypeLanguage).GetField(m_data.GetAttribute("Language"));
							return (QueryDefTypeLanguage)info.GetValue(null);
						}
                        catch (Exception e)
                        {
                            ErrorDialog.Show(e.Message, null, MessageBoxIcon.Exclamation);
                        }
                    }
                    return QueryDefTypeLanguage.GalderaSQL;
                }
            }
            
            public GenericProperties(QueryDefNode boiNode, XmlElement data)
            {
                m_data = data;
                m_treeNode = boiNode;
            }
		}
        #endregion
        #region Specific GalderaSQL properties
        /// <summary>
        /// SQL definitions need nothing beyond the common properties; the query text and the layout
        /// are separate child nodes.
        /// </summary>
        private class GalderaSQLProperties : GenericProperties
        {
            public GalderaSQLProperties(QueryDefNode boiNode, XmlElement data) : base(boiNode, data)
            {
            }
        }
		#endregion

        #region Specific DLL properties
        /// <summary>
        /// Adapter for DLL-based definitions. Besides attributes of the QueryDef element, it also
        /// edits the text of the DLL and Method child elements.
        /// </summary>
        private class GalderaDLLProperties : GenericProperties
        {
            private XmlElement m_dllTag;
            private XmlElement m_methodTag;

            /// <summary>
            /// GetElementsByTagName searches all descendants, so the first DLL element and the
            /// first Method element anywhere below the definition are taken. If either is missing,
            /// its field stays null and DLL, Method or Scope then fail. DoCreateDefaultData writes
            /// both elements for the DLL languages.
            /// </summary>
            private void InitTags()
            {
				XmlNodeList nodes = m_data.GetElementsByTagName("DLL");

                m_dllTag = (XmlElement) nodes.Item(0);				

				nodes = m_data.GetElementsByTagName("Method");

                m_methodTag = (XmlElement) nodes.Item(0);
            }
       
			[ManagedName("DLL")]
			[Browsable(true), Description("DLL to be called on the server")]
			public string DLL
            {
				get
				{
					return m_dllTag.InnerText;
				}
				set
				{
					// Utilities.IsValidSpecifier decides what is accepted. A rejected value throws
					// and leaves the element text unchanged.
					if (!Utilities.IsValidSpecifier(value))
					{
						throw new System.Exception("The name of the DLL is required");
					}
					m_dllTag.InnerText = value;
					// The label includes the DLL name, so it is rebuilt after each change.
					m_treeNode.UpdateText();
				}
            }

			[ManagedName("Method")]
			[Browsable(true), Description("Method in the DLL to be called ")]
			public string Method
            {
				get
				{
					return m_methodTag.InnerText;
				}
				set
				{
					if (!Utilities.IsValidSpecifier(value))
					{
						throw new System.Exception("The method name must be specified");
					}
					m_methodTag.InnerText = value;
					m_treeNode.UpdateText();
				}
            }            

            [ManagedName("Scope"), Browsable(true), Description("Scope of the method in the DLL to be called ")]
            public MethodReturnTypeScope Scope
            {
                get
                {
                    // Scope is stored on the Method element. Any text that does not name a
                    // MethodReturnTypeScope field, including a missing attribute, ends in the
                    // swallowed exception and reads as None.
                    if (m_methodTag.GetAttribute("Scope") != null)
                    {
                        try
                        {
							FieldInfo info = typeof(MethodReturnTypeScope).GetField(m_methodTag.GetAttribute("Scope"));
							return (MethodReturnTypeScope)info.GetValue(null);
						}
                        catch (Exception)
                        {
                        }
                    }
                    return MethodReturnTypeScope.None;
                }
                set
                {
                    // None is stored by removing the attribute, which the getter reads back as
                    // None.
                    if (value == MethodReturnTypeScope.None)
                    {
                        m_methodTag.RemoveAttribute("Scope");
                        return;
                    }
                    m_methodTag.SetAttribute("Scope", value.ToString()); 
                }
            }

            public GalderaDLLProperties(QueryDefNode boiNode, XmlElement data): base(boiNode, data)
            {
                InitTags();
            }
        }
        #endregion

        #region Specific QueryByDLL properties
        /// <summary>
        /// QueryByDLL uses exactly the DLL adapter's properties; this separate class only lets
        /// SetProperties pick it for that language.
        /// </summary>
        private class QueryByDLLProperties : GalderaDLLProperties
        {

            public QueryByDLLProperties(QueryDefNode boiNode, XmlElement data)
                : base(boiNode, data)
            {
            }

        }
        #endregion


        // Variables
        private GenericProperties m_properties;

        /// <summary>
        /// Fixed at construction; every language switch in this class is keyed on it.
        /// </summary>
        private QueryDefTypeLanguage m_language;

        private ParametersNode m_parametersNode;
		private ReturnNode m_returnNode;


		public QueryDefNode(BOIDefinitionViewer controllingView, QueryDefTypeLanguage language) : base("Query definition", controllingView)
        {
            m_language = language;
            switch (m_language)
            {
                case QueryDefTypeLanguage.GalderaDLL:
                    Item = ItemManager.GetInstance().Get("GalderaDLLQueryDef");
                    break;
                case QueryDefTypeLanguage.GalderaSQL:
                    Item = ItemManager.GetInstance().Get("GalderaSQLQueryDef");
                    break;
                case QueryDefTypeLanguage.QueryByDLL:
                    Item = ItemManager.GetInstance().Get("QueryByDLLQueryDef");
                    break;

            }
            
			this.Text = Item.Description;
            this.SelectedImageIndex = this.ImageIndex = Item.GetImageIndex("default");
        }

		public override object GetProperties()
		{
			return m_properties;
		}

        /// <summary>
        /// The property class must match the language, because UpdateText casts to
        /// GalderaDLLProperties for both DLL languages.
        /// </summary>
        protected override void SetProperties(XmlElement data)
        {
            switch (m_language)
            {
                case QueryDefTypeLanguage.GalderaDLL:
                    m_properties = new GalderaDLLProperties(this, data);
                    break;
                case QueryDefTypeLanguage.GalderaSQL:
                    m_properties = new GalderaSQLProperties(this, data);
                    break;
                case QueryDefTypeLanguage.QueryByDLL:
                    m_properties = new QueryByDLLProperties(this, data);
                    break;
            }
            UpdateText();
        }
        public override string HelpTopic
        {
            get
            {                
                switch (m_language)
                {
                    case QueryDefTypeLanguage.GalderaDLL:
                        return @"htm\BOIStudio\QCDDCDEditor\DLLQueryDef.html";
                    case QueryDefTypeLanguage.GalderaSQL:
                        return @"htm\BOIStudio\QCDDCDEditor\SQLQueryDef.html";
                    case QueryDefTypeLanguage.QueryByDLL:
                        return @"htm\BOIStudio\QCDDCDEditor\QueryByDLLQueryDef.html";
                    // Any language outside the three known ones falls back to the SQL help page.
                    default:
                        return @"htm\BOIStudio\QCDDCDEditor\SQLQueryDef.html";
                }                
            }            
        }

        protected override void CreateChildren(XmlElement data)
		{
            // Only SQL definitions show QueryText and Layout children. They are added before the
            // Parameters and Return nodes, so they appear first in the tree.
            if (m_language == QueryDefTypeLanguage.GalderaSQL)
            {
                CreateChildrenForGalderaSQL(data);
            }					

			// The Parameters and Return nodes are created for every language, even when the data
			// has no matching element. This keeps m_parametersNode set for UpdateParameters.
			m_parametersNode = new ParametersNode(m_controllingView, m_language);
			Nodes.Add(m_parametersNode);

			m_returnNode = new ReturnNode(m_controllingView, m_language);
			Nodes.Add(m_returnNode);

			// load
			//
			foreach (XmlNode node in data .ChildNodes)
			{
				if (node is XmlElement)
				{
					// Each Parameters or Return element found is bound to the node created above;
					// elements with other names are handled elsewhere or ignored.
					switch (node.LocalName)
					{
						case "Parameters":
							m_parametersNode.SetData((XmlElement) node);
							break;
						case "Return":
							m_returnNode.SetData((XmlElement) node);
							break;
					}
				}
			}			
		}

		public override bool CanDelete()
		{
            return true;
		}

        private void CreateChildrenForGalderaSQL(XmlElement data)
        {
			foreach (XmlNode node in data.ChildNodes)
			{
                if (node is XmlElement)
                {
                    QueryTextNode queryNode;

                    switch (node.LocalName)
                    {
                        case "QueryText":
                            queryNode = new QueryTextNode(m_controllingView);
                            queryNode.SetData((XmlElement) node);
                            Nodes.Add(queryNode);
                            break;
                        case "Layout":
                            // The true flag marks the layout as part of a query definition, so it
                            // gets no Query property.
                            LayoutNode layout = new LayoutNode(m_controllingView, true);
                            layout.SetData((XmlElement) node);
                            Nodes.Add(layout);
                            break;
                    }
                }
			}
        }

		public override bool CanPaste(XmlElement node)
		{
			// A Layout can be pasted only while the definition has none.
			if (node.LocalName == "Layout" && CanAddLayout())
			{
				return true;
			}
			return false;
		}

		public override void Paste(XmlElement node)
		{
			AddNewLayoutNode(node);
		}

        private void UpdateText()
        {
            // The Type getter never returns null, so this branch always runs, and a missing Type
            // yields a label built from an empty string.
            if (m_properties.Type != null)
            {
                this.Text = m_properties.Type;
				// For both DLL languages the DLL and method are appended to the label. For
				// example, Type "Load", DLL "orders.dll" and method "Fetch" give "Load (DLL:
				// orders.dll, method: Fetch)".
				if (m_language == QueryDefTypeLanguage.GalderaDLL || m_language == QueryDefTypeLanguage.QueryByDLL)
				{
                    GalderaDLLProperties dllProp = (GalderaDLLProperties)m_properties;
                    this.Text += " (DLL: " + dllProp.DLL + ", method: " + dllProp.Method + ")";
				}
			}
            else
            {
                this.Text = "";
            }
        }

		/// <summary>
		/// Delegates to the Parameters child, which exists only after CreateChildren has run.
		/// </summary>
		public void UpdateParameters(ICollection parameters)
		{
			m_parametersNode.UpdateParameters(parameters);
		}

		public static XmlElement CreateDefaultData(XmlDocument ownerDoc, string queryName, string dllName,   string methodName)
		{
            // This overload always builds a GalderaDLL definition.
            return DoCreateDefaultData(ownerDoc, queryName, dllName, methodName, QueryDefTypeLanguage.GalderaDLL);
		}

        public static XmlElement CreateDefaultData(XmlDocument ownerDoc, string queryName, string queryText)
        {
            // The query text travels in the dllName slot, and queryName is reused as methodName,
            // so the Return element is named after the query.
            return DoCreateDefaultData(ownerDoc, queryName, queryText, queryName, QueryDefTypeLanguage.GalderaSQL);
        }

        public static XmlElement CreateDefaultData(XmlDocument ownerDoc, string queryName, string dllName,   string methodName, bool isQueryByDll)
		{
            // When isQueryByDll is false this builds an SQL definition, not a GalderaDLL one, and
            // dllName is then used as the query text.
            return DoCreateDefaultData(ownerDoc, queryName, dllName, methodName, isQueryByDll ? QueryDefTypeLanguage.QueryByDLL : QueryDefTypeLanguage.GalderaSQL);
		}
        /// <summary>
        /// Builds the QueryDef element for one language, reusing dllName and methodName: for SQL,
        /// dllName is the query text and methodName is the name of the returned element. For
        /// example, SQL with queryName "Orders" gives QueryDef Type="Orders" Language="GalderaSQL",
        /// with a QueryText child, a Parameters child, and a Return/Element "Orders" carrying
        /// Occurs ZeroOrMore.
        /// </summary>
        private static XmlElement DoCreateDefaultData(XmlDocument ownerDoc, string queryName, string dllName, string methodName, QueryDefTypeLanguage language)
        {
            XmlElement queryNode, dllNode, methodNode, parametersNode;

            queryNode = ownerDoc.CreateElement("QueryDef");            
            queryNode.SetAttribute("Type", queryName);
            // Written as the enum member's name, which the Language getter maps back with
            // GetField.
            queryNode.SetAttribute("Language", language.ToString());

            // Galdera DLL and QueryByDLL
            //
            if (language == QueryDefTypeLanguage.GalderaDLL || language == QueryDefTypeLanguage.QueryByDLL)
            {
                // The DLL and Method elements written here are the ones
                // GalderaDLLProperties.InitTags later finds.
                dllNode = (XmlElement)queryNode.AppendChild(ownerDoc.CreateElement("DLL"));
                dllNode.InnerText = dllName;

                methodNode = (XmlElement)queryNode.AppendChild(ownerDoc.CreateElement("Method"));
                methodNode.InnerText = methodName;
            }
            // Galdera SQL
            //
            else if (language == QueryDefTypeLanguage.GalderaSQL)
            {
                XmlElement queryTextNode = (XmlElement)queryNode.AppendChild(ownerDoc.CreateElement("QueryText"));
                queryTextNode.InnerText = dllName;
            }

            // A Parameters element is added for every language, so the ParametersNode always has
            // an element to bind.
            parametersNode = (XmlElement)queryNode.AppendChild(ownerDoc.CreateElement("Parameters"));

            if (language == QueryDefTypeLanguage.GalderaSQL)
            {
                // For SQL, Utilities.GetParametersFromQuery takes the parameter names from the
                // query text, and ElementNode.CreateDefaultData gives each name a default element.
                ICollection parameters = Utilities.GetParametersFromQuery(dllName);

                foreach (string s in parameters)
                {
                    parametersNode.AppendChild(ElementNode.CreateDefaultData(ownerDoc, s, language, false));
                }

            }

            // Every language gets a Return element holding one Element whose text is methodName.
            XmlElement returnTag = (XmlElement)queryNode.AppendChild(ownerDoc.CreateElement("Return"));
            XmlElement res = (XmlElement)returnTag.AppendChild(ownerDoc.CreateElement("Element"));
            res.InnerText = methodName;
            // SQL and QueryByDLL results are marked as zero-or-more occurrences, while a plain
            // GalderaDLL return carries no Occurs attribute.
            if (language == QueryDefTypeLanguage.GalderaSQL || language == QueryDefTypeLanguage.QueryByDLL)
            {
                res.SetAttribute("Occurs", ElementTypeOccurs.ZeroOrMore.ToString());
            }
			return queryNode;            
        }

        public void AddLayout()
        {
            // AddLayout itself does not consult CanAddLayout; only CanPaste does.
            XmlElement newNode = LayoutNode.CreateDefaultData(this.Data.OwnerDocument, true);            
            AddNewLayoutNode(newNode);
        }

        private void AddNewLayoutNode(XmlElement newNode)
        {
            // The true flag matches default data built with isPartOfQueryDef true, so the node
            // uses the reduced Properties.
            LayoutNode node = new LayoutNode(m_controllingView, true);
            AddNode(node, newNode);
        }

        public bool CanAddLayout()
        {
            bool returnValue = true;
            // Non-element children, such as comments or text, are skipped.
            foreach (XmlNode child in this.Data.ChildNodes)
            {
                if (!(child is XmlElement))
                {
                    continue;
                }
                // Any Layout child makes the result false. The loop still visits the remaining
                // children, but none of them can set it back to true.
                switch (child.LocalName)
                {
                    case "Layout":
                        returnValue = false;
                        break;
                }
            }

            return returnValue;
        }
    }
}
