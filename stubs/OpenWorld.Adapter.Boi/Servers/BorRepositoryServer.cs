// Stand-in for the business-object repository of an ERP server (library ottintbor): the business
// objects are the WSDL files of the folder that the bus component's "folder" attribute names
// (relative to the runtime's folder), each named by its target namespace. A function returns 0 and
// its answer in o.response, or -1 and the errors in o.result.
using System;
using System.IO;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	public class BorRepositoryServer : BusComponentServer
	{
		private const string WSDL = "http://schemas.xmlsoap.org/wsdl/";

		public override object callFunction(string library, string function, DllArgument[] args)
		{
			if (library == "ottintbor" && function == "ttint.bor.list.objects")
				return listObjects(args[1], args[2]);
			if (library == "ottintbor" && function == "ttint.bor.get.meta.data")
				return getMetaData((string) args[0].Value, args[1], args[2]);
			return base.callFunction(library, function, args);
		}

		/// <summary>The WSDL documents of the repository folder, loaded without whitespace nodes.</summary>
		private XmlDocument[] objects()
		{
			string folder = Path.Combine(Path.GetDirectoryName(typeof(BorRepositoryServer).Assembly.Location), Settings.GetAttribute("folder"));
			string[] files = System.IO.Directory.GetFiles(folder, "*.wsdl");
			Array.Sort(files, StringComparer.Ordinal);
			XmlDocument[] documents = new XmlDocument[files.Length];
			for (int i = 0; i < files.Length; i++)
			{
				documents[i] = new XmlDocument();
				documents[i].Load(files[i]);
			}
			return documents;
		}

		private static string error(DllArgument result, string message)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("result")).AppendChild(doc.CreateElement("error")).InnerText = message;
			result.Value = doc.OuterXml;
			return "-1";
		}

		/// <summary>One Object (Name = target namespace, Description = the definitions' documentation) per WSDL file.</summary>
		private string listObjects(DllArgument response, DllArgument result)
		{
			XmlDocument[] documents;
			try
			{
				documents = objects();
			}
			catch (Exception e)
			{
				return error(result, "The repository cannot be read: " + e.Message);
			}
			XmlDocument doc = new XmlDocument();
			XmlElement list = (XmlElement) doc.AppendChild(doc.CreateElement("response")).AppendChild(doc.CreateElement("Objects"));
			foreach (XmlDocument wsdl in documents)
			{
				XmlElement item = (XmlElement) list.AppendChild(doc.CreateElement("Object"));
				item.AppendChild(doc.CreateElement("Name")).InnerText = wsdl.DocumentElement.GetAttribute("targetNamespace");
				XmlElement documentation = wsdl.DocumentElement["documentation", WSDL];
				item.AppendChild(doc.CreateElement("Description")).InnerText = documentation == null ? "" : documentation.InnerText;
			}
			response.Value = doc.OuterXml;
			return "0";
		}

		/// <summary>The WSDL of the object named in the request, as &lt;response&gt;&lt;Object&gt;definitions&lt;/Object&gt;&lt;/response&gt;.</summary>
		private string getMetaData(string request, DllArgument response, DllArgument result)
		{
			XmlDocument requestDoc = new XmlDocument();
			string name;
			try
			{
				requestDoc.LoadXml(request ?? "");
				name = requestDoc.DocumentElement.InnerText;
				foreach (XmlDocument wsdl in objects())
				{
					if (wsdl.DocumentElement.GetAttribute("targetNamespace") != name)
						continue;
					XmlDocument doc = new XmlDocument();
					doc.AppendChild(doc.CreateElement("response")).AppendChild(doc.CreateElement("Object")).AppendChild(doc.ImportNode(wsdl.DocumentElement, true));
					response.Value = doc.OuterXml;
					return "0";
				}
			}
			catch (Exception e)
			{
				return error(result, "The request cannot be answered: " + e.Message);
			}
			return error(result, "Business object '" + name + "' is not in the repository");
		}
	}
}
