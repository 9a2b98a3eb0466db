using System;
using System.Collections;
using System.Xml;
using com.solralio.importer.viper;
using OpenWorld.Adapter.Boi;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Importer;


namespace AlvaTra.Studio.Importer.COM
{
   /// <summary>
   /// Imports COM interfaces into QCD files. getInterfaces must run before ImportInterface, because
   /// the interface table is only filled there.
   /// </summary>
   public class COMImporterImpl: CommonImporter
   {
      /// <summary>
      /// Maps interface name to its Interface object. It is rebuilt on each getInterfaces call, and
      /// a duplicate name makes Hashtable.Add throw, which aborts the whole listing.
      /// </summary>
      Hashtable ht_Interfaces;
      TypeLibManager m_manager = new TypeLibManager();
      ArrayList      m_classList = new ArrayList();
	  /// <summary>
	  /// Holds per-method-name suffix counters for renamed duplicate queries. It is never cleared,
	  /// so the counts carry over across interfaces and across libraries.
	  /// </summary>
	  Hashtable hCounter = new Hashtable();

      public COMImporterImpl(COMImporter COMImporter)
         :base(COMImporter)
      {
      }

      /// <summary>
      /// Adds the manager for retreiving type libraries, interfaces
      /// and methods to the session object.
      /// </summary>
      /// <param name="session">Session the manager is added to</param>
      public override void AddToSession(UserSession session)
      {
         session.addManager(this.m_manager);
      }


      /// <summary>
      /// This method initializes the manager. The manager is responsible
      /// for retrieving information about the type libraries
      /// and their interfaces.
      /// </summary>
      /// <param name="busComponent">Busines Component to importer information from.</param>
      public void Initialize(string busComponent)
      {
         try
         {
            this.m_manager.initialize(busComponent);
         }
         catch (Exception e)
         {
            // A failure is reported here rather than rethrown, so later calls run against a
            // manager that was never initialized.
            ErrorDialog.Show("Initialize manager failed", null, System.Windows.Forms.MessageBoxIcon.Hand, e);
            return;
         }

      }

      /// <summary>
      /// Closes the manager
      /// </summary>
      public void Close()
      {
         this.m_manager.close();
      }

      /// <summary>
      /// Retrieves all type libraries and
      /// reports each of them as a received item
      /// </summary>
      public void getTypeLibraries()
      {
         try
         {
            GetTypeLibsReturn gtlr = this.m_manager.getTypeLibs();
            TypeLibs p_typeLibs = new TypeLibs(gtlr.getGetTypeLibs());
            int count = p_typeLibs.count();

            for (int i = 0; i < count; i++)
            {
               string typeLibId = p_typeLibs.getTypeLibId(i);
               string typeLibFile = p_typeLibs.getTypeLibFile(i);
               OnItemReceived(typeLibId, typeLibFile);
            }
         }
         catch (System.Exception e)
         {
            // Errors are shown to the user and swallowed. Any items reported before the failure
            // stay in the list.
            ErrorDialog.Show("Retrieve list of assemblies failed: "+e.Message, null, System.Windows.Forms.MessageBoxIcon.Hand, e);
         }
      }

      /// <summary>
      /// Imports the selected type library and reports
      /// each of its interfaces as a received item
      /// </summary>
      public void getInterfaces(string selectedTypeLibFile)
      {
		try
		{
			ImportTypeLibReturn itlr = this.m_manager.importTypeLib(selectedTypeLibFile);
			TypeLib p_typeLib = new TypeLib(itlr.getImportTypeLib());
			if (p_typeLib.hasErrorText())
			{
				// An error text from the service is turned into an exception, so it goes to the
				// same dialog as a transport failure.
				throw new System.Exception(p_typeLib.getErrorText());
			}

			ht_Interfaces = new Hashtable();
			int count = p_typeLib.countInterfaces();

			for (int i = 0; i < count; i++)
			{
				Interface p_interface = p_typeLib.getInterface(i);
				string name = p_interface.getName();
				string coclassName = p_interface.getCoClassName();
				string guid = p_interface.getCoClassGUID();

				OnItemReceived(name, coclassName + ", " + guid);
				this.ht_Interfaces.Add(name,p_interface);
			}


			// Results from a previous library are cleared only after the new interface list has
			// loaded. If loading fails, the old results stay.
			m_succeeded.Clear();
			m_failed.Clear();

		}
		catch(Exception e)
		{
			ErrorDialog.Show("Retrieve list of interfaces from TypeLibrary failed",e.Message, System.Windows.Forms.MessageBoxIcon.Hand, e); 
		}
      }

