using System;
using System.Collections;
using OpenWorld.Adapter.Boi;
using System.Xml;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework.Importer
{
	/// <summary>
	/// CommonImporter contains all the common methods required by an importer
	/// </summary>
	public abstract class CommonImporter
	{
        /// <summary>
        /// Controls only the first character kept by Identifier. Later characters are capitalized
        /// after any dropped separator.
        /// </summary>
        protected enum IdentifierStartCharacter
        {
            UpperCase,
            LowerCase,
            Unchanged,
            // The names the importers use: Upper and Letter capitalize ("t.a = :relatedA" in the table
            // importer), the others leave the case as it is.
            Upper = UpperCase,
            Query = Unchanged,
            Letter = UpperCase,
            EagerLetterOrDigit = Unchanged,
            Alphabetic = Unchanged,
            UNDERSCORE = Unchanged
        }
        
        // these are collections most likely to be modified in child class, hence protected
        protected Hashtable m_succeeded = new Hashtable();  
        protected Hashtable m_failed = new Hashtable();
        protected IImporter m_importer;

        private string m_folder = "";

        /// <summary>
        /// Cancel only sets this flag. A derived importer must check it to stop work.
        /// </summary>
        protected bool m_cancelled = false;

        protected CommonImporter(IImporter importer)
        {
            m_importer = importer;
        }

        public string FolderPath
        {
            get { return m_folder; }
            set { m_folder = value; }
        }

        public Hashtable SucceededList
        {
            get { return m_succeeded; }
        }

        public Hashtable FailedList
        {
            get { return m_failed; }
        }

        /// <summary>
        /// ItemRecieved event - used to have an event handler for receiving objects from the datasource
        /// </summary>
        public event ImportListHandler ItemReceived;
        public event UpdateProgressHandler UpdateProgress;

        virtual protected void OnItemReceived(string name, string description)
        {
         	if (ItemReceived != null)
                ItemReceived(name, description);
        }

        virtual protected void OnUpdateProgress(int percentage, string status)
        {
            if (UpdateProgress != null)
                UpdateProgress(percentage, status);
        }

        public void Cancel()
        {
            m_cancelled = true;
        }

		public string GetSummaryText(string singularName, string pluralName)
        {
            // Example: 2 succeeded and 1 failed, with "table" and "tables", gives "Import
            // partially succeeded." then "2 tables imported" and "1 table failed" on indented
            // lines.
            int succeeded = m_succeeded.Count;
            int failed = m_failed.Count;

            string importText = "Import ";
            if (succeeded == 0 && failed == 0)
                importText = importText + "completed, no processing done.";
            else if (succeeded > 0 && failed == 0)
                importText = importText + "succeeded.";
            else if (succeeded == 0 && failed > 0)
                importText = importText + "failed.";
            else
                importText = importText + "partially succeeded.";

            if (succeeded == 1)
            {
                importText = importText + "\r\n    1 " + singularName + " imported";
            }
            else if (succeeded > 1)
            {
                importText = importText + "\r\n    " + succeeded + " " + pluralName + " imported";
            }

            if (failed == 1)
            {
                importText = importText + "\r\n    1 " + singularName + " failed";
            }
            else if (failed > 1)
            {
                importText = importText + "\r\n    " + failed + " " + pluralName + " failed";
            }
            return importText;
		}

        /// <summary>
        /// Default does nothing. Derived importers override it to add their results to the session.
        /// </summary>
        virtual public void AddToSession(UserSession session)
        {
        }

        /// <summary>
        /// This is a static method used to create a new XmlDocument that contains
        /// a declaration, a comment stating what product & date the document was
        /// auto-generated, and a root element with the specified name
        /// </summary>
        /// <param name="rootTag">the name tag of the root element</param>
        /// <returns>An Xml Document with standard comments and root element</returns>
        protected static XmlDocument CreateNewDocument(string rootTag)
        {
            XmlDocument doc = new XmlDocument();

            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", null, null);
            doc.AppendChild( xmlDeclaration );

            // The comment embeds the current time, so two runs never produce byte-identical files.
            string commentText = "Auto-generated by " + Application.ProductName + " "
                + Application.ProductVersion + " on " + DateTime.Now.ToString();
            XmlComment xmlComment = doc.CreateComment(commentText);
            doc.AppendChild( xmlComment );

            XmlElement xmlElement = doc.CreateElement( rootTag );
            doc.AppendChild( xmlElement );
            return doc;
        }

        /// <summary>
        /// This is a static method used to create a valid, but not necessarily unique, element
        /// name, by stripping out unwanted characters
        /// </summary>
        /// <param name="name">the name string that will form the basis of the element name</param>
        /// <param name="capitalize">How the case of the first letter is treated</param>
        /// <returns>A valid element name string</returns>
        protected static string Identifier(string name, IdentifierStartCharacter capitalize)
        {
            // Characters before the first letter or underscore are dropped, including digits, '&'
            // and '+'. Any later character that is not a letter, digit or underscore is removed
            // and capitalizes the next kept character, and '&' or '+' there becomes "And". Example
            // with UpperCase: "2nd order & total" becomes "NdOrderAndTotal". Input with no letter
            // or underscore yields an empty string.
            StringBuilder id = new StringBuilder();
            char[] idChars = name.ToCharArray();
            bool first = true;
            bool capitalizeNext = true;
            for (int ii = 0; ii < idChars.Length; ii++)
            {
                char c = idChars[ii];
                if (first == true)
                {
                    if (char.IsLetter(c) || c == '_')
                    {
                        if (capitalize == IdentifierStartCharacter.UpperCase)
                            c = char.ToUpper(c);
                        else if (capitalize == IdentifierStartCharacter.LowerCase)
                        {                        
                            // if next letter is uppercase, don't make the first letter lowercase
                            if (ii + 1 >= idChars.Length
                                || !char.IsUpper(idChars[ii + 1]))
                            {
                                c = char.ToLower(c);
                            }
                        }
                        // else if it is UNCHANGED, do nothing
                        id.Append(c);
                        first = false;
                        capitalizeNext = false;
                    }
                }
                else if (char.IsLetterOrDigit(c) || c == '_')
                {
                    if (capitalizeNext)
                        c = char.ToUpper(c);
                    id.Append(c);
                    capitalizeNext = false;
                }
                else
                {
                    if (c == '&' || c =='+')
                    {
                        id.Append("And");
                    }
                    capitalizeNext = true;
                }
            }
            return id.ToString();
        }

        /// <summary>
        /// This is a static method that converts the minimum and maximum occurrences of an attribute into the appropriate,
        /// BOI compliant cardinality string
        /// </summary>
        /// <param name="min">The minimum number of occurrences</param>
        /// <param name="max">The maximum number of occurrences</param>
        /// <returns>The cardinality string</returns>
        public static string GetCardinality(int min, int max)
        {
            // Only max equal to 1 counts as single-valued. Any min other than 1, such as 0 or 2,
            // is treated as optional.
            if (max == 1)
            {
                if (min == 1)
                    return "Required";
                else
                    return "Optional";
            }
            else
            {
                if (min == 1)
                    return "OneOrMore";
                else
                    return "ZeroOrMore";
            }
         }

         /// <summary>
         /// This is a static method that returns true if the specified element is defined in the
         /// current, open document
         /// </summary>
         /// <param name="id">The element identifier</param>
         /// <returns>True if the element definition exists</returns>
         protected static bool IsElementDefPresent(XmlDocument doc, string id)
         {
             // Matches the id text exactly as given, quoted in single quotes inside the XPath
             // expression.
             XmlNode node = doc.SelectSingleNode("//ElementDef[@Id ='" + id + "']");
             return node != null;
         }

         /// <summary>
         /// This is a static method that returns true if the specified attribute is defined in the
         /// current, open document
         /// </summary>
         /// <param name="id">The attribute identifier</param>
         /// <returns>True if the attribute definition exists</returns>
         protected static bool IsAttributeDefPresent(XmlDocument doc, string id)
         {
             XmlNode node = doc.SelectSingleNode("//AttributeDef[@Id ='" + id + "']");
             return node != null;
         }

         /// <summary>
         /// This is a static method that returns true if the specified query type is defined in the
         /// current, open document
         /// </summary>
         /// <param name="type">The query identifier</param>
         /// <returns>True if the query definition exists</returns>
         protected static bool IsQueryDefPresent(XmlDocument doc, string type)
         {
             // Matches on the Type attribute, not Id, unlike the other lookups.
             XmlNode node = doc.SelectSingleNode("//ElementDef[@Type ='" + type + "']");
             return node != null;
         }

         /// <summary>
         /// This is a static method that returns true if the specified layout type is defined in the
         /// current, open document
         /// </summary>
         /// <param name="id">The layout identifier</param>
         /// <returns>True if the layout definition exists</returns>
         protected static bool IsLayoutDefPresent(XmlDocument doc, string id)
         {
             XmlNode node = doc.SelectSingleNode("//LayoutDef[@Id ='" + id + "']");
             return node != null;
         }

         /// <summary>
         /// Check if parameterName and parameterType already exist in xml document. Also, find
         /// the first available parameterName such that either parameterName does not exist (i.e., available)
         /// or it exists with parameterType. 
         /// </summary>
         /// <param name="doc">A valid document</param>
         /// <param name="parameterName">The basis for the parameter name</param>
         /// <param name="parameterType">The parameter type</param>
         /// <returns>Available parameter name if it is found
         /// OR Null - a (possibly post-fixed) parameterName already exists in xmlDoc with parameterType</returns>
         protected static string CheckParameterName(XmlDocument doc, string parameterName, string parameterType)
         {
             string candidateName = parameterName;
             int count = 1;
             // Suffixes start at 2. Example: if "Amount" and "Amount_2" exist with other
             // datatypes, "Amount_3" is returned. If any name in the chain already has the wanted
             // type, null is returned instead.
             while (IsElementDefPresent(doc, candidateName) == true)
             {
                 // If parameter name already exists, make sure its type matches post-fix existing name with appropriate suffix
                 string existingType = GetElementDefType(doc, candidateName);
                 if (existingType == parameterType)
                     return null; //post-fixed name exists with correct type
                 count++;
                 candidateName = parameterName + "_" + count;
             }
             return candidateName;
         }

        /// <summary>
        /// This is a static method used to get the datatype of an element
        /// </summary>
        /// <param name="doc">The open document</param>
        /// <param name="id">The element identifier</param>
        /// <returns>The datatype string</returns>
         protected static string GetElementDefType(XmlDocument doc, string id)
         {
             string type = null;
             // Gives null when no element matches, and an empty string when it matches but has no
             // Datatype attribute.
             XmlElement element = (XmlElement)doc.SelectSingleNode("//ElementDef[@Id ='" + id + "']");
             if (element != null)
                 type = element.GetAttribute("Datatype");
             return type;
         }

        protected void SaveFile(XmlDocument doc, string fileName)
        {
            string outputFile = "";
            // FolderPath defaults to an empty string, not null, so this branch runs unless null
            // was assigned explicitly.
            if (FolderPath != null)
            {
                outputFile = outputFile + FolderPath + Path.DirectorySeparatorChar;
            }

            outputFile = outputFile + fileName;
            doc.Save(outputFile);
            // Reached only after a successful save. If Save throws, the importer is not notified.
            m_importer.OnFileCreated(outputFile);
        }
    }
}
