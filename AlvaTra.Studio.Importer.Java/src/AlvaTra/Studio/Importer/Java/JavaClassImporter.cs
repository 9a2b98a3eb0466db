/*
 * Generates one QCD XML definition file per selected Java class, using a ClassInfoManager to fetch
 * class, static-method and business-object metadata. GetList reports the classes of a package
 * through OnItemReceived. ResetList and AddToList build the queue of class names. ImportClasses
 * then turns each queued class into a ManagerDef with one Query per static method, and
 * CreateQuery, CreateReturnObjectElement and CreateBusinessObjectElement add QueryDef, ElementDef
 * and AttributeDef entries at the document root, recursing through complex types. Definitions
 * within one document are guarded by presence checks, so a type shared by several methods or
 * members is defined once.
 */
using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using com.solralio.importer.eltator;

namespace AlvaTra.Studio.Importer.Java
{
	/// <summary>
	/// This class uses the ClassInfoManager (BOI) to import java classes 
	/// within a selected package.
	/// </summary>
	public class JavaClassImporter : Framework.Importer.CommonImporter
	{

		/// <summary>
		/// Metadata connection used by every lookup here; AddToSession registers it with a session,
		/// Initialize opens it and Close releases it.
		/// </summary>
		ClassInfoManager m_manager = new ClassInfoManager();
		/// <summary>
		/// Class names waiting for ImportClasses; AddToList keeps them unique and ResetList empties
		/// the queue.
		/// </summary>
		ArrayList m_classList = new ArrayList();

		public JavaClassImporter(JavaImporter javaImporter) : base(javaImporter) {}

		public override void AddToSession(OpenWorld.Adapter.Boi.UserSession session)
		{
			session.addManager(m_manager);
		}

		public void Initialize(string busComponent)
		{
			try
			{
				// A failure is shown in an error dialog rather than rethrown, so the caller
				// continues even if the manager did not initialize.
				m_manager.initialize(busComponent);
			}
			catch (Exception ex)
			{
				Framework.Dialogs.ErrorDialog.Show("Initialize manager failed", null, MessageBoxIcon.Error, ex);
			}
		}

		public void Close()
        {
			m_manager.close();
        }

		public void GetList(string package)
		{			
			try
			{
				// Names are reported package-qualified, e.g. package "com.x" and class "Foo" give
				// "com.x.Foo", the form ImportClassInfo later splits at the last dot.
				GetClassesRet ret = m_manager.getClasses(package);

				int rc = ret.getGetClasses();
				// A nonzero code becomes an exception so the catch below shows it; no names are
				// reported in that case.
				if (rc != 0)
					throw new Exception("getClasses returns " + rc);

				Classes classes = ret.getClasses();
				for (int i = 0; i < classes.sizeClassName(); i++)
				{
					string name = classes.getClassNameAt(i);
					string fullName = package + "." + name;
					OnItemReceived(fullName, "");
				}
			}
			catch (Exception ex)
			{
				Framework.Dialogs.ErrorDialog.Show("Retrieve list of classes failed: " + ex.Message, null, MessageBoxIcon.Error, ex);
			}

		}

		public void ResetList()
		{
			m_classList.Clear();
		}

		public bool AddToList(string className)
        {
			// A duplicate returns false and leaves the queue unchanged; ArrayList.Contains
			// compares the strings by value.
			if (m_classList.Contains(className))
				return false;

			m_classList.Add(className);
			return true;
        }