      public void ImportInterface(string Interface)
      {
         try
         {
            // This lookup gives null for a name that was not listed, or when getInterfaces has not
            // run. The null dereference then lands in m_failed rather than escaping.
            com.solralio.importer.viper.Interface p_Int = (com.solralio.importer.viper.Interface)ht_Interfaces[Interface];
            Methods    p_methods = p_Int.getMethods();
            string     coClassGUID = p_Int.getCoClassGUID();
            string     resultMessage = GenerateQCDFile(Interface, coClassGUID, p_methods);
            // Keyed by interface name. Importing the same interface twice makes Add throw, and
            // that lands the second import in m_failed.
            this.m_succeeded.Add(Interface, resultMessage);
         }
         catch(Exception e)
         {
            this.m_failed.Add(Interface, new Exception("Retrieve methods of interface '"+ Interface + "' failed :" +e.ToString()));
         }
      }

      private string GenerateQCDFile(string sInterfaceName, string sImplName, Methods mMethods)
      {
         XmlDocument doc = CreateNewDocument("QCD");
         string sClassName = CreateManager(doc, sInterfaceName, sImplName, mMethods);
         // The file name comes from the manager type name, so two interfaces whose names map to
         // the same identifier write the same file.
         string filename = sClassName+".qcd";
         SaveFile(doc, filename);

         return "Generated '"+ filename +"' containing "+ mMethods.count() + " method(s)";
      }

      
      /// <summary>
      /// Creates the manager for the given interface and
      /// a query for each of its methods
      /// </summary>
      /// <param name="doc">QCD document</param>
      /// <param name="sInterfaceName">Interface you want to create a manager for</param>
      /// <param name="sImplName">Name of the implementation</param>
      /// <param name="mMethods">methods you want to create queries for</param>
      private string CreateManager(XmlDocument doc, string sInterfaceName, string sImplName, Methods mMethods)
      {
		 String implClassName = sImplName;
         string sManagerName = Identifier(sInterfaceName + "Manager", IdentifierStartCharacter.Upper);

         XmlElement managerDef = doc.CreateElement("ManagerDef");
         managerDef.SetAttribute("Type", sManagerName);
         doc.DocumentElement.AppendChild(managerDef);

         int methodCount = mMethods.count();

         for (int i = 0; i < methodCount; i++)
         {
            string methodName = mMethods.getMethodName(i);

            // An overloaded method keeps its first name. Later ones get a suffix such as Foo_1,
            // then Foo_2, with the counter shared across the whole session.
            if (IsQueryDefPresent(doc, methodName)) 
            {
               methodName = methodName + "_"+ getCounterFor(methodName);
            }

            // The returned element is the Query element, which is not attached anywhere. The
            // QueryDef it describes is already appended to the document root by CreateQuery.
            XmlElement query = CreateQuery(doc, methodName, mMethods.getMethodReturnType(i), mMethods.getMethodParameters(i), implClassName);
            managerDef.AppendChild(query);
         }

		 return sManagerName;
      }

	  private int getCounterFor(string s)
	  {
		  // Stores an incremented value. The first call for a name returns 1, the next returns 2.
		  if (hCounter.ContainsKey(s)) 
		  {
			  int i = (int)hCounter[s];
			  hCounter.Remove(s);
			  i += 1;
			  hCounter.Add(s, i);
			  return i;
		  }
		  hCounter.Add(s,1);
		  return 1;
	  }

