/*
 * Turns a chosen set of ERP libraries into generated QCD description files, one file per library.
 * A library manager is set up by Initialize, fills the caller's list through GetList and its item
 * events, and is shut down by Close. The caller collects its picks with ResetList and AddToList,
 * then calls ImportLibraries. For each library, ImportLibraries fetches the signature, builds an
 * XML document through AddManager, AddMethod, AddParameter and AddReturnObject, saves it, and
 * records success or failure in the base class's result tables.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using OpenWorld.Adapter.Boi;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Importer;
using com.solralio.importer.baanerp.dllinfo;

namespace AlvaTra.Studio.Importer.GalderaERP 
{
	public class GalderaERPLibraryImporter : CommonImporter 
	{
		/// <summary>
		/// Set up by Initialize and ended by Close; every other call here goes through it.
		/// </summary>
		private DllInfoManager m_manager = new DllInfoManager();
		/// <summary>
		/// Maps library name to description; keys are unique and Hashtable gives no order, so
		/// libraries are imported in no set order.
		/// </summary>
		private Hashtable m_libraryList = new Hashtable();

		public GalderaERPLibraryImporter(CalmeTia galderaImporter)
			: base(galderaImporter)
		{}

		public override void AddToSession(UserSession session)
		{
			// The session is handed the same manager instance, so it shares whatever state
			// Initialize set up.
			session.addManager(m_manager);
		}

		public void Initialize(string busComponent)
		{
			try
			{
				m_manager.initialize(busComponent);
			}
			catch (Exception e)
			{
				// Failures are shown to the user instead of thrown, so later calls may run against
				// a manager that never initialized.
				ErrorDialog.Show("Initialize manager failed", null, MessageBoxIcon.Hand, e);
			}
		}

		public void Close()
		{
			m_manager.close();
		}

		public void GetList(string package, string module)
		{
			try
			{
				ProgramScriptIterator iterator = m_manager.getDlls(package, package, module, module);
				while (iterator.hasMoreElements())
				{
					ProgramScript p = iterator.nextElement();
					// The name is package, module and library joined with no separator; these
					// joined names are what AddToList and GetDllInfo receive.
					string libraryName = p.getProgramScriptsPackage() + p.getModule() + p.getProgramScriptLibrary();
					OnItemReceived(libraryName, p.getProgramScriptDescription());
				}
			}
			catch (Exception e)
			{
				ErrorDialog.Show("Retrieve list of libraries failed", null, MessageBoxIcon.Hand, e);
			}
		}

		public void ResetList()
		{
			m_libraryList.Clear();
		}

		public bool AddToList(string libraryName, string description)
		{
			// A name that is already listed is refused and its first description is kept; the
			// false result tells the caller it was a duplicate.
			if (m_libraryList.ContainsKey(libraryName))
				return false;

			m_libraryList.Add(libraryName, description);
			return true;
		}

		public void ImportLibraries()
		{
			// The result tables and the cancel flag live in the base class and are reset here, so
			// each run reports only its own libraries.
			m_succeeded.Clear();
			m_failed.Clear();
			m_cancelled = false;

			int processed = 0;
			IDictionaryEnumerator enumerator = m_libraryList.GetEnumerator();
			while (!m_cancelled && enumerator.MoveNext())
			{
				string libraryName = (string)enumerator.Key;
				string description = (string)enumerator.Value;
				// A failing library is recorded in m_failed and the loop goes on to the next one.
				try
				{
					DllInfo di = GetDllInfo(libraryName);
					string description2 = GenerateLibraryBOI(di, description);
					m_succeeded.Add(libraryName, description2);
				}
				catch (Exception e)
				{
					m_failed.Add(libraryName, e);
				}
				processed++;
				// Progress is reported after each library, whether it failed or not.
				OnUpdateProgress(processed, libraryName);
			}

			// Skip the remaining tasks
			while (enumerator.MoveNext() && m_cancelled)
			{
				string libraryName = (string)enumerator.Key;
				m_failed.Add(libraryName, new Exception("cancelled"));
				processed++;
			}
		}

		private DllInfo GetDllInfo(string libraryName)
		{
			// Libraries imported into OpenWorld must start with an alpha
			// character.
			if (!libraryName.StartsWith("o"))
				libraryName = "o" + libraryName;

			DllInfoMethod dllinfo = m_manager.getDllInfo(libraryName);
			int ret = dllinfo.getGetdllinfo();
			// A nonzero status becomes an exception, which ImportLibraries records as a failure
			// for that library.
			if (ret != 0)
				throw new Exception("getDllInfo returns " + ret);
			return dllinfo.getDllInfo();
		}

	    private string GenerateLibraryBOI(DllInfo di, string description)
	    {
		    DllSignature signature = di.getDllSignature();

		    XmlDocument doc = CreateNewDocument("QCD");

		    AddManager(doc, signature, description);

		    // The first character of the DLL name is removed, so a DLL named "otdsls" is saved as
		    // "tdslsManager.qcd".
		    string filename = signature.getDllName().Substring(1) + "Manager.qcd";
		    SaveFile(doc, filename);

		    return "Generated '" + filename + "'";
	    }

		private void AddManager(XmlDocument doc, DllSignature signature, string description)
		{
			string dllName = signature.getDllName();
			// The manager's type is the DLL name without its first character plus "Manager",
			// passed through Identifier.
			string type = Identifier(dllName.Substring(1) + "Manager", IdentifierStartCharacter.Query);
			XmlElement managerDef = doc.CreateElement("ManagerDef");
			managerDef.SetAttribute("Type", type);
			managerDef.SetAttribute("Description", description);
			doc.DocumentElement.AppendChild(managerDef);

			for (int i = 0; i < signature.sizeMethodSignature(); i++)
			{
				MethodSignature methodSignature = signature.getMethodSignatureAt(i);
				AddMethod(doc, managerDef, methodSignature, dllName);
			}
		}

		private void AddMethod(XmlDocument doc, XmlElement managerDef,
			MethodSignature methodSignature, string impDllName)
		{
			string oriType = methodSignature.getMethodName();
			// The raw method name goes into Method and ElementDef, and its Identifier form names
			// the QueryDef and the Query reference, so these two must agree.
			string type = Identifier(methodSignature.getMethodName(), IdentifierStartCharacter.Query);

			XmlElement queryDef = doc.CreateElement("QueryDef");
			queryDef.SetAttribute("Type", type);
			queryDef.SetAttribute("Language", "GalderaDLL");
			// QueryDef goes at the document root, and the ManagerDef only holds a Query element
			// whose text is the same type string.
			doc.DocumentElement.AppendChild(queryDef);

			XmlElement query = doc.CreateElement("Query");
			query.InnerText = type;
			managerDef.AppendChild(query);

			XmlElement dll = doc.CreateElement("DLL");
			dll.InnerText = impDllName;
			queryDef.AppendChild(dll);

			XmlElement method = doc.CreateElement("Method");
			// Only methods with a datatype get an output data element and an Out scope;
			// IsElementDefPresent makes sure each id is defined once per document.
			if (methodSignature.getDatatype() != "")
			{
				if (!IsElementDefPresent(doc, oriType))
				{
					XmlElement elementDef = doc.CreateElement("ElementDef");
					elementDef.SetAttribute("Id", oriType);
					elementDef.SetAttribute("Type", oriType);
					elementDef.SetAttribute("Model", "Data");
					elementDef.SetAttribute("Datatype", methodSignature.getDatatype());
					doc.DocumentElement.AppendChild(elementDef);
				}
				method.SetAttribute("Scope", "Out");
			}
			method.InnerText = oriType;
			queryDef.AppendChild(method);

			XmlElement parameters = doc.CreateElement("Parameters");
			for (int j = 0; j < methodSignature.sizeParameter(); j++)
			{
				Parameter parameter = methodSignature.getParameterAt(j);
				AddParameter(doc, parameters, parameter);
			}
			queryDef.AppendChild(parameters);

			XmlElement ret = doc.CreateElement("Return");
			AddReturnObject(doc, ret, methodSignature);
			queryDef.AppendChild(ret);
		}

		private void AddParameter(XmlDocument doc, XmlElement parameters, Parameter parameter)
		{
			string oriId = parameter.getParameterName();
			string id = Identifier(parameter.getParameterName(), IdentifierStartCharacter.Query);
			// CheckParameterName returns null when no new definition is needed; otherwise its id
			// replaces the Identifier form, and an ElementDef is added for it.
			string newId = CheckParameterName(doc, id, parameter.getDatatype());
		
			if (newId != null) 
			{			
				id = newId;

				XmlElement elementDef = doc.CreateElement("ElementDef");
				elementDef.SetAttribute("Id", id);
				elementDef.SetAttribute("Type", oriId);
				elementDef.SetAttribute("Model", "Data");
				elementDef.SetAttribute("Datatype", parameter.getDatatype());

				// Length is written only for string parameters whose size is positive.
				if (parameter.getElementSize() > 0 &&
					parameter.getDatatype() == "string")
					elementDef.SetAttribute("Length", parameter.getElementSize().ToString());
								
				doc.DocumentElement.AppendChild(elementDef);
			}

			XmlElement element = doc.CreateElement("Element");
			switch (parameter.getScope())
			{
				case "in":
				// Every scope other than exactly "inout" or "out", including an uppercase "IN", is
				// written as In.
				default:
					element.SetAttribute("Scope", "In");
					break;
				case "inout":
					element.SetAttribute("Scope", "InOut");
					break;
				case "out":
					element.SetAttribute("Scope", "Out");
					break;
			}
			element.InnerText = id;
			parameters.AppendChild(element);
		}

		private void AddReturnObject(XmlDocument doc, XmlElement ret, MethodSignature methodSignature)
		{
			string oType = methodSignature.getMethodName();
			string oId = Identifier(methodSignature.getMethodName(), IdentifierStartCharacter.Query);

			string type = methodSignature.getMethodName();
			// The return wrapper uses the method name plus "Return", so method "getOrder" produces
			// the id Identifier("getOrderReturn").
			string id = Identifier(methodSignature.getMethodName() + "Return", IdentifierStartCharacter.Query);

			XmlElement elementDef = doc.CreateElement("ElementDef");
			elementDef.SetAttribute("Id", id);
			elementDef.SetAttribute("Type", type);
			elementDef.SetAttribute("Model", "Elements");
			doc.DocumentElement.AppendChild(elementDef);

			XmlElement element = doc.CreateElement("Element");
			element.InnerText = id;
			ret.AppendChild(element);
			
			XmlElement group = doc.CreateElement("Group");
			// The group lists the method's own data element when it has a datatype, followed by
			// each parameter whose scope is not "in".
			group.SetAttribute("Occurs", "Required");
			elementDef.AppendChild(group);

			if (methodSignature.getDatatype() != "")
			{
				if (!IsElementDefPresent(doc, oId))
				{
					XmlElement elementDefData = doc.CreateElement("ElementDef");
					elementDefData.SetAttribute("Id", oId);
					elementDefData.SetAttribute("Type", oType);
					elementDefData.SetAttribute("Model", "Data");
					elementDefData.SetAttribute("Datatype", methodSignature.getDatatype());
					doc.DocumentElement.AppendChild(elementDefData);
				}
				element = doc.CreateElement("Element");
				element.InnerText = oId;
				group.AppendChild(element);
			}

			for (int j = 0; j < methodSignature.sizeParameter(); j++)
			{
				Parameter parameter = methodSignature.getParameterAt(j);
				if (parameter.getScope() != "in") {
					string dataId = Identifier(parameter.getParameterName(), IdentifierStartCharacter.Query);
					element = doc.CreateElement("Element");
					element.InnerText = dataId;
					group.AppendChild(element);
				}
			}
		}

		protected override void OnUpdateProgress(int processed, string lastLibrary)
		{
			// Integer division rounds down, so 3 of 8 libraries gives 37. With an empty list the
			// import loop never runs, so this method is never called with a count of zero.
			int progress = 100 * processed / m_libraryList.Count;
			string message = 
				"Total number of libraries: " + m_libraryList.Count + " libraries" +
				"\nCurrently imported: " + processed + " libraries" +
				"\nLast library: " + lastLibrary;
			base.OnUpdateProgress(progress, message);
		}
	}
}