        public void ImportClasses()
		{
			// Results and the cancel flag from an earlier run are reset, so each call reports only
			// the current queue.
			m_succeeded.Clear();
			m_failed.Clear();
			m_cancelled = false;

			int processed = 0;
			// The cancel flag is checked before each class, so a cancel takes effect after the
			// class in progress finishes.
			while (m_classList.Count > processed && !m_cancelled)
			{
				string className = (string)m_classList[processed];
				try
				{
					ClassInfo classInfo = ImportClassInfo(className);
					var msg = GenerateClassBOI(classInfo);
					
					// The message stored here has the form "Generated 'FooManager.qcd'".
					m_succeeded.Add(className, msg);
				}
				catch (Exception ex)
				{
					// One failing class is recorded and the loop moves on to the next.
					m_failed.Add(className, ex);
				}
				processed++;
				// Progress counts failed classes too, since processed grows for every attempt.
				OnUpdateProgress(processed, className);
			}
			// After a cancel, the classes not yet attempted are recorded as failed with a
			// "cancelled" exception, so they still appear in the results.
			while (m_classList.Count > processed)
			{
				string className = (string)m_classList[processed];
				m_failed.Add(className, new Exception("cancelled"));
				processed++;
			}
		}

		ClassInfo ImportClassInfo(string className)
		{
			string fullName = "";
			// "com.x.Foo" is split into package "com.x" and class "Foo"; a name with no dot is
			// looked up with an empty package.
			int idx = className.LastIndexOf('.');
			if (idx >= 0)
			{
				fullName = className.Substring(0, idx);
				className = className.Substring(idx + 1);
			}

			ClassInfoRet ret = m_manager.getClassInfo(fullName, className);
			int rc = ret.getGetClassInfo();
			if (rc != 0)
				throw new Exception("getClassInfo returns " + rc);

			return ret.getClassInfo();
		}

		BusinessObjectInfo ImportBusinessObjectInfo(string className)
		{
			
			GetBusinessObjectInfoRet ret = m_manager.getBusinessObjectInfo(className);
			int rc = ret.getGetBusinessObjectInfo();
			if (rc != 0)
				throw new Exception("getBusinessObjectInfo returns " + rc);

			return ret.getBusinessObjectInfo();

		}

		string GenerateClassBOI(ClassInfo classInfo)
		{

			ClassSignature ClassSignature = classInfo.getClassSignature();

			// The root element of this document receives the ManagerDef, every QueryDef and all
			// shared definitions.
			XmlDocument doc = CreateNewDocument("QCD");

			string managerName = CreateManager(doc, ClassSignature);
			// The file is named after the manager, e.g. class "com.x.Foo" gives "FooManager.qcd".
			string docName = managerName + ".qcd";
			SaveFile(doc, docName);
			return "Generated '" + docName + "'";
		}

		string CreateManager(XmlDocument doc, ClassSignature signature)
		{
			string className = signature.getClassName();
			// Only the simple name after the last dot forms the manager name; the full name is
			// kept in classImportName for the DLL elements.
			int idx = className.LastIndexOf('.');
			if (idx >= 0)
			{
				string fullName = className.Substring(0, idx);
				className = className.Substring(idx + 1);
			}
			string classImportName = signature.getClassName();
			string managerName = Identifier(className + "Manager");

			XmlElement elem = doc.CreateElement("ManagerDef");
			elem.SetAttribute("Type", managerName);
			doc.DocumentElement.AppendChild(elem);

			// Only static methods become queries.
			for (int i=0; i<signature.sizeStaticMethodSignature(); i++)
			{
				StaticMethodSignature methodSignature = signature.getStaticMethodSignatureAt(i);
				XmlElement query = CreateQuery(doc, methodSignature, classImportName);
				elem.AppendChild(query);
			}

			return managerName;
		}

