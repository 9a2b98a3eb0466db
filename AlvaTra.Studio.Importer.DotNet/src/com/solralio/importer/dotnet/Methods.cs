/*
 * Reads the method-info XML into parallel indexed lists. Methods takes the root element's first
 * child and treats each of its children as a method with Name and ReturnType attributes. It builds
 * a Parameters object from that method's children, each carrying Name, Type and Scope attributes.
 * DotNetImporterImpl walks these by index, and the getters return "" or null when the index is out
 * of range.
 */
namespace com.solralio.importer.dotnet
{
    using System;
    using System.Collections;
    using System.Xml;
    using OpenWorld.Adapter.Boi;

    public class Parameters
    {
        /// <summary>
        /// The three lists are filled together, so one index addresses the name, type and scope of
        /// the same parameter.
        /// </summary>
        private ArrayList vPName = new ArrayList();
        private ArrayList vPType = new ArrayList();
        private ArrayList vPScope = new ArrayList();

        public Parameters(XmlNodeList nParameters)
        {
            for (int i = 0; i < nParameters.Count; i++)
            {
                System.Xml.XmlNode nParameter = nParameters.Item(i);
                // Every child must be an element; a comment node makes this cast throw
                // InvalidCastException.
                XmlElement element = (XmlElement) nParameter;

                // A missing attribute reads as "", which getCorrectScope passes through unchanged
                // for Scope.
                vPName.Add(element.GetAttribute("Name"));
                vPType.Add(element.GetAttribute("Type"));
                vPScope.Add(element.GetAttribute("Scope"));
            }
        }

        public int count()
        {
            return vPName.Count;
        }

        public string getParameterName(int index)
        {
            if (index >= 0 && index < count()) {
                string res = (string) vPName[index];
                return res;
            }
            return "";
        }

        public string getParameterType(int index)
        {
            if (index >=0 && index < count()) {
                string res = (string) vPType[index];
                return res;
            }
            return "";
        }

        public string getParameterScope(int index)
        {
            if (index >=0 && index < count()) {
                string res = (string) vPScope[index];
                return res;
            }
            return "";
        }
    }

    public class Methods
    {
        /// <summary>
        /// Parallel lists: index i in each belongs to the same method, in document order.
        /// </summary>
        private ArrayList vParameters = new ArrayList();
        private ArrayList vMethodName = new ArrayList();
        private ArrayList vMethodReturnType = new ArrayList();

        public Methods(XmlDocument input)
        {
            
            XmlNodeList lstMethodsDef = input.DocumentElement.FirstChild.ChildNodes;

            for (int i = 0; i < lstMethodsDef.Count; i++)
            {
                System.Xml.XmlNode nMethodsDef = lstMethodsDef.Item(i);
        
                XmlElement strMethods = (XmlElement) nMethodsDef;
                string strMethodName = strMethods.GetAttribute("Name");
                string strMethodReturnType = strMethods.GetAttribute("ReturnType");

				vMethodName.Add(strMethodName);
                vMethodReturnType.Add(strMethodReturnType);

                XmlNodeList lstMethod = nMethodsDef.ChildNodes;
                // Every child node of the method becomes a parameter, so a method element with no
                // children yields a Parameters object with count 0.
                com.solralio.importer.dotnet.Parameters objParameters = new Parameters(lstMethod);
                vParameters.Add(objParameters);
            }
        }

        public int count()
        {
            return vMethodName.Count;
        }

        public string getMethodName(int index)
        {
            if (index >= 0 && index < count())
            {
                string res = (string) vMethodName[index];
                return res;
            }
            return "";
        }

        public string getMethodReturnType(int index)
        {
            if (index >= 0 && index < count())
            {
                string res = (string) vMethodReturnType[index];
                return res;
            }
            return "";
        }

        public Parameters getMethodParameters(int index)
        {
            if (index >= 0 && index < count())
            {
                Parameters res = (Parameters) vParameters[index];
                return res;
            }
            // Returns null here, unlike the "" of the string getters; callers that loop from 0 to
            // count() never reach this case.
            return null;
        }
    }
}