      /// <summary>
      /// Creates a query element containing all information
      /// about a method and its parameters
      /// </summary>
      /// <param name="doc">QCD document</param>
      /// <param name="impMethodName">Name of the implementation method</param>
      /// <param name="MethodType">Methodreturntype</param>
      /// <param name="p_parameters">all input and output parameters of the method</param>
      /// <param name="impClassName">Name of the implementation class in which the impMethod is generated</param>
      /// <returns>a valid query element</returns>
      private XmlElement CreateQuery(XmlDocument doc,
         string impMethodName,
         string MethodType,
         Parameters p_parameters,
         string impClassName)
      {
		 string sQueryName = Identifier(impMethodName, IdentifierStartCharacter.Upper);
         XmlElement query = doc.CreateElement("QueryDef");

         // Query / Type Attribute
         query.SetAttribute("Type", sQueryName);
		 query.SetAttribute("Language", "GalderaDLL");
         // The QueryDef goes under the document root, not under the manager definition.
         doc.DocumentElement.AppendChild(query);
	

         // Query / Dll Element
         XmlElement dllElement = doc.CreateElement("DLL");
         dllElement.InnerText = impClassName;
         query.AppendChild(dllElement); 

         // Query / Method Element
         XmlElement method = doc.CreateElement("Method");
         if (!MethodType.Equals("void"))
         {
            method.SetAttribute("Scope", "Out");
            // The return-value data element is keyed by the raw method name. It is created at most
            // once, and CreateReturnObjectElement checks again using the identifier form.
            if (!IsElementDefPresent(doc, impMethodName))
            {
               XmlElement elementDef = doc.CreateElement("ElementDef");
               elementDef.SetAttribute("Id", impMethodName);
               elementDef.SetAttribute("Type", impMethodName);
               elementDef.SetAttribute("Model", "Data");
               elementDef.SetAttribute("Datatype", MethodType);
               doc.DocumentElement.AppendChild(elementDef);
            }
         }
         method.InnerText = impMethodName;

         query.AppendChild(method); 

         // Query / Parameters
         XmlElement paramList = doc.CreateElement("Parameters");
         for (int i = 0; i < p_parameters.count(); i++)
         {
            XmlElement parameter = CreateParameterElement(doc,
                                                         p_parameters.getParameterName(i), 
                                                         p_parameters.getParameterType(i),
                                                         p_parameters.getParameterScope(i));
            paramList.AppendChild(parameter);
         }
         query.AppendChild(paramList);

         // Query / ReturnObject element
         XmlElement returnElement = doc.CreateElement("Return");

         // This runs after the parameter elements, so ElementDefs for parameters come before the
         // return object's ElementDef in the document.
         XmlElement returnObject = CreateReturnObjectElement(doc, impMethodName, MethodType, p_parameters, impClassName);
         returnElement.AppendChild(returnObject);

         query.AppendChild(returnElement); 

         // Query / Query element
         XmlElement queryElement = doc.CreateElement("Query");
         queryElement.InnerText = sQueryName;

         return queryElement;
      }

      /// <summary>
      /// Create a XML QueryParameter element that
      /// contains the attributes: name, type en scope
      /// </summary>
      /// <param name="doc">QCD Document</param>
      /// <param name="impParameterName">Name of the parameter</param>
      /// <param name="parameterType">Datatype of the parameter</param>
      /// <param name="parameterScope">Scope: In, InOut or Out</param>
      /// <returns>parameter element containing all information of a query parameter</returns>
      private XmlElement CreateParameterElement(XmlDocument doc, string impParameterName, string parameterType, string parameterScope)
      {
         string elementId = Identifier(impParameterName, IdentifierStartCharacter.Upper);
         
         // A non-null result means a new ElementDef must be written under that id. Null means a
         // matching one already exists and is reused.
         string sFound = CheckParameterName(doc, elementId, parameterType);
         if (sFound!=null) 
         {
            elementId = sFound;
            
            XmlElement elementDef = doc.CreateElement("ElementDef");
            elementDef.SetAttribute("Id", elementId);
            elementDef.SetAttribute("Type", impParameterName);
            elementDef.SetAttribute("Model", "Data");
            elementDef.SetAttribute("Datatype", parameterType);
            doc.DocumentElement.AppendChild(elementDef);
         }

         XmlElement parameter = doc.CreateElement("Element");
         parameterScope = getCorrectScope(parameterScope);
         parameter.SetAttribute("Scope", parameterScope);
         parameter.InnerText = elementId;

         return parameter;
      }