		XmlElement CreateQuery(XmlDocument doc, StaticMethodSignature methodSignature, string impClassName)
		{
			string jmname = methodSignature.getStaticMethodName();
			// The query type is the Identifier form of the method name, while jmname keeps the raw
			// Java name for the Method text and ElementDef.
			string query = Identifier(methodSignature.getStaticMethodName());

			XmlElement def = doc.CreateElement("QueryDef");
			def.SetAttribute("Type", query);
			def.SetAttribute("Language", "GalderaDLL");
			// The QueryDef goes to the document root; the ManagerDef only receives the Query
			// element returned at the end.
			doc.DocumentElement.AppendChild(def);

			XmlElement dll = doc.CreateElement("DLL");
			dll.InnerText = impClassName;
			def.AppendChild(dll);

			XmlElement method = doc.CreateElement("Method");

			// Create Return Element definition (if needed)
			if (methodSignature.getDatatype() != "")
			{
				// A non-empty datatype means the method returns a value, so the method is marked
				// Out and a definition named after it is added once per document.
				method.SetAttribute("Scope", "Out");
				if (!IsElementDefPresent(doc, jmname))
				{
					XmlElement elementDef;
					
					elementDef = doc.CreateElement("ElementDef");
					elementDef.SetAttribute("Id", jmname);
					elementDef.SetAttribute("Type", jmname);
					
					// A complex return becomes an Elements definition whose Required group refers
					// to the business object, which CreateBusinessObjectElement defines
					// recursively; a simple return becomes a Data definition with the datatype.
					if (methodSignature.getComplex() == true)
                    {
						elementDef.SetAttribute("Model", "Elements");
						var group = doc.CreateElement("Group");
						group.SetAttribute("Occurs", "Required");
						elementDef.AppendChild(group);

						XmlElement elem = CreateBusinessObjectElement(doc, methodSignature.getDatatype());
						group.AppendChild(elem);
					}
					else
                    {
						elementDef.SetAttribute("Model", "Data");
						elementDef.SetAttribute("Datatype", methodSignature.getDatatype());
					}
					
					doc.DocumentElement.AppendChild(elementDef);
				}
			}
			method.InnerText = jmname;
			def.AppendChild(method);

			XmlElement parameters = doc.CreateElement("Parameters");

			// Create all necessary Parameter Element definitions
			for (int j=0; j<methodSignature.sizeParameter(); j++) 
			{
				Parameter parameter = methodSignature.getParameterAt(j);
				// Parameter elements are appended in signature order.
				XmlElement elem = CreateParameterElement(doc, parameter);
				parameters.AppendChild(elem);
			}
			def.AppendChild(parameters);

			XmlElement Return = doc.CreateElement("Return");
			// The Return element refers to the "...Return" ElementDef that
			// CreateReturnObjectElement adds to the root.
			XmlElement returnElement = CreateReturnObjectElement(doc, methodSignature);
			Return.AppendChild(returnElement);
			def.AppendChild(Return);

			XmlElement queryElement = doc.CreateElement("Query");
			queryElement.InnerText = query;
			// Only this reference is returned; CreateManager appends it under the ManagerDef.
			return queryElement;
		}

		XmlElement CreateParameterElement(XmlDocument doc, Parameter parameter)
		{
			string jmname = parameter.getParameterName();
			string xmlDT = Identifier(parameter.getParameterName());

			XmlElement elem;
			// For a complex parameter, the business-object reference itself is used, its text
			// becomes the name and it receives the Scope attribute.
			if (parameter.getComplex())
			{
				elem = CreateBusinessObjectElement(doc, parameter.getDatatype());
				xmlDT = elem.InnerText;
			}
			else
			{
				// A non-null result from CheckParameterName yields a new Data ElementDef with that
				// Id; on null no definition is added and the Identifier name is used.
				string checkName = CheckParameterName(doc, xmlDT, parameter.getDatatype());
				if (checkName != null)
				{
					xmlDT = checkName;
					XmlElement elementDef = doc.CreateElement("ElementDef");
					elementDef.SetAttribute("Id", xmlDT);
					elementDef.SetAttribute("Type", jmname);
					elementDef.SetAttribute("Model", "Data");
					elementDef.SetAttribute("Datatype", parameter.getDatatype());
					doc.DocumentElement.AppendChild(elementDef);
				}
				elem = doc.CreateElement("Element");
			}
			elem.SetAttribute("Scope", parameter.getScope());
			elem.InnerText = xmlDT;
			return elem;
		}


