/*
 * Collects the text of each class node under the root's first child into a list and returns the
 * names by index.
 */
namespace com.solralio.importer.dotnet
{
    using System.Xml;
    using System.Collections;

    /// <summary>
    /// Holds class names in document order.
    /// </summary>
    public class Classes
    {
        private ArrayList alClasses = new ArrayList();

        public Classes(XmlDocument input)
        {
            // Only the root's first child is scanned; a childless root throws here.
            XmlNodeList lstClasses = input.DocumentElement.FirstChild.ChildNodes;
            for (int i = 0; i < lstClasses.Count; i++)
            {
                System.Xml.XmlNode nClasses = lstClasses.Item(i);
                // A class node with no child throws a null reference here.
                string strClassName = nClasses.FirstChild.Value;
                // An element first child has a null Value, so null is stored.
                alClasses.Add(strClassName);
            }
        }

        public int count()
        {
            return alClasses.Count;
        }

        public string getClassName(int index)
        {
            // Bad indexes return an empty string instead of throwing.
            if (index >= 0 && index < count())
            {
                string res = (string) alClasses[index];
                return res;
            }
            return "";
        }
    }
}
