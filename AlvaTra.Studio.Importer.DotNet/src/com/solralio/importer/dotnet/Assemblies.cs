/*
 * Flattens an assembly listing in XML into one indexed list. The first child of the root element
 * holds one element per cache; that element's Name attribute is copied onto every assembly node
 * under it. Each assembly's name is the Value of that node's first child. Assemblies keep document
 * order across caches, and the index getters return "" when the index is out of range.
 */
namespace com.solralio.importer.dotnet
{
    using System.Xml;
    using System.Collections;
    using OpenWorld.Adapter.Boi;

    public class Assemblies
    {
        private ArrayList alAssemblies = new ArrayList();

        public Assemblies(System.Xml.XmlDocument input)
        {
            XmlNodeList lstAssemblies = input.DocumentElement.FirstChild.ChildNodes;
            for (int i = 0; i < lstAssemblies.Count; i++)
            {
                System.Xml.XmlNode nAssemblies = lstAssemblies.Item(i);
        
                // A child that is not an element, such as a comment, makes this cast throw
                // InvalidCastException.
                XmlElement strCache = (XmlElement) nAssemblies;
                string strCacheName = strCache.GetAttribute("Name");

                XmlNodeList lstAssemblie = nAssemblies.ChildNodes;
                for (int j = 0; j < lstAssemblie.Count; j++)
                {
                    System.Xml.XmlNode nAssembly = lstAssemblie.Item(j);
                    Assembly objAssembly = new Assembly(nAssembly, strCacheName);
                    alAssemblies.Add(objAssembly);
                }
            }
        }

        public int count()
        {
            return alAssemblies.Count;
        }

        public string getAssemblyName(int index)
        {
            if (index >= 0 && index < count())
            {
                Assembly objAssembly = (Assembly) alAssemblies[index];
                return objAssembly.AssemblyName;
            }
            return "";
        }

        public string getCacheName(int index)
        {
            if (index >= 0 && index < count())
            {
                Assembly objAssembly = (Assembly) alAssemblies[index];
                return objAssembly.CacheName;
            }
            return "";
        }
    
        private class Assembly
        {
            public string AssemblyName;
            public string CacheName;

            public Assembly(XmlNode nAssembly, string Cache)
            {
                this.CacheName = Cache;
                // The assembly node must have a child node; that child's Value, e.g. a text node's
                // content, becomes the name.
                this.AssemblyName = nAssembly.FirstChild.Value;
            }
        }

    }
}