      /// <summary>
      /// Create XML ReturnObject element that is built up
      /// with a ElementDef that => parameter(s) 
      /// and an parameter element which contains the name of the value that is returned,
      /// and a Group element that wraps al elements that should be returned
      /// </summary>
      /// <param name="doc">QCD document</param>
      /// <param name="impMethodName">MethodName</param>
      /// <param name="MethodType">Methodreturntype</param>
      /// <param name="p_parameters">Method parameters</param>
      /// <param name="impClassName">Name of the implementation</param>
      /// <returns>Return element containing the return object of the query</returns>
      private XmlElement CreateReturnObjectElement(XmlDocument doc,
         string impMethodName,
         string MethodType,
         Parameters p_parameters,
         string impClassName)
      {
         string elementId = Identifier(impMethodName, IdentifierStartCharacter.Upper);
         string elementType = impMethodName;

         // For example, method getName gives the return object id GetNameReturn, which wraps the
         // return value and every parameter that is not "in".
         string returnObjectName = Identifier(impMethodName + "Return", IdentifierStartCharacter.Upper);

         XmlElement returnObject = doc.CreateElement("ElementDef");
         returnObject.SetAttribute("Id", returnObjectName);
         returnObject.SetAttribute("Type", elementType);
         returnObject.SetAttribute("Model", "Elements");
         doc.DocumentElement.AppendChild(returnObject);

         XmlElement groupElement = doc.CreateElement("Group");
         // The group is always written, even for a void method that has only "in" parameters,
         // where it stays empty.
         groupElement.SetAttribute("Occurs", "Required");
         returnObject.AppendChild(groupElement);

         if (!MethodType.Equals("void"))
         {
            if (!IsElementDefPresent(doc, elementId))
            {
               XmlElement elementDef = doc.CreateElement("ElementDef");
               elementDef.SetAttribute("Id", elementId);
               elementDef.SetAttribute("Type", impMethodName);
               elementDef.SetAttribute("Model", "Data");
               elementDef.SetAttribute("Datatype", MethodType);
               doc.DocumentElement.AppendChild(elementDef);
            }

            XmlElement groupElemEl = doc.CreateElement("Element");
            groupElemEl.InnerText = elementId;
            groupElement.AppendChild(groupElemEl);  
         }

         for (int i = 0; i < p_parameters.count(); i++)
         {
            string scope = p_parameters.getParameterScope(i);
            
            // This match is case-sensitive, so only a lowercase "in" is excluded from the returned
            // group.
            if (scope.Equals("in"))
            {
               continue;
            }

            string parameterName = Identifier(p_parameters.getParameterName(i), IdentifierStartCharacter.Upper);
            
            XmlElement param = doc.CreateElement("Element");
            param.InnerText = parameterName;
            groupElement.AppendChild(param);
         }

         XmlElement elementEl = doc.CreateElement("Element");
         elementEl.InnerText = returnObjectName;
         
         return elementEl;
      }

      private string getCorrectScope(string scope_in)
      {
         if (scope_in.Equals("in"))
         {
            return "In";
         }

         if (scope_in.Equals("inout"))
         {
            return "InOut";
         }

         if (scope_in.Equals("out"))
         {
            return "Out";
         }

         // Values other than the three lowercase forms are passed through unchanged.
         return scope_in;
      }
   }
}
