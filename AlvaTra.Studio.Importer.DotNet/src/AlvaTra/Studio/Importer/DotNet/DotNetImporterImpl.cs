/*
 * Turns classes of a .Net assembly into QCD XML files through an AssemblyInfoManager proxy.
 * Initialize must run first. getAssemblies and getClasses report their items through
 * OnItemReceived, and getClasses also stores the chosen assembly, which ImportClass and
 * CreateQuery later put into every DLL reference. ImportClass fetches a class's methods;
 * GenerateQCDFile, CreateManager and CreateQuery with its helpers then build one document holding
 * a ManagerDef with one Query per method, plus QueryDef and ElementDef entries at the root. Each
 * class's outcome is recorded in m_succeeded or m_failed, which getClasses clears.
 */
namespace AlvaTra.Studio.Importer.DotNet
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Xml;
    using OpenWorld.Adapter.Boi;
    using AlvaTra.Studio.Framework;
    using AlvaTra.Studio.Framework.Dialogs;
    using AlvaTra.Studio.Framework.Importer;
    using com.solralio.importer.dotnet;

    public class DotNetImporterImpl : CommonImporter
    {
        /// <summary>
        /// Issues the getAssemblies, getClasses and getMethodInfo calls; AddToSession registers it
        /// with the session and Close shuts it.
        /// </summary>
        private AssemblyInfoManager m_manager = new AssemblyInfoManager();
        private ArrayList m_classList = new ArrayList();
        /// <summary>
        /// Empty until getClasses sets it; until then every "class, assembly" string built from it
        /// ends with an empty assembly part after ", ".
        /// </summary>
        private string m_selectedAssembly = "";

        /// <summary>
        /// Holds per-name suffix counters for getCounterFor. The table lives as long as this
        /// object, so the counters are not reset between classes or documents.
        /// </summary>
        private Hashtable hCounter = new Hashtable();

        public DotNetImporterImpl(DotNetImporter DotNetImporter)
            : base(DotNetImporter)
        {
        }

        public override void AddToSession(UserSession session)
        {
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
                // The failure is shown to the user and not rethrown, so the caller cannot tell
                // from the return that initialization failed.
                ErrorDialog.Show("Initialize manager failed", null, MessageBoxIcon.Error, e);
            }
        }

        public void Close()
        {
            m_manager.close();
        }

        public void getAssemblies()
        {
            try
            {
                // The fixed value 3 is sent as the Caches argument. Any exception here or in the
                // loop, including one from a null result, ends the whole listing with a single
                // error dialog.
                AssembliesReturn retObj = m_manager.getAssemblies(3);
                com.solralio.importer.dotnet.Assemblies assemblies = new com.solralio.importer.dotnet.Assemblies(retObj.getAssemblies());
                int assembliesCount = assemblies.count();

                for (int i = 0; i < assembliesCount; i++)
                {
                    string name = assemblies.getAssemblyName(i);

                    // Each entry must look like "<part1>, <part2>". For "x.dll, Foo" the comma is
                    // at index 5, so assemblyPath is "x.dll" and assemblyName starts two
                    // characters later at index 7 with length 3, giving "Foo". An entry without a
                    // comma gives -1 here, Substring throws, and the remaining entries are
                    // skipped.
                    int indexOfCommaSign = name.IndexOf(",");
                    string assemblyPath = name.Substring(0, indexOfCommaSign);
                    string assemblyName = name.Substring(indexOfCommaSign + 2, name.Length - (indexOfCommaSign + 2));

                    OnItemReceived(assemblyPath, assemblyName);
                }

            }
            catch (Exception e)
            {
                ErrorDialog.Show("Retrieve list of assemblies failed: " + e.Message, null, MessageBoxIcon.Error, e);
            }
        }

        public void getClasses(string selectedAssembly)
        {
            // Stored before the call, so ImportClass uses this assembly even if the listing fails.
            m_selectedAssembly = selectedAssembly;

            try
            {
                ClassesReturn retObj = m_manager.getClasses(selectedAssembly);
                com.solralio.importer.dotnet.Classes classes = new com.solralio.importer.dotnet.Classes(retObj.getClasses());
                int classesCount = classes.count();

                for (int i = 0; i < classesCount; i++)
                {
                    string className = classes.getClassName(i);
                    // Class names are reported with an empty second value.
                    OnItemReceived(className, "");
                }
                // Results from the previous assembly are cleared only after a successful listing;
                // if the listing fails, the old entries stay.
                m_succeeded.Clear();
                m_failed.Clear();
            }
            catch (Exception e)
            {
                ErrorDialog.Show("Retrieve list of classes from assebly '" + selectedAssembly + "' failed: " + e.Message, null, MessageBoxIcon.Error, e);
            }
        }

        public void ImportClass(string ClassName)
        {
            try
            {
                // Builds the qualified form, e.g. "Shop.Customer, Shop" when m_selectedAssembly is
                // "Shop".
                MethodInfoReturn retObj = m_manager.getMethodInfo(ClassName + ", " + m_selectedAssembly);
                com.solralio.importer.dotnet.Methods methods = new com.solralio.importer.dotnet.Methods(retObj.getMethodInfo());

                string resultMessage = GenerateQCDFile(ClassName, methods);

                m_succeeded.Add(ClassName, resultMessage);

            }
            catch (Exception e)
            {
                // Any exception in the try block is wrapped and recorded under the class name
                // rather than shown, so one failing class does not stop the caller from importing
                // the rest.
                m_failed.Add(ClassName, new Exception("Retrieve methods of class '" + ClassName + "' failed: " + e.Message));
            }
        }

        private string GenerateQCDFile(string sClassName, Methods mMethods)
        {
            // Starts a document with root "QCD" from CommonImporter. The file name comes from
            // CreateManager's manager type name, e.g. "CustomerManager" gives
            // "CustomerManager.qcd".
            XmlDocument doc = CreateNewDocument("QCD");

            string fileName = CreateManager(doc, sClassName, mMethods);
            string ofileName = fileName + ".qcd";

            base.SaveFile(doc, ofileName);

            // The count covers every method read, including those renamed with a suffix.
            return "Generated '" + ofileName + "' containing " + mMethods.count() + " method(s)";
        }

        private string CreateManager(XmlDocument doc, string sClassName, Methods mMethods)
        {
            string shortClassName = sClassName;
            // strip BA Package from Class Name
            int i = shortClassName.LastIndexOf('.');
            // For "Shop.Model.Customer" the last dot is at index 10 and the short name becomes
            // "Customer"; a name with no dot keeps its full value.
            if (i >= 0)
            {
                shortClassName = shortClassName.Substring(i + 1);
            }

            // The full dotted name, not the short one, goes into each DLL reference.
            string sClassNameWithBaPackage = sClassName;
            string oClassName = Identifier(shortClassName + "Manager", CommonImporter.IdentifierStartCharacter.UNDERSCORE);

            XmlElement qManagerDef = doc.CreateElement("ManagerDef");
            qManagerDef.SetAttribute("Type", oClassName);
            // ManagerDef is appended before any QueryDef or ElementDef, so it comes first under
            // the root.
            doc.DocumentElement.AppendChild(qManagerDef);

            for (int index = 0; index < mMethods.count(); index++)
            {
                string impMethodName = mMethods.getMethodName(index);
                // A repeated name, as with overloads, gets "_" plus a running count. Assuming
                // Identifier leaves the name unchanged, three "Load" methods become "Load",
                // "Load_1" and "Load_2". Because hCounter lives on the importer, two "Load"
                // methods in a later class become "Load" and "Load_3".
                if (IsQueryDefPresent(doc, impMethodName))
                {
                    impMethodName = impMethodName + "_" + getCounterFor(impMethodName);
                }

                XmlElement qQuery = CreateQuery(doc, impMethodName, mMethods.getMethodReturnType(index), mMethods.getMethodParameters(index), sClassNameWithBaPackage);
                // The Query reference nests inside ManagerDef, while CreateQuery has already put
                // its QueryDef at the root.
                qManagerDef.AppendChild(qQuery);
            }

            return oClassName;
        }

        private int getCounterFor(string s)
        {
            // The first request for a name returns 1 and each later request the next integer;
            // Remove followed by Add replaces the stored count.
            if (hCounter.ContainsKey(s))
            {
                int i = (int)hCounter[s];
                hCounter.Remove(s);
                hCounter.Add(s, ++i);
                return i;
            }
            else
            {
                hCounter.Add(s, 1);
                return 1;
            }
        }

        private XmlElement CreateQuery(XmlDocument doc, string impMethodName, string MethodType, Parameters p_parameters, string impClassName)
        {
            // qMethodName names the QueryDef and the Query reference. The raw impMethodName is
            // kept for the Method text and for some ElementDef attributes.
            string qMethodName = Identifier(impMethodName, CommonImporter.IdentifierStartCharacter.UNDERSCORE);

            XmlElement qQueryDef = doc.CreateElement("QueryDef");
            qQueryDef.SetAttribute("Type", qMethodName);
            qQueryDef.SetAttribute("Language", "GalderaDLL");
            doc.DocumentElement.AppendChild(qQueryDef);

            XmlElement qDLL = doc.CreateElement("DLL");
            // Relies on getClasses having set m_selectedAssembly beforehand.
            qDLL.InnerText = impClassName + ", " + m_selectedAssembly;
            qQueryDef.AppendChild(qDLL);

            XmlElement qMethod = doc.CreateElement("Method");
            // Only the exact lowercase string "void" counts as no return value.
            if (!(MethodType.Equals("void")))
            {
                qMethod.SetAttribute("Scope", "Out");

                // Uses the raw method name as Id and adds the definition only once per Id. It is
                // appended before CreateReturnObjectElement runs, so that method's own check on
                // the Identifier form finds it whenever the two names match.
                if (!(IsElementDefPresent(doc, impMethodName)))
                {
                    XmlElement qReturnType = doc.CreateElement("ElementDef");
                    qReturnType.SetAttribute("Id", impMethodName);
                    qReturnType.SetAttribute("Type", impMethodName);
                    qReturnType.SetAttribute("Model", "Data");
                    qReturnType.SetAttribute("Datatype", MethodType);
                    doc.DocumentElement.AppendChild(qReturnType);
                }
            }

            qMethod.InnerText = impMethodName;
            qQueryDef.AppendChild(qMethod);

            XmlElement qParameters = doc.CreateElement("Parameters");
            for (int i = 0; i < p_parameters.count(); i++)
            {
                // Each parameter becomes an Element carrying its mapped scope;
                // CreateParameterElement may also add an ElementDef for it at the root.
                XmlElement qParameter = CreateParameterElement(doc, p_parameters.getParameterName(i), p_parameters.getParameterType(i), p_parameters.getParameterScope(i));
                qParameters.AppendChild(qParameter);
            }
            qQueryDef.AppendChild(qParameters);

            XmlElement qReturn = doc.CreateElement("Return");
            // The return object's ElementDef is added at the root; only a reference Element goes
            // inside Return.
            XmlElement qReturnObject = CreateReturnObjectElement(doc, impMethodName, MethodType, p_parameters, impClassName);
            qReturn.AppendChild(qReturnObject);
            qQueryDef.AppendChild(qReturn);


            // Create Query Element
            XmlElement qQuery = doc.CreateElement("Query");
            // The caller appends this Query inside ManagerDef.
            qQuery.InnerText = qMethodName;

            return qQuery;
        }


        private XmlElement CreateParameterElement(XmlDocument doc, string impParameterName, string parameterType, string parameterScope)
        {
            string qParameterName = Identifier(impParameterName, CommonImporter.IdentifierStartCharacter.UNDERSCORE);
            // A non-null result from CheckParameterName replaces the name and leads to a new
            // ElementDef, whose Type is still the raw parameter name. A null result keeps the
            // Identifier name and adds no definition.
            string s = CommonImporter.CheckParameterName(doc, qParameterName, parameterType);
            if (s != null)
            {
                qParameterName = s;

                XmlElement qElement = doc.CreateElement("ElementDef");
                qElement.SetAttribute("Id", qParameterName);
                qElement.SetAttribute("Type", impParameterName);
                qElement.SetAttribute("Model", "Data");
                qElement.SetAttribute("Datatype", parameterType);
                doc.DocumentElement.AppendChild(qElement);
            }

            XmlElement qParameter = doc.CreateElement("Element");
            // e.g. "inout" becomes "InOut"; any unmapped value passes through unchanged.
            parameterScope = getCorrectScope(parameterScope);
            qParameter.SetAttribute("Scope", parameterScope);
            qParameter.InnerText = qParameterName;

            return qParameter;
        }

        private XmlElement CreateReturnObjectElement(XmlDocument doc, string impMethodName, string MethodType, Parameters p_parameters, string impClassName)
        {
            string qMethodName = Identifier(impMethodName, CommonImporter.IdentifierStartCharacter.UNDERSCORE);
            string impReturnObjectName = impMethodName;
            // e.g. for method "Load" the Id is Identifier("LoadReturn"), while Type keeps the raw
            // name "Load".
            string qReturnObjectName = Identifier(impMethodName + "Return", CommonImporter.IdentifierStartCharacter.UNDERSCORE);

            XmlElement qReturnObject = doc.CreateElement("ElementDef");
            qReturnObject.SetAttribute("Id", qReturnObjectName);
            qReturnObject.SetAttribute("Type", impReturnObjectName);
            // Unlike the "Data" definitions, this one carries a Group of member Elements instead
            // of a Datatype.
            qReturnObject.SetAttribute("Model", "Elements");
            doc.DocumentElement.AppendChild(qReturnObject);

            XmlElement qGroup = doc.CreateElement("Group");
            qGroup.SetAttribute("Occurs", "Required");
            qReturnObject.AppendChild(qGroup);

            // A void method gets a Group holding only its non-"in" parameters, which may be empty.
            if (!(MethodType.Equals("void")))
            {
                if (!(IsElementDefPresent(doc, qMethodName)))
                {
                    XmlElement qReturnType = doc.CreateElement("ElementDef");
                    qReturnType.SetAttribute("Id", qMethodName);
                    qReturnType.SetAttribute("Type", impMethodName);
                    qReturnType.SetAttribute("Model", "Data");
                    qReturnType.SetAttribute("Datatype", MethodType);
                    doc.DocumentElement.AppendChild(qReturnType);
                }

                XmlElement qReturnValue = doc.CreateElement("Element");
                qReturnValue.InnerText = qMethodName;
                qGroup.AppendChild(qReturnValue);
            }

            for (int i = 0; i < p_parameters.count(); i++)
            {
                string impParameterScope = p_parameters.getParameterScope(i);
                // The match is exact: any scope other than "in", such as "out", "inout" or an
                // empty string, goes into the return group.
                if (!impParameterScope.Equals("in"))
                {
                    string impParameterName = p_parameters.getParameterName(i);
                    // This name comes from Identifier alone, without the CheckParameterName step
                    // that CreateParameterElement applies.
                    string qParameterName = Identifier(impParameterName, CommonImporter.IdentifierStartCharacter.UNDERSCORE);

                    XmlElement qParameter = doc.CreateElement("Element");
                    qParameter.InnerText = qParameterName;
                    qGroup.AppendChild(qParameter);
                }
            }

            XmlElement qReturnObjectElement = doc.CreateElement("Element");
            qReturnObjectElement.InnerText = qReturnObjectName;

            // The reference points at the ElementDef created above through its Id.
            return qReturnObjectElement;
        }

        private string getCorrectScope(string scope_in)
        {
            // Only the exact lowercase "in", "inout" and "out" are mapped; anything else, such as
            // "In" or "", is returned as is.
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

            return scope_in;
        }

    }
}