		XmlElement CreateReturnObjectElement(XmlDocument doc, StaticMethodSignature methodSignature)
		{
			string jmname = methodSignature.getStaticMethodName();
			string xmlDT = Identifier(methodSignature.getStaticMethodName());
			
			string returnJmName = methodSignature.getStaticMethodName();
			// Method "find", for example, gives a definition with Id Identifier("findReturn") and
			// Type "find".
			string returnXmlDT = Identifier(methodSignature.getStaticMethodName() + "Return");
			
			XmlElement returnElem = doc.CreateElement("ElementDef");
			returnElem.SetAttribute("Id", returnXmlDT);
			returnElem.SetAttribute("Type", returnJmName);
			returnElem.SetAttribute("Model", "Elements");
			doc.DocumentElement.AppendChild(returnElem);

			XmlElement group = doc.CreateElement("Group");
			group.SetAttribute("Occurs", "Required");
			returnElem.AppendChild(group);

			// The Required group holds the method's own value first, when it returns one, then one
			// element per parameter whose scope is not "In".
			if (methodSignature.getDatatype() != "")
			{
				// For a complex return no Data definition is added here; the element still refers
				// to the method-named name.
				if (!IsElementDefPresent(doc, xmlDT) && !methodSignature.getComplex())
				{
					XmlElement strReturnElem = doc.CreateElement("ElementDef");
					strReturnElem.SetAttribute("Id", xmlDT);
					strReturnElem.SetAttribute("Type", jmname);
					strReturnElem.SetAttribute("Model", "Data");
					strReturnElem.SetAttribute("Datatype", methodSignature.getDatatype());
					doc.DocumentElement.AppendChild(strReturnElem);
				}
				XmlElement element = doc.CreateElement("Element");
				element.InnerText = xmlDT;
				group.AppendChild(element);
			}

			// Add an Element for each parameter that is not In-only
			for (int i=0; i<methodSignature.sizeParameter(); i++)
			{
				Parameter parameter = methodSignature.getParameterAt(i);
				if (parameter.getScope() != "In")
				{
					string pXmlDT = Identifier(parameter.getParameterName());
					XmlElement element = doc.CreateElement("Element");
					element.InnerText = pXmlDT;
					group.AppendChild(element);
				}
			}

			XmlElement returnDef = doc.CreateElement("Element");
			returnDef.InnerText = returnXmlDT;
			return returnDef;
		}

		XmlElement CreateBusinessObjectElement(XmlDocument doc, string className)
		{
			string javaName = className;
			int idx = className.LastIndexOf('.');
			if (idx >= 0)
			{
				string fullName = className.Substring(0, idx);
				className = className.Substring(idx + 1);
			}
			// Same split as ImportClassInfo: only the part after the last dot names the
			// definition.
			string xmlName = Identifier(className);		// make sure the resulting name is XML-compliant (e.g. starts with a character)

			// When the definition already exists, no metadata is fetched and only a reference
			// element is returned.
			if (!IsElementDefPresent(doc, xmlName))
            {
				var elementDef = doc.CreateElement("ElementDef");
				elementDef.SetAttribute("Id", xmlName);
				elementDef.SetAttribute("Type", xmlName);
				elementDef.SetAttribute("Model", "Elements");
				// The definition is appended before its members are processed, so a recursive
				// reference finds it already present.
				doc.DocumentElement.AppendChild(elementDef);

				// The lookup uses the full Java name, not the shortened one.
				BusinessObjectInfo objInfo = ImportBusinessObjectInfo(javaName);
				Members members = objInfo.getMembers();
				for (int i = 0; i < members.sizeMemberInfo(); i++)
				{
					MemberInfo memberInfo = members.getMemberInfoAt(i);
					// Attribute members become Attribute references directly inside the
					// definition; the others go into groups by cardinality.
					if (memberInfo.getAttribute())
					{
						XmlElement elem = CreateMemberAttribute(doc, memberInfo);
						elementDef.AppendChild(elem);
					}
					else
					{
						XmlElement memberElem = CreateMemberElement(doc, memberInfo);
						var cardinality = GetCardinality(memberInfo.getCardinalityMin(), memberInfo.getCardinalityMax());
						
						// Members with the same cardinality share one Group, created on first use,
						// so groups appear in order of first appearance.
						var group = (XmlElement)elementDef.SelectSingleNode("Group[@Occurs ='" + cardinality + "']");
						if (group == null)
                        {
							group = doc.CreateElement("Group");
							group.SetAttribute("Occurs", cardinality);
							elementDef.AppendChild(group);
						}

						group.AppendChild(memberElem);
					}
				}
			}
			var element = doc.CreateElement("Element");
			element.InnerText = xmlName;
			return element;
		}

