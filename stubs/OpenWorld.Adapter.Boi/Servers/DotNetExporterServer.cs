// Stand-in for the .NET assembly exporter a .NET Server Connector reaches
// (com.galdera.owimpl.b3.dotnet.Exporter.OWExporter): reflects over the real assemblies of the
// folder its settings name (attribute folder, relative to the runtime's folder). getAssemblies
// lists each .NET assembly there as "path, display name" (the cache selector's meaning is not
// known; every call lists the folder); getClasses the public top-level classes of one assembly;
// getMethodInfo the public static methods of one class whose return and parameter types all have
// a BOI datatype (out parameters "out", ref parameters "inout"). Each answer is the out parameter's
// XML, <r><w>…</w></r>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	public class DotNetExporterServer : BusComponentServer
	{
		public override object callFunction(string library, string function, DllArgument[] args)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement answer = doc.CreateElement("w");
			string request = args.Length > 0 ? args[0].Value as string : null;
			if (function == "getAssemblies")
			{
				string folder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(BusComponentServer).Assembly.Location), Settings.GetAttribute("folder")));
				XmlElement cache = add(answer, "cache", null);
				cache.SetAttribute("Name", folder);
				string[] files = System.IO.Directory.GetFiles(folder, "*.dll");
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files)
				{
					AssemblyName name;
					try
					{
						name = AssemblyName.GetAssemblyName(file);
					}
					catch (BadImageFormatException)
					{
						continue;
					}
					add(cache, "a", file + ", " + name.FullName);
				}
			}
			else if (function == "getClasses")
			{
				List<string> names = new List<string>();
				foreach (Type type in load(request).GetExportedTypes())
					if (type.IsClass && !type.IsNested)
						names.Add(type.FullName);
				names.Sort(StringComparer.Ordinal);
				foreach (string name in names)
					add(answer, "c", name);
			}
			else if (function == "getMethodInfo")
			{
				int comma = request.IndexOf(", ");
				string className = request.Substring(0, comma);
				Type type = load(request.Substring(comma + 2)).GetType(className);
				if (type == null)
					throw new BoiApplicationException("Class '" + className + "' does not exist in '" + request.Substring(comma + 2) + "'");
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
				{
					ParameterInfo[] parameters = method.GetParameters();
					if (method.IsSpecialName || method.IsGenericMethodDefinition || boiType(method.ReturnType) == null
						|| Array.Exists(parameters, parameter => boiType(parameter.ParameterType) == null))
						continue;
					XmlElement m = add(answer, "m", null);
					m.SetAttribute("Name", method.Name);
					m.SetAttribute("ReturnType", boiType(method.ReturnType));
					foreach (ParameterInfo parameter in parameters)
					{
						XmlElement p = add(m, "p", null);
						p.SetAttribute("Name", parameter.Name);
						p.SetAttribute("Type", boiType(parameter.ParameterType));
						p.SetAttribute("Scope", parameter.IsOut ? "out" : parameter.ParameterType.IsByRef ? "inout" : "in");
					}
				}
			}
			else
				return base.callFunction(library, function, args);

			foreach (DllArgument arg in args)
				if (arg.Out)
					arg.Value = "<r>" + answer.OuterXml + "</r>";
			return null;
		}

		private static XmlElement add(XmlElement parent, string tag, string text)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(tag);
			if (text != null)
				element.InnerText = text;
			return (XmlElement) parent.AppendChild(element);
		}

		/// <summary>The assembly of a "path, display name" request.</summary>
		private static Assembly load(string request)
		{
			int comma = request == null ? -1 : request.IndexOf(", ");
			string path = comma < 0 ? request : request.Substring(0, comma);
			if (path == null || !File.Exists(path))
				throw new BoiApplicationException("The assembly '" + path + "' does not exist");
			return Assembly.LoadFrom(path);
		}

		/// <summary>The BOI datatype of a CLR type; null when it has none.</summary>
		private static string boiType(Type type)
		{
			if (type.IsByRef)
				type = type.GetElementType();
			if (type == typeof(void))
				return "void";
			if (type == typeof(byte[]))
				return "bin.base64";
			if (typeof(XmlNode).IsAssignableFrom(type))
				return "xml.node";
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.String: return "string";
				case TypeCode.Boolean: return "boolean";
				case TypeCode.Char: return "char";
				case TypeCode.SByte: return "i1";
				case TypeCode.Int16: return "i2";
				case TypeCode.Int32: return "i4";
				case TypeCode.Int64: return "i8";
				case TypeCode.Byte: return "ui1";
				case TypeCode.UInt16: return "ui2";
				case TypeCode.UInt32: return "ui4";
				case TypeCode.UInt64: return "ui8";
				case TypeCode.Single: return "r4";
				case TypeCode.Double: return "r8";
				case TypeCode.Decimal: return "number";
				case TypeCode.DateTime: return "dateTime";
				default: return null;
			}
		}
	}
}
