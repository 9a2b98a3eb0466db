// Stand-in for the COM type-library service a COM Server Connector reaches. This machine has no
// COM, so the type libraries it knows are described in the XML files of the folder its settings
// name (attribute data, relative to the runtime's folder): each file one
// <typelib name id file> holding coclass > interface > method > parameter elements.
// GetTypeLibs lists them; ImportTypeLib answers the description of the library whose
// implementation file is asked for, or an <error> when no library has that file.
using System;
using System.IO;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	public class ComTypeLibraryServer : BusComponentServer
	{
		public override object callFunction(string library, string function, DllArgument[] args)
		{
			if (function == "GetTypeLibs")
			{
				XmlDocument doc = new XmlDocument();
				XmlElement list = doc.CreateElement("typelibs");
				foreach (XmlElement typelib in typeLibraries())
				{
					XmlElement entry = doc.CreateElement("typelib");
					entry.SetAttribute("id", typelib.GetAttribute("id"));
					entry.SetAttribute("file", typelib.GetAttribute("file"));
					list.AppendChild(entry);
				}
				return list.OuterXml;
			}
			if (function == "ImportTypeLib")
			{
				string file = args.Length > 0 ? args[0].Value as string : null;
				foreach (XmlElement typelib in typeLibraries())
					if (string.Equals(typelib.GetAttribute("file"), file, StringComparison.OrdinalIgnoreCase))
						return typelib.OuterXml;
				return "<typelib file=\"" + System.Security.SecurityElement.Escape(file) + "\"><error>Error loading type library '"
					+ System.Security.SecurityElement.Escape(file) + "': the library is not registered</error></typelib>";
			}
			return base.callFunction(library, function, args);
		}

		/// <summary>The root element of every description file, in file name order.</summary>
		private XmlElement[] typeLibraries()
		{
			string folder = Path.Combine(Path.GetDirectoryName(typeof(BusComponentServer).Assembly.Location), Settings.GetAttribute("data"));
			string[] files = System.IO.Directory.GetFiles(folder, "*.xml");
			Array.Sort(files, StringComparer.Ordinal);
			XmlElement[] typelibs = new XmlElement[files.Length];
			for (int i = 0; i < files.Length; i++)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(files[i]);
				typelibs[i] = doc.DocumentElement;
			}
			return typelibs;
		}
	}
}