		XmlElement CreateMemberElement(XmlDocument doc, MemberInfo memberInfo)
		{
			string jmname = memberInfo.getName();
			string xmlDT = Identifier(memberInfo.getName());
			string datatype = memberInfo.getXmlDataType();

			if (memberInfo.getComplex())
			{
				// A complex member delegates to CreateBusinessObjectElement and gets no ReadOnly
				// flag here.
				return CreateBusinessObjectElement(doc, memberInfo.getJavaDataType());
			}
			// Definitions are shared by Id, so the first member with a given name fixes its Type,
			// Datatype and ReadOnly setting.
			if (!IsElementDefPresent(doc, xmlDT))
            {
				XmlElement elementDef = doc.CreateElement("ElementDef");
				elementDef.SetAttribute("Id", xmlDT);
				elementDef.SetAttribute("Type", jmname);
				elementDef.SetAttribute("Model", "Data");
				elementDef.SetAttribute("Datatype", datatype);
				if (memberInfo.getReadOnly())
					elementDef.SetAttribute("ReadOnly", "True");
				doc.DocumentElement.AppendChild(elementDef);
			}
			XmlElement element = doc.CreateElement("Element");
			element.InnerText = xmlDT;
			return element;
		}

		XmlElement CreateMemberAttribute(XmlDocument doc, MemberInfo memberInfo)
		{
			string jmname = memberInfo.getName();
			string xmlDT = Identifier(memberInfo.getName());
			string datatype = memberInfo.getXmlDataType();

			// As with elements, the first member with a given name fixes the AttributeDef's Name,
			// Datatype and ReadOnly setting.
			if (!IsAttributeDefPresent(doc, xmlDT))
            {
				XmlElement attributeDef = doc.CreateElement("AttributeDef");
				attributeDef.SetAttribute("Id", xmlDT);
				attributeDef.SetAttribute("Name", jmname);
				attributeDef.SetAttribute("Datatype", datatype);
				if (memberInfo.getReadOnly())
					attributeDef.SetAttribute("ReadOnly", "True");

				doc.DocumentElement.AppendChild(attributeDef);
			}

			System.Xml.XmlElement attribute = doc.CreateElement("Attribute");
			attribute.InnerText = xmlDT;
			return attribute;
		}


		/// <summary>
		/// The one-argument form this importer calls: the first letter keeps its case.
		/// </summary>
		static string Identifier(string name)
		{
			return Identifier(name, IdentifierStartCharacter.Unchanged);
		}

		protected override void OnUpdateProgress(int processed, string lastClassName)
		{
			// Called only after at least one class was attempted, so the count is nonzero; integer
			// division gives e.g. 1 of 3 → 33.
			int percentage = 100 * processed / m_classList.Count;
			string message = "Total number of classes: " + m_classList.Count + " classes\nCurrently imported: " + processed + " classes\nLast class: " + lastClassName;
			base.OnUpdateProgress(percentage, message);
		}
    }
}
