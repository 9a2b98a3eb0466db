/*
 * Imports business object metadata, supplied as WSDL either by a backend manager or from a local
 * file, and turns it into a QCD definition document of ManagerDef, QueryDef, ElementDef and
 * AttributeDef nodes. Both import paths take the same steps in order: they reset the package-name
 * builders and the generated-name table, then call GenerateQCDFile, and they record either the
 * result or the exception under a name. GenerateQCDFile goes through CreateManager, which builds
 * one QueryDef per portType operation. It relies on the nested BusinessObjectInfo parser, which
 * flattens XML Schema types into MemberInfo lists that the Create* methods turn into element and
 * attribute definitions. Every import shares the instance state: the package names, returnedNames
 * and the operation counter.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Text;

using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Importer;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Importer.Bor.ImporterBOI;


namespace AlvaTra.Studio.Importer.Bor
{
	/// <summary>
	/// Builds on the base importer for the success and failure tables, FolderPath, document
	/// creation and saving, identifier conversion, cardinality text and the checks for definitions
	/// already present.
	/// </summary>
	public class BorImporterImpl : CommonImporter
	{
		/// <summary>
		/// The WSDL root must declare this prefix with xmlns:bo for a file import to proceed. It is
		/// also the fallback prefix when a type name carries no prefix of its own.
		/// </summary>
		private static string s_defaultNsPrefix = "bo";
		/// <summary>
		/// As long as this stays "void", the branches in CreateQueryAndElements and
		/// CreateReturnObjectElement that create a method return ElementDef are skipped.
		/// </summary>
		private static string s_bolMethodReturnType = "void";
		private ttintborManager m_manager;
		/// <summary>
		/// Set by SetupAutoGeneratePackageNames at the start of each import and read by
		/// AddPackageInfoToDef on every definition it creates.
		/// </summary>
		private bool m_autoGeneratePackageNames;
		/// <summary>
		/// Emptied and rebuilt on each import, so a definition only ever carries the names derived
		/// from the namespace being imported.
		/// </summary>
		private StringBuilder m_javaPackageName = new StringBuilder();
		private StringBuilder m_dotNetNamespace = new StringBuilder();
		/// <summary>
		/// Counts repeated operation names for getCounterFor. Nothing in this class clears it, so
		/// the suffixes keep counting up across imports on the same instance.
		/// </summary>
		private Hashtable s_counter = new Hashtable();
		/// <summary>
		/// Maps each leaf element name handed out by GenElementName to the qualified type it was
		/// issued for. resetElementNames clears it before every import.
		/// </summary>
		private Hashtable returnedNames = new Hashtable();
		
		/// <summary>
		/// Constructor for the BorImporter.
		/// </summary>
		public BorImporterImpl(BorImporter BorImporter)
			: base(BorImporter)
		{
			// One manager per importer instance. AddToSession, Initialize, Close and both metadata
			// requests all act on this same object.
			m_manager = new ttintborManager();
		}

		public override void AddToSession(OpenWorld.Adapter.Boi.UserSession session)
		{
			session.addManager(m_manager);
		}

		public void Initialize(string busComponent)
		{
			try
			{
				// The bus component is passed through unchanged. A failure is only shown in a
				// dialog and is not rethrown, so the caller carries on regardless.
				m_manager.initialize(busComponent);
			}
			catch (Exception e)
			{
				ErrorDialog.Show("Initialize manager failed", null, MessageBoxIcon.Error, e);
			}
		} 

		public void Close()
		{
			m_manager.close();
		}

		public void getBusinessObjects()
		{
			try
			{
				ttintBorListObjectsReturn returnObject = null;

				XmlDocument inputDoc = new XmlDocument();
				// The list request carries an empty document as its input.
				returnObject = m_manager.ttintBorListObjects(inputDoc);

				// A negative status means failure. The result XML is serialized into the exception
				// text, and the catch below turns it into an error dialog.
				if (returnObject.getTtintBorListObjects() < 0)
				{
					StringWriter exceptionWriter = new StringWriter();
					XmlTextWriter exceptionXmlWriter = new XmlTextWriter(exceptionWriter);
					returnObject.getOResult().WriteTo(exceptionXmlWriter);
					throw new Exception("Failed to retrieve list of objects. Errors from BOR: " + exceptionWriter.GetStringBuilder());
				}

				XmlDocument businessObjects = returnObject.getOResponse();
				// The absolute path finds Object elements at any depth. Each one must have Name
				// and Description children, otherwise SelectSingleNode yields null and the loop
				// stops with an exception. Items already reported stay reported.
				foreach (XmlElement boNode in businessObjects.SelectNodes("//Object"))
				{
					string name = boNode.SelectSingleNode("Name").InnerText;
					string description = boNode.SelectSingleNode("Description").InnerText;

					// Reports each object in document order, one call per Object element.
					OnItemReceived(name, description);
				}
			}
			catch (Exception e)
			{
				// Every failure in this method ends here, including the negative status, so no
				// exception reaches the caller.
				ErrorDialog.Show("Retrieve list of business objects failed.", "Please check whether the Velloria ERP backend has been started for the given buscomponent.", MessageBoxIcon.Error, e);
			}
		}

		#region Metadata parsers and converters

		public void ImportWSDLFile(string wsdlFileName, bool autoGeneratePackageNames)
		{
			try
			{
				XmlDocument wsdlData = new XmlDocument();
				wsdlData.Load(wsdlFileName);

				// GetAttribute returns an empty string when the attribute is absent, so this
				// comparison detects a missing xmlns:bo declaration on the root element.
				string nameSpace = wsdlData.DocumentElement.GetAttribute("xmlns:" + s_defaultNsPrefix);
				if (nameSpace.Equals(""))
				{
					throw new Exception("Unable to retrieve namespace information for namespace '" + s_defaultNsPrefix + "'");
				}

				// XPath matches on namespace URIs, so these mappings let the queries below use the
				// prefixes bo, xs and wsdl whatever prefixes the file itself declares.
				XmlNamespaceManager nsManager = new XmlNamespaceManager(wsdlData.NameTable);
				nsManager.AddNamespace(s_defaultNsPrefix, nameSpace);
				nsManager.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
				nsManager.AddNamespace("wsdl", "http://schemas.xmlsoap.org/wsdl/");

				// Only the first portType is used. Its name attribute becomes the business object
				// name that drives the manager and file names.
				XmlElement portType = (XmlElement) wsdlData.SelectSingleNode("//wsdl:portType", nsManager);
				if (portType == null)
				{
					throw new Exception("Unable to locate portType information within WSDL file");
				}
				string bolName = portType.GetAttribute("name");

				// Both resets must come before generation, so that AddPackageInfoToDef and
				// GenElementName see only this import's namespace and names.
				SetupAutoGeneratePackageNames(autoGeneratePackageNames, nameSpace);
				resetElementNames();

				string result = GenerateQCDFile(bolName, nameSpace, wsdlData);
				// A file import records its success under the namespace URI, whereas ImportBol
				// records under the business object name.
				m_succeeded.Add(nameSpace, result);
			}
			catch (Exception e)
			{
				// The failure is recorded under the file path and wraps the original exception,
				// keeping its message and inner exception.
				m_failed.Add(wsdlFileName, new Exception("Failed to import '" + wsdlFileName + "': " + e.Message, e));
			}
		}

		public void ImportBol(string boName, string boNamespace, bool autoGeneratePackageNames, bool storeMetadataLocally)
		{
			try
			{
				// The request is a single ObjectName element. Its text is the namespace argument,
				// not boName.
				XmlDocument inputDoc = new XmlDocument();
				XmlElement paramNode = inputDoc.CreateElement("ObjectName");
				paramNode.AppendChild(inputDoc.CreateTextNode(boNamespace));
				inputDoc.AppendChild(paramNode);

				ttintBorGetMetaDataReturn returnObject = m_manager.ttintBorGetMetaData(inputDoc);
			
				// Same status convention as the object list: negative means failure, and the
				// result XML goes into the message.
				if (returnObject.getTtintBorGetMetaData() < 0)
				{
					StringWriter exceptionWriter = new StringWriter();
					XmlTextWriter exceptionXmlWriter = new XmlTextWriter(exceptionWriter);
					returnObject.getOResult().WriteTo(exceptionXmlWriter);
					throw new Exception("Failed to retrieve metadata for " + boName + ". Errors from BOR: " + exceptionWriter.GetStringBuilder());
				}

				// The metadata is written before generation. A save here still happens even if the
				// QCD generation below fails.
				if (storeMetadataLocally)
				{
					if (FolderPath != null)
					{
						XmlDocument wsdlCopy = new XmlDocument();
						// The WSDL sits two levels below the response root. ImportNode with deep
						// copying is needed because a node cannot be appended to a different
						// document.
						wsdlCopy.AppendChild(wsdlCopy.ImportNode(returnObject.getOResponse().DocumentElement.FirstChild.FirstChild, true));
						wsdlCopy.Save(FolderPath + Path.DirectorySeparatorChar + boName + ".wsdl");
					}
					else
					{
						// Without a folder, the whole response document is saved under the
						// business object name, relative to the current directory.
						returnObject.getOResponse().Save(boName + ".wsdl");
					}
				}

				SetupAutoGeneratePackageNames(autoGeneratePackageNames, boNamespace);
				resetElementNames();

				// Generation receives the full response. CreateManager searches for
				// wsdl:definitions at any depth, so the wrapping elements around the WSDL do not
				// matter.
				string result = GenerateQCDFile(boName, boNamespace, returnObject.getOResponse());
				// Any exception thrown by Add is discarded here, so a successful generation never
				// reaches the failure handler below.
				try
				{
					m_succeeded.Add(boName, result);
				}
				catch (Exception) {}
			}
			catch (Exception e)
			{
				// Recording the failure is also guarded, so nothing escapes this method even if
				// the failure entry cannot be added.
				try
				{
					m_failed.Add(boName, new Exception("Error in BOR metadata: " + e.Message, e));
				}
				catch (Exception) {}
			}
		}

		#endregion

		#region DataDependenceDefinition Generators

		// Take valid BOR metadata (valid WSDL) and convert it into a QCD file
		private string GenerateQCDFile(string boName, string boNamespace, XmlDocument wsdlData)
		{
			// Every ManagerDef, QueryDef, ElementDef and AttributeDef built below is appended
			// directly under this document's root.
			XmlDocument doc = CreateNewDocument("QCD");

			// Return manager name to add to datamodel
			string retval = CreateManager(doc, boName, boNamespace, wsdlData);
			
			// The file is named after the manager type. For example, "Customer" becomes
			// "CustomerManager.qcd", assuming Identifier leaves that text unchanged.
			string defFileName = retval + ".qcd";
			SaveFile(doc, defFileName);

			// This message is what the import methods store as the success entry.
			return "Generated '" + defFileName + "'";
		}


		private string CreateManager(XmlDocument doc, string sBoName, string sBoNamespace, XmlDocument wsdlData)
		{
			// A space in the name raises an exception that propagates to the calling import's
			// catch block and becomes a failure entry.
			if (sBoName.IndexOf(" ") >= 0)
			{
				throw new Exception("BOL " + sBoName + " contains a space, not allowed!");
			}
			string querySetName = sBoName;
			string managerName = CommonImporter.Identifier(sBoName + "Manager", CommonImporter.IdentifierStartCharacter.Alphabetic);
			
			XmlElement managerDefinition = doc.CreateElement("ManagerDef");
			managerDefinition.SetAttribute("Type", managerName);
			AddPackageInfoToDef(managerDefinition);

			doc.DocumentElement.AppendChild(managerDefinition);

			// find out information about the object
			XmlNamespaceManager nsManager = new XmlNamespaceManager(wsdlData.NameTable);
			nsManager.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
			nsManager.AddNamespace("wsdl", "http://schemas.xmlsoap.org/wsdl/");
			
			// The search starts from the document root with "//", so it finds wsdl:definitions
			// both when it is the root (file import) and when it is nested inside a response.
			XmlElement definitions = (XmlElement) wsdlData.DocumentElement.SelectSingleNode("//wsdl:definitions", nsManager);
			assume(definitions != null, "Definitions information missing inside WSDL metadata");

			// Each portType operation yields one QueryDef under the root and one Query reference
			// inside the ManagerDef.
			foreach(XmlElement method in definitions.SelectNodes("wsdl:portType/wsdl:operation", nsManager))
			{
				string opName = method.GetAttribute("name");
				// Repeated operation names get a numeric suffix. The first "Get" stays "Get", the
				// next becomes "Get_1" and the third "Get_2", because getCounterFor returns 1,
				// then 2.
				if (IsQueryDefPresent(doc, opName))
				{
					opName = opName + "_" + getCounterFor(opName);
				}
				
				// Each call yields the message attribute of the operation's input, output or fault
				// child, for example "tns:GetRequest", or an empty string when that child is
				// absent.
				string NInputArg = getArgument(method, "input", wsdlData, nsManager);
				string NOutputArg = getArgument(method, "output", wsdlData, nsManager);
				string NFaultArg = getArgument(method, "fault", wsdlData, nsManager);

				// IndexOf returns -1 when there is no colon, so Substring(0) keeps the whole
				// string. "tns:GetRequest" becomes "GetRequest".
				string inputArg = NInputArg.Substring(NInputArg.IndexOf(":") + 1);
				string outputArg = NOutputArg.Substring(NOutputArg.IndexOf(":") + 1);
				string faultArg = NFaultArg.Substring(NFaultArg.IndexOf(":") + 1);
				string inputArgType = "";
				string outputArgType = "";
				string faultArgType = "";

				// Matches each message by its local name and reads the type of its first part. The
				// qualified type is kept for lookups, and the local type name replaces the message
				// name.
				foreach(XmlElement message in definitions.SelectNodes("wsdl:message", nsManager))
				{
					string messageName = message.GetAttribute("name");
						
					if (messageName.Equals(inputArg))
					{
						XmlElement part = (XmlElement) message.SelectSingleNode("wsdl:part", nsManager);
						string NType = part.GetAttribute("type");
						inputArgType = NType;
						inputArg = NType.Substring(NType.IndexOf(":") + 1);
					}

					if (messageName.Equals(outputArg))
					{
						XmlElement part = (XmlElement) message.SelectSingleNode("wsdl:part", nsManager);
						string NType = part.GetAttribute("type");
						outputArgType = NType;
						outputArg = NType.Substring(NType.IndexOf(":") + 1);
					}

					if (messageName.Equals(faultArg))
					{
						XmlElement part = (XmlElement) message.SelectSingleNode("wsdl:part", nsManager);
						string NType = part.GetAttribute("type");
						faultArgType = NType;
						faultArg = NType.Substring(NType.IndexOf(":") + 1);
					}
				}
				
				// Resolves each qualified part type to the name of the global schema element
				// declared with that type, for use as the parameter's business object name.
				string inputArgName = getActualArgName(inputArgType, definitions, nsManager);
				string outputArgName = getActualArgName(outputArgType, definitions, nsManager);
				string faultArgName = getActualArgName(faultArgType, definitions, nsManager);

				assume((NInputArg != null), "Information on input argument for method " + opName + " in BOL " + sBoName + " not found.");
				assume((NOutputArg != null), "Information on output argument for method " + opName + " in BOL " + sBoName + " not found.");
				assume((NFaultArg != null), "Information on fault argument for method " + opName + " in BOL " + sBoName + " not found.");

				// The qualified message names fill the inputArg slots, the local part type names
				// fill the inputArgName slots, and the resolved element names are passed last.
				XmlElement query1 = CreateQueryAndElements(doc, querySetName, opName, NInputArg, NOutputArg, NFaultArg,
					inputArg, outputArg, faultArg, wsdlData, nsManager, inputArgName, outputArgName, faultArgName);
				// The QueryDef itself is already attached to the root. The ManagerDef only
				// receives the Query element that names it.
				managerDefinition.AppendChild(query1);
			}

			return managerName;
		}


		/// <summary>
		/// Compares whole qualified strings, prefix included, against each top-level xs:element
		/// across the schemas in order, and returns the first match. An empty type matches the
		/// first element with no type attribute. When nothing matches, the input string is returned
		/// unchanged.
		/// </summary>
		private string getActualArgName(string param, XmlElement elem, XmlNamespaceManager nsManager)
		{
			XmlNode types = elem.SelectSingleNode("wsdl:types", nsManager);
			foreach (XmlNode schema in types.SelectNodes("xs:schema", nsManager))
			{
				XmlNodeList elements = schema.SelectNodes("xs:element", nsManager);
				for (int i = 0; i < elements.Count; i++)
				{
					XmlElement anElement = (XmlElement) elements.Item(i);
					string name = anElement.GetAttribute("name");
					string realtype = anElement.GetAttribute("type");

					if (param.Equals(realtype))
					{
						return name;
					}
				}
			}
			
			return param;
		}


		/// <summary>
		/// Only the message attribute of the first matching child is read. An absent child gives an
		/// empty string rather than null.
		/// </summary>
		private string getArgument(XmlElement method, string argumentName, XmlDocument wsdlData, XmlNamespaceManager nsManager)
		{
			XmlElement node = (XmlElement) method.SelectSingleNode("wsdl:" + argumentName, nsManager);
			if(node != null)
			{
				return node.GetAttribute("message");
			}
			return "";
		}

		// Generate queryDef, elementDefs that represent the input/output of this query
		private XmlElement CreateQueryAndElements(XmlDocument doc, string implBoName, string impMethodName, string inputArg, string outputArg, string faultArg, 
			string inputArgName, string outputArgName, string faultArgName, XmlDocument wsdlData, XmlNamespaceManager nsManager, string actualInputArgName, string actualOutputArgName, string actualFaultArgName)
		{
			// The QueryDef Type uses the identifier form of the name, while the Method text below
			// keeps the raw operation name, suffix included.
			string methodName = CommonImporter.Identifier(impMethodName, CommonImporter.IdentifierStartCharacter.Alphabetic);

			// <QueryDef Type="GetCustomerOrders" Language="GalderaDLL">
			// <DLL>Sls1911mi</DLL>
			// <Method Scope="Out">GetCustomerOrders2</Method>
			// <Parameters>
			// <ElementDef Type="InorderCoH" ByteOrder="LittleEndian" />
			// <Element Scope="In">GetCustomerOrders2Inorder</Element>
			// <ElementDef Type="OutorderCoLCoLCo" FilterMethod="GetCustomerOrders2Outorder" ByteOrder="LittleEndian" />
			// <Element ListSize="1000" Scope="Out">GetCustomerOrders2Outorder</Element>
			// <ElementDef Type="ttcoh940get" ByteOrder="LittleEndian" />
			// <Element Scope="Out">GetCustomerOrders2ttcoh940get</Element></Parameters>
			// <Return>GetCustomerOrders</Return>
			// </QueryDef>
			// 
			// With elements as provided as arguments, create something like the above

			XmlElement queryDef = doc.CreateElement("QueryDef");
			queryDef.SetAttribute("Type", methodName);
			queryDef.SetAttribute("Language", "GalderaDLL");
			doc.DocumentElement.AppendChild(queryDef);

			// The DLL text is the business object name passed in as querySetName.
			XmlElement DLL = doc.CreateElement("DLL");
			DLL.InnerText = implBoName;
			queryDef.AppendChild(DLL);

			XmlElement method = doc.CreateElement("Method");
			// Runs only for a non-void return type. With the current static value, Method gets no
			// Scope attribute and no return ElementDef is created.
			if (!s_bolMethodReturnType.Equals("void"))
			{
				method.SetAttribute("Scope", "Out");

				// return type == void implies no return type
				if (!IsElementDefPresent(doc, methodName))
				{
					XmlElement returnObj = doc.CreateElement("ElementDef");
					returnObj.SetAttribute("Id", methodName);
					returnObj.SetAttribute("Type", methodName);
					returnObj.SetAttribute("Model", "Data");
					returnObj.SetAttribute("Datatype", s_bolMethodReturnType);
					AddPackageInfoToDef(returnObj);
					doc.DocumentElement.AppendChild(returnObj);
				}
			}
			method.InnerText = impMethodName;
			queryDef.AppendChild(method);

			XmlElement parameters = doc.CreateElement("Parameters");
			// Exactly three parameters are created per query, In for the input and Out for both
			// output and fault. Each call may also add ElementDefs to the root as a side effect.
			XmlElement param = CreateBolParameterElement(doc, inputArg, inputArgName, "In", wsdlData, nsManager, actualInputArgName);
			parameters.AppendChild(param);
			param = CreateBolParameterElement(doc, outputArg, outputArgName, "Out", wsdlData, nsManager, actualOutputArgName);
			parameters.AppendChild(param);
			param = CreateBolParameterElement(doc, faultArg, faultArgName, "Out", wsdlData, nsManager, actualFaultArgName);
			parameters.AppendChild(param);

			queryDef.AppendChild(parameters);

			XmlElement returnNode = doc.CreateElement("Return");
			// CreateReturnObjectElement appends a return ElementDef to the root and hands back an
			// Element that points at it.
			XmlElement returnValue = CreateReturnObjectElement(doc, impMethodName, s_bolMethodReturnType, outputArg, faultArg, outputArgName, faultArgName);
			returnNode.AppendChild(returnValue);

			queryDef.AppendChild(returnNode);

			// The QueryDef was appended to the root earlier. Only this Query reference goes back
			// to CreateManager for the ManagerDef.
			XmlElement query = doc.CreateElement("Query");
			query.InnerText = methodName;
			return query;
		}


		// Generate a parameter element out of an argument
		private XmlElement CreateBolParameterElement(XmlDocument doc, string parameter, string parameterName, 
			string scope, XmlDocument wsdlData, XmlNamespaceManager nsManager, string actualArgName)
		{
			// The parameter arrives as a qualified message name. Its local part is what the
			// message lookup below compares against.
			parameter = parameter.Substring(parameter.IndexOf(":") + 1);

			// handle attribute case
			string type = null;
			// Finds the first part of the message whose name attribute equals the local name.
			XmlElement partElement = (XmlElement) wsdlData.SelectSingleNode("//wsdl:message[attribute::name = '" + parameter + "']/wsdl:part", nsManager);
			if(partElement != null)
			{
				type = partElement.GetAttribute("type");
				if(type == null)
				{
					type = partElement.GetAttribute("element");
				}
			}
			// The type stays null only when no matching message part exists, and the assume then
			// aborts this import.
			assume(type != null, "Failed to find WSDL definition for type " + parameter);
			string name = CommonImporter.Identifier(parameterName, CommonImporter.IdentifierStartCharacter.Alphabetic);

			// find namespace
			XmlElement definitions = (XmlElement) wsdlData.DocumentElement.SelectSingleNode("//wsdl:definitions", nsManager);

			// The resolved schema element name serves as the business object name, and the local
			// type identifier serves as the type. No inline definition is given, so the parser
			// looks up the global definition.
			XmlElement element = CreateBusinessObjectElement(doc, actualArgName, name, null, definitions, nsManager);
			element.SetAttribute("Scope", scope);
			// Overwrites the text that CreateBusinessObjectElement set, so the parameter refers to
			// the identifier form of the type name rather than the GenElementName result.
			element.InnerText = name;

			return element;
		}


		// Generate an element definition (with its members) for a business object type
		private XmlElement CreateBusinessObjectElement(XmlDocument doc, string boName, string type, XmlElement typeInfo, XmlElement definitions, XmlNamespaceManager nsManager)
		{
			string nsPrefix = "";
			string elementName = "";

			// For example, "bo:Order" gives the prefix "bo" and the name "Order". Without a colon
			// the prefix stays empty. With several colons no prefix is taken and the last segment
			// is used.
			string[] nameParts = boName.Split(':');
			if (nameParts.Length == 2)
			{
				nsPrefix = nameParts[0];
			}
			elementName = nameParts[nameParts.Length - 1];
			string typeName = elementName;

			// A non-empty type string overrides both the prefix and the type name taken from
			// boName.
			if (type != null && !type.Equals(""))
			{
				nameParts = type.Split(':');
				if (nameParts.Length == 2)
				{
					nsPrefix = nameParts[0];
				}
				typeName = nameParts[nameParts.Length - 1];
			}
			if (nsPrefix.Equals(""))
			{
				nsPrefix = s_defaultNsPrefix;
			}

			string identifier = CommonImporter.Identifier(elementName, CommonImporter.IdentifierStartCharacter.Alphabetic);
			// The prefix selects which xs:schema to search, namely the first one that declares
			// xmlns with that prefix. The type name selects the global definition inside it.
			BusinessObjectInfo boInfo = new BusinessObjectInfo(typeName, nsPrefix, typeInfo, definitions, nsManager);
			BusinessObjectInfo.MemberInfo[] members = boInfo.MembersInfo;
			// A type that reduces to one simple member is a leaf. GenElementName then reserves the
			// name per type, instead of reusing the type name.
			if (members.Length == 1 && members[0].IsAttribute)
			{
				elementName = GenElementName(identifier, type, typeName, true);
			}
			else
			{
				elementName = GenElementName(identifier, type, typeName, false);
			}

			// An ElementDef is created only the first time an Id is seen. Later references with
			// the same Id produce just the Element reference.
			if (!IsElementDefPresent(doc, elementName))
			{
				XmlElement elementDef = doc.CreateElement("ElementDef");
				elementDef.SetAttribute("Id", elementName);
				elementDef.SetAttribute("Type", identifier);
				elementDef.SetAttribute("Model", "Elements");
				AddPackageInfoToDef(elementDef);
				doc.DocumentElement.AppendChild(elementDef);

				if (boInfo.Documentation != null)
				{
					elementDef.SetAttribute("Description", boInfo.Documentation);
				}

				// A single simple member turns the definition into a Data element with that
				// member's datatype. The member's documentation replaces the type documentation
				// set above.
				if (members.Length == 1 && members[0].IsAttribute)
				{
					// a single simple member makes this a data element
					if (members[0].Documentation != null)
					{
						elementDef.SetAttribute("Description", members[0].Documentation);
					}
					elementDef.SetAttribute("Model", "Data");
					elementDef.SetAttribute("Datatype", members[0].XmlDataType);
				}
				else
				{
					bool hasElements = false;
					foreach (BusinessObjectInfo.MemberInfo member in members)
					{
						if (member.IsAttribute)
						{
							XmlElement attribute = CreateMemberAttribute(doc, member);
							elementDef.AppendChild(attribute);
						}
						else
						{
							hasElements = true;
							XmlElement memberElement = CreateMemberElement(doc, member, definitions, nsManager);
							// Element members are grouped by their cardinality text. For example,
							// 1..1 members share one Group and 0..1 members share another, while
							// attribute members are attached directly.
							string occurs = CommonImporter.GetCardinality(member.CardinalityMin, member.CardinalityMax);
							XmlElement group = (XmlElement) elementDef.SelectSingleNode("Group[@Occurs ='" + occurs + "']");
							if (group == null)
							{
								group = doc.CreateElement("Group");
								group.SetAttribute("Occurs", occurs);
								elementDef.AppendChild(group);
							}
							group.AppendChild(memberElement);
						}
					}

					// A definition with only attribute members still gets an empty Group.
					if (!hasElements)
					{
						elementDef.AppendChild(doc.CreateElement("Group"));
					}

					// multiple groups are wrapped in one outer group
					XmlNodeList groups = elementDef.SelectNodes("Group");
					// With two or more cardinality groups, a new outer Group is appended and each
					// existing Group is moved into it, because AppendChild on a node that is
					// already attached relocates it.
					if (groups.Count > 1)
					{
						XmlElement outerGroup = doc.CreateElement("Group");
						elementDef.AppendChild(outerGroup);
						foreach (XmlNode group in groups)
						{
							outerGroup.AppendChild(group);
						}
					}
				}
			}

			// The returned reference uses the generated element name, which may differ from the Id
			// "Type" attribute when GenElementName added a suffix.
			XmlElement element = doc.CreateElement("Element");
			element.InnerText = elementName;
			return element;
		}


		// Generate the element definition holding the return values of a query
		private XmlElement CreateReturnObjectElement(XmlDocument doc, string impMethodName, string MethodType, string outputArg, string faultArg, string outputArgName, string faultArgName)
		{
			string methodName = CommonImporter.Identifier(impMethodName, CommonImporter.IdentifierStartCharacter.Alphabetic);
			// For example, operation "Get" gives the Id "GetReturn". The Type attribute below
			// keeps the raw operation name.
			string returnName = CommonImporter.Identifier(impMethodName + "Return", CommonImporter.IdentifierStartCharacter.Alphabetic);

			XmlElement returnDef = doc.CreateElement("ElementDef");
			returnDef.SetAttribute("Id", returnName);
			returnDef.SetAttribute("Type", impMethodName);
			returnDef.SetAttribute("Model", "Elements");
			AddPackageInfoToDef(returnDef);
			doc.DocumentElement.AppendChild(returnDef);

			XmlElement group = doc.CreateElement("Group");
			// One Required group holds the optional method value, then the output reference, then
			// the fault reference.
			group.SetAttribute("Occurs", "Required");
			returnDef.AppendChild(group);

			if (!MethodType.Equals("void"))
			{
				if (!IsElementDefPresent(doc, methodName))
				{
					XmlElement returnObj = doc.CreateElement("ElementDef");
					returnObj.SetAttribute("Id", methodName);
					returnObj.SetAttribute("Type", returnName);
					returnObj.SetAttribute("Model", "Data");
					returnObj.SetAttribute("Datatype", MethodType);
					AddPackageInfoToDef(returnObj);
					doc.DocumentElement.AppendChild(returnObj);
				}
				XmlElement returnValue = doc.CreateElement("Element");
				returnValue.InnerText = methodName;
				group.AppendChild(returnValue);
			}

			XmlElement element = doc.CreateElement("Element");
			// The output and fault references use the local part type names exactly as received,
			// without identifier conversion.
			element.InnerText = outputArgName;
			group.AppendChild(element);
			element = doc.CreateElement("Element");
			element.InnerText = faultArgName;
			group.AppendChild(element);

			XmlElement result = doc.CreateElement("Element");
			// The Element placed under Return names the return definition just created.
			result.InnerText = returnName;
			return result;
		}


		// Generate an element out of a member
		private XmlElement CreateMemberElement(XmlDocument doc, BusinessObjectInfo.MemberInfo memberInfo, XmlElement definitions, XmlNamespaceManager nsManager)
		{
			// Complex members recurse into CreateBusinessObjectElement. An anonymous type travels
			// as XsTypeDef, so the parser uses it directly instead of a global lookup.
			if (memberInfo.IsComplex)
			{
				return CreateBusinessObjectElement(doc, memberInfo.XmlTagName, memberInfo.XsTypeName, memberInfo.XsTypeDef, definitions, nsManager);
			}

			string typeName;
			// A simple member is identified by its schema type name when one is set, otherwise by
			// its tag name.
			if (memberInfo.XsTypeName != null)
			{
				typeName = memberInfo.XsTypeName;
			}
			else
			{
				typeName = memberInfo.XmlTagName;
			}
			string id = CommonImporter.Identifier(typeName, CommonImporter.IdentifierStartCharacter.Alphabetic);

			// A Data ElementDef is created only once per Id. Repeated members only add references.
			if (!IsElementDefPresent(doc, id))
			{
				XmlElement elementDef = doc.CreateElement("ElementDef");
				elementDef.SetAttribute("Id", id);
				elementDef.SetAttribute("Type", typeName);
				elementDef.SetAttribute("Model", "Data");
				elementDef.SetAttribute("Datatype", memberInfo.XmlDataType);
				AddPackageInfoToDef(elementDef);
				if (memberInfo.IsReadOnly)
				{
					elementDef.SetAttribute("ReadOnly", "True");
				}
				doc.DocumentElement.AppendChild(elementDef);
			}

			XmlElement element = doc.CreateElement("Element");
			element.InnerText = id;
			return element;
		}


		// Generate an attribute out of a member
		private XmlElement CreateMemberAttribute(XmlDocument doc, BusinessObjectInfo.MemberInfo memberInfo)
		{
			// The schema type name serves as both the Name and the source of the Id. For
			// attributes with an xs type, handleAttribute stores the attribute name there.
			string name = memberInfo.XsTypeName;
			string id = CommonImporter.Identifier(memberInfo.XsTypeName, CommonImporter.IdentifierStartCharacter.Alphabetic);

			// The AttributeDef is emitted once per Id under the document root, while every use
			// gets its own Attribute reference.
			if (!IsAttributeDefPresent(doc, id))
			{
				XmlElement attributeDef = doc.CreateElement("AttributeDef");
				attributeDef.SetAttribute("Id", id);
				attributeDef.SetAttribute("Name", name);
				attributeDef.SetAttribute("Datatype", memberInfo.XmlDataType);
				if (memberInfo.Documentation != null)
				{
					attributeDef.SetAttribute("Description", memberInfo.Documentation);
				}
				if (memberInfo.IsReadOnly)
				{
					attributeDef.SetAttribute("ReadOnly", "True");
				}
				doc.DocumentElement.AppendChild(attributeDef);
			}

			XmlElement attribute = doc.CreateElement("Attribute");
			attribute.InnerText = id;
			return attribute;
		}

		#endregion

		#region Business Object Info for WSDL based metadata

		/// <summary>
		/// Parses one schema definition into a flat list of MemberInfo and accumulated
		/// documentation. Groups, extensions and global attribute types are parsed by further
		/// instances whose members are merged into this list.
		/// </summary>
		private class BusinessObjectInfo
		{
			private string m_documentation;
			/// <summary>
			/// Holds a namespace prefix such as "bo", not a URI. The schema is chosen by looking
			/// for an xmlns declaration with this prefix.
			/// </summary>
			private string m_namespace;
			private ArrayList m_memberInfo = new ArrayList();
			/// <summary>
			/// The first xs:schema under wsdl:types that declares the prefix. All global lookups by
			/// this instance and its nested instances search inside it.
			/// </summary>
			private XmlElement m_schemaInfo;
			private XmlNamespaceManager m_nsManager;

			public BusinessObjectInfo(string boName, string nameSpace, XmlElement typeInfo, XmlElement definitions, XmlNamespaceManager nsManager)
			{
				m_namespace = nameSpace;
				m_nsManager = nsManager;

				// The "//" search covers the whole owner document. Nested instances can therefore
				// pass the schema element or its parent as definitions and still find wsdl:types.
				XmlElement types = (XmlElement) definitions.SelectSingleNode("//wsdl:types", m_nsManager);
				assume(types != null, "Types information missing inside WSDL metadata");
				foreach (XmlElement schemaDef in types.ChildNodes)
				{
					// Schema elements are matched by qualified name, so the schema must use the
					// literal prefix "xs" for any of them to be recognised.
					if (schemaDef.Name == "xs:schema" && !schemaDef.GetAttribute("xmlns:" + nameSpace).Equals(""))
					{
						m_schemaInfo = schemaDef;
						break;
					}
				}
				assume (m_schemaInfo != null, "Failed to retrieve schema info for type '" + boName + "' with namespace " + m_namespace);

				XmlElement typeElement;
				if (typeInfo != null)
				{
					typeElement = typeInfo;
				}
				else
				{
					// First find global element definition to find type information to start with
					typeElement = (XmlElement) m_schemaInfo.SelectSingleNode("xs:*[attribute::name='" + boName + "']", m_nsManager);
					assume(typeElement != null, "Failed to retrieve element definition for " + boName);
				}
				parseTypeInfo(typeElement, boName);
			}
			
			public MemberInfo[] MembersInfo
			{
				get
				{
					// Copies the list into a new array on each call. The MemberInfo objects are
					// shared, so setting properties on them changes the stored members.
					MemberInfo[] memberInfo = new MemberInfo[m_memberInfo.Count];
					int counter = 0;
					foreach (MemberInfo mi in m_memberInfo)
					{
						memberInfo[counter++] = mi;
					}
					return memberInfo;
				}
			}

			public string Documentation
			{
				get
				{
					// An empty string is reported as null, so callers can test for documentation
					// with a single null check.
					if (m_documentation != null && m_documentation.Equals(""))
					{
						return null;
					}

					return m_documentation;
				}
			}

			#region Type Parsers

			// find out what kind of node this represents, and call the appropriate handler
			private void parseTypeInfo(XmlElement typeInfo, String boName)
			{
				// Dispatches on the qualified tag name. The xs:element and xs:attribute cases
				// recurse into their element children only, so an element carrying just a type
				// attribute adds no members. Any other tag aborts the import.
				string tagName = typeInfo.Name;
				switch (tagName)
				{
					case "xs:complexType":
						handleComplexType(typeInfo);
						break;
					case "xs:simpleType":
						handleSimpleType(typeInfo);
						break;
					case "xs:group":
						handleGroup(typeInfo);
						break;
					case "xs:attributeGroup":
						handleAttributeGroup(typeInfo);
						break;
					case "xs:annotation":
						handleAnnotation(typeInfo);
						break;
					case "xs:element":
					case "xs:attribute":
						// Parse child nodes
						foreach (XmlNode possibleElement in typeInfo.ChildNodes)
						{
							if(possibleElement is XmlElement)
							{
								parseTypeInfo((XmlElement)possibleElement, boName);
							}
						}
						break;
					default:
						assume(false, "Got wrong type information for type " + boName + ". Type info was: " + typeInfo.Name);
						break;
				}
			}

			// handle complexType definitions, find first level children and use a handler to deal with the children
			private void handleComplexType(XmlElement typeInfo)
			{
				foreach (XmlNode node in typeInfo.ChildNodes)
				{
					if (node is XmlElement)
					{
						XmlElement element = (XmlElement) node;
                        // Only xs:sequence, xs:attribute, xs:simpleContent and xs:complexContent
                        // are accepted directly under a complex type. Any other child aborts.
                        switch (element.Name)
                        {
                            case "xs:sequence":
                                handleSequence(element, false);
                                break;
                            case "xs:attribute":
                                handleAttribute(element);
                                break;
                            case "xs:simpleContent":
                                handleSimpleContent(element);
                                break;
                            case "xs:complexContent":
                                handleComplexContent(element);
                                break;
                            default:
                                assume(false, "Unknown (or non-supported) node type " + element.Name);
                                break;
                        }
                    }
				}
			}
			
			// handle all element definitions here
			private void handleSequence(XmlElement myTypeInfo, bool choice)
			{
				// Each child adds at most one member through mi, or merges several when it is a
				// group, a choice or a nested sequence. The choice flag relaxes cardinalities for
				// everything added here.
				foreach (XmlNode childNode in myTypeInfo.ChildNodes)
				{
					if (childNode is XmlElement)
					{
						XmlElement child = (XmlElement) childNode;
						MemberInfo mi = null;

						string cardMin = "";
						string cardMax = "";
						string name = "";
						switch (child.Name)
						{
							// Handle one element
							case "xs:element":
								name = child.GetAttribute("name");
								string type = child.GetAttribute("type");
								// A child without a name takes its type string as its name.
								if (name.Equals(""))
								{
									name = type;
								}
								cardMin = child.GetAttribute("minOccurs");
								cardMax = child.GetAttribute("maxOccurs");

								// Without a type attribute, the child element itself is kept as an
								// inline definition for later parsing. Otherwise the type name is
								// kept. Both forms are marked complex.
								if (type.Equals(""))
								{
									mi = new MemberInfo(child, name, false, true, cardMin, cardMax, "", parseAnnotation(child));
									break;
								}
								else
								{
									mi = new MemberInfo(type, name, false, true, cardMin, cardMax, "", parseAnnotation(child));
									break;
								}
							// Handle element groups (groups within this group)
							case "xs:group":
								cardMin = child.GetAttribute("minOccurs");
								cardMax = child.GetAttribute("maxOccurs");

								string groupNS = m_namespace;
								name = child.GetAttribute("name");
								if (name.Equals(""))
								{
									name = child.GetAttribute("ref");
								}
								// A qualified reference is split into prefix and local name. For
								// example, "bo:AddrGroup" gives the namespace "bo" and the name
								// "AddrGroup".
								if (name.IndexOf(":") > 0)
								{
									groupNS = name.Substring(0, name.IndexOf(":"));
									name = name.Substring(name.IndexOf(":") + 1);
								}
								// The referenced global group is parsed by its own instance, and
								// its members are copied into this list.
								BusinessObjectInfo containedGroup = new BusinessObjectInfo(name, groupNS, null, m_schemaInfo, m_nsManager);
								foreach (MemberInfo member in containedGroup.MembersInfo)
								{
									// Inside a choice, every group member becomes 0..1 and is
									// documented as part of a choice.
									if (choice)
									{
										member.CardinalityMin = 0;
										member.CardinalityMax = 1;
										member.Documentation = AddLineToDoc("This member is part of a choice field.", member.Documentation);
									}
									else
									{
										// Outside a choice, the reference's bounds only widen a
										// member. A 1..1 member referenced with minOccurs "0" and
										// maxOccurs "5" becomes 0..5. A non-numeric value makes
										// int.Parse throw.
										if (!cardMin.Equals(""))
										{
											if (int.Parse(cardMin) < member.CardinalityMin)
											{
												member.CardinalityMin = int.Parse(cardMin);
											}
										}
										if (!cardMax.Equals(""))
										{
											if (cardMax.Equals("unbounded"))
											{
												member.CardinalityMax = MemberInfo.UNBOUNDED;
											}
											else if (int.Parse(cardMax) > member.CardinalityMax)
											{
												member.CardinalityMax = int.Parse(cardMax);
											}
										}
									}
									m_memberInfo.Add(member);
								}
								break;
							// Handle multiple (grouped) elements (choice), only one can be selected.	
							case "xs:choice":
								// The documentation lists each named alternative in quotes,
								// separated by spaces, after the introductory line.
								m_documentation = AddLineToDoc("Only one of the following elements needs to be specified: ", m_documentation);
								foreach (XmlNode innerChildNode in child.ChildNodes)
								{
									if (innerChildNode is XmlElement)
									{
										if (!((XmlElement)innerChildNode).GetAttribute("name").Equals(""))
										{
											m_documentation = m_documentation + "'" + ((XmlElement)innerChildNode).GetAttribute("name") + "' ";
										}
									}
								}
							
								// The choice's children are parsed into this same list with the
								// choice flag set.
								handleSequence(child, true);
								break;
							case "xs:annotation":
								handleAnnotation(child);
								break;
							// Handle less structure element that may contain anything
							case "xs:any":
								cardMin = child.GetAttribute("minOccurs");
								cardMax = child.GetAttribute("maxOccurs");

								name = "xs_any";

								// An xs:any becomes one simple member named xs_any. Its datatype
								// converts to "xml.node".
								mi = new MemberInfo(name, name, false, false, cardMin, cardMax, "xs:anySimpleType", parseAnnotation(child));
								break;
							// Handle a nested sequence (only for output args)
							case "xs:sequence":
								// A nested sequence is flattened into the current member list.
								handleSequence(child, false);
								break;
							default:
								assume(false, "Unexpected type " + child.Name + " within xs:sequence.");
								break;
						}

						if (mi != null)
						{
							// Members placed directly in a choice lose their minimum, which
							// becomes 0, but keep their maximum, unlike group members in a choice,
							// which are capped at 1.
							if (choice)
							{
								mi.CardinalityMin = 0;
								mi.Documentation = AddLineToDoc("This member is part of a choice field.", mi.Documentation);
							}
							m_memberInfo.Add(mi);
						}
					}
				}
			}

			// simple type information handler
			private void handleSimpleType(XmlElement simpleTypeInfo)
			{
				XmlElement restriction = (XmlElement) simpleTypeInfo.SelectSingleNode("xs:restriction", m_nsManager);
				XmlElement union = (XmlElement) simpleTypeInfo.SelectSingleNode("xs:union", m_nsManager);
				XmlElement list = (XmlElement) simpleTypeInfo.SelectSingleNode("xs:list", m_nsManager);

				// At least one of the three children must be present. Only a restriction is
				// processed, and union or list abort below.
				assume((restriction != null || union != null || list != null), 
					"expected one child node of type 'xs:restriction' || 'xs:union' || 'xs:list' ");
				
				// parse annotation for simpleType?
				handleAnnotation(simpleTypeInfo);

				if (restriction != null)
				{
					handleRestriction(simpleTypeInfo.GetAttribute("name"), restriction);
				}
				else if (list != null)
				{
					assume(false, "xs:list inside an xs:simpleType not supported");
				}
				else if (union != null)
				{
					assume(false, "xs:union inside an xs:simpleType not supported");
				}
			}

			// handle simpletype restriction nodes
			private void handleRestriction(string name, XmlElement restriction)
			{
				// The base type is converted by DatatypeToDcdType when the MemberInfo is
				// constructed.
				string type = restriction.GetAttribute("base");
				string allowedValue = null;

				foreach (XmlNode child in restriction.ChildNodes)
				{
					if (child is XmlElement)
					{
						XmlElement element = (XmlElement) child;
						switch (element.Name)
						{
							case "xs:minExclusive":
							case "xs:maxExclusive":
							case "xs:maxInclusive":
							case "xs:totalDigits":
							case "xs:fractionDigits":
							case "xs:length":
							case "xs:minLength":
							case "xs:maxLength":
							case "xs:whiteSpace":
							case "xs:pattern":
								// Not supported
								break;
							// Enumeration values are collected into text. Values A and B give
							// "This type should consist of one of the following value(s): 'A',
							// 'B'".
							case "xs:enumeration":
								if (allowedValue == null)
								{
									allowedValue = "This type should consist of one of the following value(s): ";
								}
								else
								{
									allowedValue += ", ";
								}
								allowedValue = allowedValue + "'" + element.GetAttribute("value") + "'";
								break;
							case "xs:annotation":
								handleAnnotation(element);
								break;
							default:
								assume(false, "Unknown type " + element.Name + " in simpleTypeInfo for " + name);
								break;
						}
					}
				}

				// We will need to push allowed values wherever this type is referenced
				m_memberInfo.Add(new MemberInfo(name, "", false, false, "1", "1", type, allowedValue));
			}

			// handle attribute node
			private void handleAttribute(XmlElement attributeInfo)
			{
				string name = attributeInfo.GetAttribute("name");

				string type = attributeInfo.GetAttribute("type");

				string use = attributeInfo.GetAttribute("use");

				string cardMin = "1";

				// An absent use attribute means optional. A prohibited attribute adds no member,
				// and optional lowers the minimum to 0.
				if (use.Equals(""))
				{
					use = "optional";
				}

				if (use.Equals("prohibited"))
				{
					return;
				}
				if (use.Equals("optional"))
				{
					cardMin = "0";
				}

				// An anonymous attribute type keeps the attribute element as an inline definition
				// and is marked complex.
				if (type.Equals(""))
				{
					m_memberInfo.Add(new MemberInfo(attributeInfo, name, false, true, cardMin, "1", "", parseAnnotation(attributeInfo)));
				}
				else
				{
					string attributeNS;
					if (type.IndexOf(":") > 0)
					{
						attributeNS = type.Substring(0, type.IndexOf(":"));
					}
					else
					{
						attributeNS = m_namespace;
					}
					string typeLocalName = type.Substring(type.IndexOf(":") + 1);

					// Built-in types are recognised by the literal prefix "xs". For example,
					// "xs:int" becomes a simple member with datatype "i4".
					if (attributeNS.Equals("xs"))
					{
						m_memberInfo.Add(new MemberInfo(name, name, false, false, cardMin, "1", type, ""));
					}
					else
					{
						// Other types are looked up as a global definition by local name, parsed
						// by their own instance, and must reduce to exactly one member.
						XmlElement attribInfo = (XmlElement) m_schemaInfo.SelectSingleNode("xs:*[attribute::name='" + typeLocalName + "']", m_nsManager);
						assume(attribInfo != null, "Failed to retrieve global attribute definition for " + type);

						BusinessObjectInfo attribGlobal = new BusinessObjectInfo(name, attributeNS, attribInfo, m_schemaInfo, m_nsManager);
						assume(attribGlobal.MembersInfo.Length == 1, "Could not resolve type information for attribute " + type);
						// The resolved member takes this attribute's name as both its tag and its
						// type name, which CreateMemberAttribute then uses for its Id.
						attribGlobal.MembersInfo[0].XmlTagName = name;
						attribGlobal.MembersInfo[0].XsTypeName = name;
						m_memberInfo.Add(attribGlobal.MembersInfo[0]);
					}
				}
			}

			// handle simpleContent
			private void handleSimpleContent(XmlElement simpleContent)
			{
				// Children other than annotation, restriction and extension are skipped here,
				// whereas handleComplexContent aborts on them.
				foreach (XmlElement element in simpleContent.ChildNodes)
				{
					switch (element.Name)
					{
						case "xs:annotation":
							handleAnnotation(element);
							break;
						case "xs:restriction":
							handleRestriction(simpleContent.Name, element);
							break;
						case "xs:extension":
							handleExtension(element);
							break;
						default:
							break;
					}
				}
			}

			// handle complexContent
			private void handleComplexContent(XmlElement complexContent)
			{
				string id = complexContent.GetAttribute("id");
				foreach (XmlElement element in complexContent.ChildNodes)
				{
					switch (element.Name)
					{
						case "xs:annotation":
							handleAnnotation(element);
							break;
						case "xs:restriction":
							// A complex content restriction is named after the id attribute of its
							// complexContent element.
							handleRestriction(id, element);
							break;
						case "xs:extension":
							handleExtension(element);
							break;
						default:
							assume(false, "Unknown tag " + element.Name + " below tag xs:complexContent");
							break;
					}
				}
			}

			// handle extensions
			private void handleExtension(XmlElement extension)
			{
				string extensionBase = extension.GetAttribute("base");
				string extensionBaseNSPrefix = m_namespace;

				// A qualified base, such as "bo:BaseType", is split into prefix and local name. An
				// unqualified base uses this instance's prefix.
				if (extensionBase.IndexOf(":") > 0)
				{
					extensionBaseNSPrefix = extensionBase.Substring(0, extensionBase.IndexOf(":"));
					extensionBase = extensionBase.Substring(extensionBase.IndexOf(":") + 1);
				}
				// The base type is parsed first, so its documentation and members come before
				// those that the extension itself adds.
				BusinessObjectInfo extensionInfo = new BusinessObjectInfo(extensionBase, extensionBaseNSPrefix, null, (XmlElement) m_schemaInfo.ParentNode, m_nsManager);
				
				m_documentation = AddLineToDoc(extensionInfo.Documentation, m_documentation);
				foreach (MemberInfo mi in extensionInfo.MembersInfo)
				{
					m_memberInfo.Add(mi);
				}

				extensionInfo = null;
				
				// The extension's own content is handled as in a complex type, with xs:all treated
				// as a plain sequence and xs:choice as a choice.
				foreach (XmlNode child in extension.ChildNodes)
				{
					if (child is XmlElement)
					{
						XmlElement elem = (XmlElement) child;
						switch (elem.Name)
						{
							case "xs:annotation":
								handleAnnotation(elem);
								break;
							case "xs:group":
								handleGroup(elem);
								break;
							case "xs:sequence":
							case "xs:all":
								handleSequence(elem, false);
								break;
							case "xs:choice":
								handleSequence(elem, true);
								break;
							case "xs:attribute":
								handleAttribute(elem);
								break;
							case "xs:attributeGroup":
								handleAttributeGroup(elem);
								break;
							case "xs:anyAttribute":
								assume(false, "xs:anyattribute within xs:extension not supported yet");
								break;
							default:
								assume(false, "Unknown type " + elem.Name + " inside xs:extension.");
								break;
						}
					}
				}
			}

			// handle attribute group references
			private void handleAttributeGroup(XmlElement attribGroup)
			{
				string id = attribGroup.GetAttribute("id");
				string refName = attribGroup.GetAttribute("ref");
					
				// A reference becomes one complex member tagged with the referenced name. The
				// referenced group itself is not expanded here.
				if(!refName.Equals(""))
				{
					// Simple case, reference to external attributeGroup
					m_memberInfo.Add(new MemberInfo(id, refName, false, true, "1", "1", "", ""));
					return;
				}
					
				// Multi-attribute case
				foreach (XmlNode child in attribGroup.ChildNodes)
				{
					if (child is XmlElement)
					{
						XmlElement elem = (XmlElement) child;
						switch (elem.Name)
						{
							case "xs:annotation":
								handleAnnotation(elem);
								break;
							case "xs:attribute":
								handleAttribute(elem);
								break;
							case "xs:attributeGroup":
								handleAttributeGroup(elem);
								break;
							case "xs:anyAttribute":
								assume(false, "xs:anyattribute within xs:attributeGroup not supported yet");
								break;
							default:
								assume(false, "Unknown type " + elem.Name + " inside xs:extension tag");
								break;
						}
					}
				}
			}

			// handle element model groups (sequence, choice, or all)
			private void handleGroup(XmlElement groupElement)
			{
				// Each compositor child calls handleSequence with the group element itself, which
				// then walks the group's children through its own cases.
				foreach(XmlElement child in groupElement.ChildNodes)
				{
					switch(child.Name)
					{
						case "xs:sequence":
						case "xs:all":
							handleSequence(groupElement, false);
							break;

						case "xs:choice":
							handleSequence(groupElement, true);
							break;

						case "xs:annotation":
							handleAnnotation(child);
							break;
						default:
							assume(false, "Unknown type " + child.Name + " below group " + groupElement.GetAttribute("name"));
							break;
					}
				}
			}

			#endregion
			#region Generate documentation annotation

			// annotation handling, retrieve documentation from annotation elements
			private string parseAnnotation(XmlElement annotation)
			{
				// Returns the documentation found under the given node's annotation children
				// without storing it. For example, an xs:element with annotation/documentation
				// "Order id" yields "Order id".
				return handleAnnotation(annotation, false);
			}
			// start logging immediately
			private void handleAnnotation (XmlElement annotation)
			{
				// Unlike parseAnnotation, this stores what it finds in the instance documentation.
				string retVal = handleAnnotation(annotation, false);
				if(!retVal.Equals(""))
				{
					m_documentation = AddLineToDoc(retVal, m_documentation);
				}
			}

			/// <summary>
			/// Text and CDATA children are collected only when startLogging is set, which happens
			/// once an xs:documentation element has been entered. xs:appinfo is ignored.
			/// </summary>
			private string handleAnnotation (XmlElement annotation, bool startLogging)
			{
				string doc = "";
				foreach (XmlNode node in annotation.ChildNodes)
				{
					// start logging on the XmlText after documentation is found
					if (startLogging && (node is XmlCDataSection || node is XmlText))
					{
						doc = AddLineToDoc(node.Value, doc);
						continue;
					}

					if (node is XmlElement)
					{
						XmlElement child = (XmlElement) node;
						switch (child.Name)
						{
							case "xs:appinfo":
								break;
							case "xs:documentation":
								doc = AddLineToDoc(handleAnnotation(child, true), doc);
								break;
							case "xs:annotation":
								doc = AddLineToDoc(handleAnnotation(child, false), doc);
								break;
							default:
								break;
						}
					}
				}
				return doc;
			}

			/// <summary>
			/// Appends a line, separating it with a newline only when doc is non-empty.
			/// AddLineToDoc("b", "a") gives "a", a newline, then "b". A null or empty line leaves
			/// doc unchanged.
			/// </summary>
			private string AddLineToDoc(string line, string doc)
			{
				if (line  != null && !line.Equals(""))
				{
					if (doc != null && !doc.Equals(""))
					{
						doc = doc + Environment.NewLine;
					}
					doc = doc + line;
				}
				return doc;
			}

			#endregion

			#region MemberInfo object

			/// <summary>
			/// Describes one member: either a type name or an inline definition, a tag name, simple
			/// or complex, cardinality text and a converted datatype.
			/// </summary>
			public class MemberInfo
			{
				private string m_xmlSchemaTypeName;
				private XmlElement m_xmlSchemaTypeDef;
				private string m_xmlTagName;
				private bool m_isReadOnly;
				private bool m_isComplex;
				private string m_xmlDatatype;
				private string m_documentation;

				/// <summary>
				/// Cardinalities are kept as strings and default to "1". Empty minOccurs or
				/// maxOccurs values leave these defaults in place.
				/// </summary>
				private string m_minOccurs = "1";
				private string m_maxOccurs = "1";

				/// <summary>
				/// Used when the member's type is known by name. The other constructor keeps an
				/// inline schema element instead.
				/// </summary>
				public MemberInfo(string xmlSchemaTypeName, string xmlTagName, bool isReadOnly, bool isComplex, string minOccurs, string maxOccurs, string xmlSchemaDataType, string documentation)
				{
					m_xmlSchemaTypeName = xmlSchemaTypeName;
					init (xmlTagName, isReadOnly, isComplex, minOccurs, maxOccurs, xmlSchemaDataType, documentation);
				}

				public MemberInfo(XmlElement xmlSchemaTypeDef, string xmlTagName, bool isReadOnly, bool isComplex, string minOccurs, string maxOccurs, string xmlSchemaDataType, string documentation)
				{
					m_xmlSchemaTypeDef = xmlSchemaTypeDef;
					init(xmlTagName, isReadOnly, isComplex, minOccurs, maxOccurs, xmlSchemaDataType, documentation);
				}

				// Completing initialization of member.
				private void init(string xmlTagName, bool isReadOnly, bool isComplex, string minOccurs, string maxOccurs, string xmlSchemaDataType, string documentation)
				{
					m_xmlTagName = xmlTagName;
					m_isReadOnly = isReadOnly;
					m_isComplex = isComplex;
					if (!minOccurs.Equals(""))
					{
						m_minOccurs = minOccurs;
					}
					if (!maxOccurs.Equals(""))
					{
						m_maxOccurs = maxOccurs;
					}
					m_xmlDatatype = DatatypeToDcdType(xmlSchemaDataType);
					m_documentation = documentation;
				}

				// Attempts to convert a XS type into an appropriate DCD type
				public static string DatatypeToDcdType(string xsSchemaDatatype)
				{
					string retVal = null;

					switch (xsSchemaDatatype)
					{
						case "xs:string":		// Standard strings
							retVal = "string";
							break;
						case "xs:boolean":		// BOOLEAN values, true|false|0|1
							retVal = "boolean";
							break;
						case "xs:float":		// GalderaR4
							retVal = "r4";
							break;
						case "xs:double":		// GalderaR8
							retVal = "r8";
							break;
						case "xs:decimal":		// GalderaR8 with specific (count|fractional) components
							retVal = "r8";
							break;
						case "xs:duration":		// string values formatted for durations
							retVal = "string";
							break;
						case "xs:dateTime":		// GalderaDate formatted YYYY-MM-DDTHH:MI:SS
							retVal = "dateTime";
							break;
						case "xs:time":			// GalderaTime formatted HH:MI:SS
							retVal = "time";
							break;
						case "xs:date":			// GalderaDate formated YYYY-MM-DD
							retVal = "date";
							break;
						case "xs:gYearMonth":	// string formatted YYYY-MM
							retVal = "string";
							break;
						case "xs:gYear":		// string formatted YYYY
							retVal = "string";
							break;
						case "xs:gMonthDay":	// string formatted MM-DD
							retVal = "string";
							break;
						case "xs:gDay":			// string formatted DD
							retVal = "string";
							break;
						case "xs:gMonth":		// string formatted MM and possibly --
							retVal = "string";
							break;
						case "xs:hexBinary":	// string format with hex values
							retVal = "string";
							break;
						case "xs:base64Binary":	// binary data encoded in base64
							retVal = "binbase";
							break;
						case "xs:anyURI":		// string format in URI
							retVal = "string";
							break;
						case "xs:QName":		// string format QName [prefix:]local
							retVal = "string";
							break;
						case "xs:NOTATION":		// string format QName that matches a notation declaration
							retVal = "string";
							break;
						case "xs:normalizedString":		// string, may not contain CR,LF or Tab
							retVal = "string";
							break;
						case "xs:token":		// string, no leading/trailing space
							retVal = "string";
							break;
						case "xs:language":		// string, RFC 3066 language identifier
							retVal = "string";
							break;
						case "xs:IDREFS":		// list of string
							retVal = "string";
							break;
						case "xs:ENTITIES":		// list of string
							retVal = "string";
							break;
						case "xs:NMTOKEN":		// string (NMTOKEN) (http://www.w3.org/TR/REC-xml/#NT-Nmtoken)
							retVal = "string";
							break;
						case "xs:NMTOKENS":		// list of string
							retVal = "string";
							break;
						case "xs:Name":			// string (See XML spec for allowed characters)
							retVal = "string";
							break;
						case "xs:NCName":		// "string" (See XML spec for allowed characters), "Name" without ':'
							retVal = "string";
							break;
						case "xs:ID":			// "string", identifier token
							retVal = "string";
							break;
						case "xs:IDREF":		// "string", Reference back to XML ID
							retVal = "string";
							break;
						case "xs:ENTITY":		// "string", refers to un-parsed entity declared in DTD
							retVal = "string";
							break;
						case "xs:integer":		// i4 of any length
							retVal = "i4";
							break;
						case "xs:nonPositiveInteger":	// i4 of any length that is <= 0
							retVal = "i4";
							break;
						case "xs:negativeInteger":		// i4 of any length that is <= -1
							retVal = "i4";
							break;
						case "xs:long":					// i8
							retVal = "i8";
							break;
						case "xs:int":					// i4
							retVal = "i4";
							break;
						case "xs:short":				// i2
							retVal = "i2";
							break;
						case "xs:byte":					// i1
							retVal = "i1";
							break;
						case "xs:nonNegativeInteger":	// ui4
							retVal = "ui4";
							break;
						case "xs:unsignedLong":			// ui8
							retVal = "ui8";
							break;
						case "xs:unsignedInt":			// ui4
							retVal = "ui4";
							break;
						case "xs:unsignedShort":		// ui2
							retVal = "ui2";
							break;
						case "xs:unsignedByte":			// ui1
							retVal = "ui1";
							break;
						case "xs:positiveInteger":		// i4 of any length that is >= 1
							retVal = "i4";
							break;
						case "xs:anySimpleType":
							retVal = "xml.node";
							break;
						default:
							retVal = xsSchemaDatatype;
							break;
					}

					return retVal;
				}


				/// <summary>
				/// The sentinel used for "unbounded" in both directions. Setting exactly this value
				/// stores "unbounded" again.
				/// </summary>
				public static int UNBOUNDED
				{
					get
					{
						return 32252;
					}
				}

				public string XmlTagName
				{
					get
					{
						return m_xmlTagName;
					}
					set
					{
						m_xmlTagName = value;
					}
				}

				public string XsTypeName
				{
					get
					{
						return m_xmlSchemaTypeName;
					}
					set
					{
						m_xmlSchemaTypeName = value;
					}
				}

				public XmlElement XsTypeDef
				{
					get
					{
						return m_xmlSchemaTypeDef;
					}
				}

				/// <summary>
				/// "Attribute" here means any non-complex member, which includes restriction
				/// members and xs:any, not only XML attributes.
				/// </summary>
				public bool IsAttribute
				{
					get
					{
						return !m_isComplex;
					}
				}

				public bool IsReadOnly
				{
					get
					{
						return m_isReadOnly;
					}
				}

				public bool IsComplex
				{
					get
					{
						return m_isComplex;
					}
				}

				public int CardinalityMin
				{
					get
					{
						if (m_minOccurs.Equals("unbounded"))
						{
							return UNBOUNDED;
						}
						// Any text other than a number or "unbounded" makes int.Parse throw, and
						// the enclosing import then fails.
						return int.Parse(m_minOccurs);
					}
					set
					{
						if (value == UNBOUNDED)
						{
							m_minOccurs = "unbounded";
						}
						else
						{
							m_minOccurs = value.ToString();
						}
					}
				}

				public int CardinalityMax
				{
					get
					{
						if (m_maxOccurs.Equals("unbounded"))
						{
							return UNBOUNDED;
						}
						return int.Parse(m_maxOccurs);
					}
					set
					{
						if (value == UNBOUNDED)
						{
							m_maxOccurs = "unbounded";
						}
						else
						{
							m_maxOccurs = value.ToString();
						}
					}
				}

				public string XmlDataType
				{
					get
					{
						return m_xmlDatatype;
					}
				}

				public string Documentation
				{
					get
					{
						if (m_documentation != null && m_documentation.Equals(""))
						{
							return null;
						}

						return m_documentation;
					}
					set
					{
						m_documentation = value;
					}
				}
			}

			#endregion
		}

		#endregion


		/// <summary>
		/// Derives a Java package and a .NET namespace from an http namespace URI. Host "a.b.c"
		/// with path "x/y" gives "c.b.x.y" and "B.X.Y".
		/// </summary>
		private void SetupAutoGeneratePackageNames(bool autoGeneratePackageNames, string boNamespace)
		{
			m_autoGeneratePackageNames = autoGeneratePackageNames;
			// Both builders are emptied before the flag check, so an import without
			// auto-generation carries no names left from an earlier one.
			m_javaPackageName.Remove(0, m_javaPackageName.Length);
			m_dotNetNamespace.Remove(0, m_dotNetNamespace.Length);

			if (!m_autoGeneratePackageNames)
			{
				return;
			}

			assume(boNamespace.StartsWith("http://"), "Namespace for the BOL is incorrect, namespace: " + boNamespace);
			// A "/" must follow the host. Without one, Substring with a length of -1 throws, and
			// the import is recorded as a failure.
			string prefix = boNamespace.Substring("http://".Length);
			string path = prefix.Substring(prefix.IndexOf("/")+1);
			prefix = prefix.Substring(0, prefix.IndexOf("/"));
			bool first = true;

			// host parts in reverse order, the leading host part is skipped
			string[] hostParts = prefix.Split('.');
			// Goes over the host parts from last to first, stopping before the first one. The
			// first pass, the last host part, is written to the Java name only.
			for (int i = hostParts.Length - 1; i > 0; i--)
			{
				m_javaPackageName.Append(hostParts[i] + ".");
				if (first)
				{
					first = false;
				}
				else
				{
					m_dotNetNamespace.Append(char.ToUpper(hostParts[i][0]));
					m_dotNetNamespace.Append(hostParts[i].Substring(1) + ".");
				}
			}
			// Every path segment is capitalised for .NET. An empty segment, for example from a
			// trailing slash, makes the indexing of name[0] throw.
			foreach (string name in path.Split('/'))
			{
				m_javaPackageName.Append(name + ".");
				m_dotNetNamespace.Append(char.ToUpper(name[0]));
				m_dotNetNamespace.Append(name.Substring(1) + ".");
			}
			assume((m_dotNetNamespace.Length > 0), "Incorrect namespace ('" + boNamespace + "') specified");
			// Removes the trailing dot left by the last append in each builder.
			m_javaPackageName.Remove(m_javaPackageName.Length - 1, 1);
			m_dotNetNamespace.Remove(m_dotNetNamespace.Length - 1, 1);
		}

		// Adds a java package name and Dot Net namespace attribute to any definition node
		private void AddPackageInfoToDef(XmlElement dcdDefinition)
		{
			// Writes the names from the most recent SetupAutoGeneratePackageNames call, and
			// nothing at all when auto-generation is off.
			if (m_autoGeneratePackageNames)
			{
				dcdDefinition.SetAttribute("JavaPackage", m_javaPackageName.ToString());
				dcdDefinition.SetAttribute("Namespace", m_dotNetNamespace.ToString());
			}
		}

		// Helper function that throws and exception if a code assumption is incorrect.
		private static void assume(bool test, string errorMessage)
		{
			// A failed check throws a plain Exception, which the import methods record as a
			// failure for the current object.
			if (!test)
			{
				throw new Exception(errorMessage);
			}
		}

		private int getCounterFor(String s)
		{
			// Increments by removing and re-adding the key. It returns 1 for the first repeat of a
			// name, then 2, and so on.
			if(s_counter.ContainsKey(s))
			{
				int result = (int)s_counter[s];
				s_counter.Remove(s);
				s_counter.Add(s, ++result);
				return result;
			}
			else
			{
				s_counter.Add(s, 1);
				return 1;
			}
		}

		/// <summary>
		/// With no type, the identifier itself is used. A non-leaf gets its local type name. A leaf
		/// keeps its identifier unless another type already took it.
		/// </summary>
		private string GenElementName(String name, String type, String impName, bool bleaf)
		{
			// null happens when the type is not found
			if(type==null||type.Equals(""))
				return name;
			else {
				// check if it is an impex : if so return impexName as name
				if(!bleaf)
					return impName;
				else {
					// Check added for BOR_XML_SCHEMA_TYPES!
					String tmp = name;
					// Conflicting leaves are numbered from 2. "Code" first issued for "bo:A" and
					// then requested for "bo:B" becomes "Code_2". If "Code_2" also belongs to a
					// different type, it becomes "Code_3".
					int index = 2;
					while(true) {
						if(returnedNames.ContainsKey(name)) {
							String foundType = (String)returnedNames[name];
							// The same name and type pair returns the existing name, so the shared
							// ElementDef is reused.
							if(foundType.Equals(type)) {
								// element was already generated and returned
								return name;
							} else {
								name = tmp+"_"+index;
							}
						} else {
							returnedNames.Add(name, type);
							return name;
						}
						index++;
					}
				}
			}
		}

		private void resetElementNames ()
		{
			// Called before each generation, so names handed out in one import do not force
			// suffixes in the next.
			returnedNames.Clear();
		}
	}
}
