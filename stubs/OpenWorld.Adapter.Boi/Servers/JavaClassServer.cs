// Stand-in for the Java class service a Java Server (com.eibus.java.eltator.classinfo.ClassInfoImpl)
// answers by reflection. The classes it knows are described in the XML files of the folder its
// settings name (attribute data, relative to the runtime's folder), as reflection sees them: each
// <class name="package.Class"> lists its public methods, <method name returns [static="true"]>
// with <parameter name type/> children, Java type names with [] for arrays. getClasses lists the
// classes of a package; getClassInfo the static methods of one class; getBusinessObjectInfo the
// bean properties of one class (getX/isX, read-only without setX). Primitives, their boxes,
// String, Date and BigDecimal get a BOI datatype; other classes are complex. Each call returns 0,
// or -1 for a package or class it does not know.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	public class JavaClassServer : BusComponentServer
	{
		private static readonly string[] s_primitives = { "int", "long", "short", "byte", "boolean", "double", "float", "char" };
		private static readonly string[] s_datatypes = { "i4", "i8", "i2", "i1", "boolean", "r8", "r4", "char" };
		private static readonly string[] s_boxes = { "java.lang.Integer", "java.lang.Long", "java.lang.Short", "java.lang.Byte",
			"java.lang.Boolean", "java.lang.Double", "java.lang.Float", "java.lang.Character" };

		public override object callFunction(string library, string function, DllArgument[] args)
		{
			XmlDocument doc = new XmlDocument();
			string name = args.Length > 0 ? args[0].Value as string : null;
			XmlElement answer;
			bool known = false;
			if (function == "getClasses")
			{
				answer = doc.CreateElement("Classes");
				List<string> locations = new List<string>();
				foreach (KeyValuePair<string, XmlElement> described in classes())
				{
					string className = described.Value.GetAttribute("name");
					if (className.LastIndexOf('.') != name.Length || !className.StartsWith(name))
						continue;
					if (!locations.Contains(described.Key))
						locations.Add(described.Key);
					add(answer, "ClassName", className.Substring(name.Length + 1));
				}
				known = locations.Count > 0;
				answer.PrependChild(doc.CreateElement("FoundPackageOnMoreLocations")).InnerText = Wire.toWire(locations.Count > 1);
				answer.PrependChild(doc.CreateElement("Location")).InnerText = known ? locations[0] : "";
			}
			else if (function == "getClassInfo")
			{
				if (name.Length > 0)
					name += ".";
				name += args[1].Value as string;
				answer = doc.CreateElement("ClassInfo");
				XmlElement signature = add(answer, "ClassSignature", null);
				add(signature, "ClassName", name);
				XmlElement described = find(name);
				known = described != null;
				if (known)
				{
					foreach (XmlElement method in described.SelectNodes("method[@static='true']"))
					{
						XmlElement m = add(signature, "StaticMethodSignature", null);
						add(m, "StaticMethodName", method.GetAttribute("name"));
						string returns = method.GetAttribute("returns");
						add(m, "Datatype", returns == "void" ? "" : datatype(returns));
						add(m, "Complex", Wire.toWire(complex(returns)));
						foreach (XmlElement parameter in method.SelectNodes("parameter"))
						{
							string type = parameter.GetAttribute("type");
							XmlElement p = add(m, "Parameter", null);
							add(p, "ParameterName", parameter.GetAttribute("name"));
							add(p, "Scope", "In");
							add(p, "Datatype", datatype(type));
							add(p, "ArrayDepth", type == "byte[]" ? "0" : ((type.Length - type.Replace("[]", "").Length) / 2).ToString());
							add(p, "ElementSize", "0");
							add(p, "Complex", Wire.toWire(complex(type)));
						}
					}
				}
			}
			else if (function == "getBusinessObjectInfo")
			{
				answer = doc.CreateElement("BusinessObjectInfo");
				XmlElement described = find(name);
				known = described != null;
				add(answer, "ErrorString", known ? "" : "Class '" + name + "' not found");
				XmlElement members = add(answer, "Members", null);
				add(answer, "TypeName", name);
				if (known)
				{
					foreach (XmlElement getter in described.SelectNodes("method[not(@static='true') and not(parameter) and @returns!='void']"))
					{
						string method = getter.GetAttribute("name");
						int prefix = method.StartsWith("get") ? 3 : method.StartsWith("is") ? 2 : 0;
						if (prefix == 0 || method.Length == prefix)
							continue;
						string property = method.Substring(prefix);
						string type = getter.GetAttribute("returns");
						string element = type.Replace("[]", "");
						bool many = type != element && type != "byte[]";
						XmlElement member = add(members, "MemberInfo", null);
						add(member, "CardinalityMax", many ? "-1" : "1");
						add(member, "CardinalityMin", !many && Array.IndexOf(s_primitives, type) >= 0 ? "1" : "0");
						add(member, "Description", "");
						add(member, "Name", property.Length > 1 && char.IsUpper(property[1]) ? property : char.ToLower(property[0]) + property.Substring(1));
						add(member, "JavaDataType", many ? element : type);
						add(member, "XmlDataType", complex(type) ? "" : datatype(type));
						add(member, "Complex", Wire.toWire(complex(type)));
						add(member, "ReadOnly", Wire.toWire(described.SelectSingleNode("method[@name='set" + property + "' and count(parameter)=1]") == null));
						add(member, "Attribute", Wire.toWire(false));
					}
				}
			}
			else
				return base.callFunction(library, function, args);

			foreach (DllArgument arg in args)
				if (arg.Out)
					arg.Value = answer;
			return known ? "0" : "-1";
		}

		private static XmlElement add(XmlElement parent, string tag, string text)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(tag);
			if (text != null)
				element.InnerText = text;
			return (XmlElement) parent.AppendChild(element);
		}

		/// <summary>The BOI datatype of a Java type (of its elements for an array), else the class name.</summary>
		private static string datatype(string type)
		{
			if (type == "byte[]")
				return "bin.base64";
			type = type.Replace("[]", "");
			int i = Array.IndexOf(s_primitives, type);
			if (i < 0)
				i = Array.IndexOf(s_boxes, type);
			if (i >= 0)
				return s_datatypes[i];
			switch (type)
			{
				case "java.lang.String": return "string";
				case "java.util.Date": return "dateTime";
				case "java.math.BigDecimal": return "number";
				default: return type;
			}
		}

		private static bool complex(string type)
		{
			type = type.Replace("[]", "");
			return type != "void" && Array.IndexOf(s_primitives, type) < 0 && Array.IndexOf(s_boxes, type) < 0 && datatype(type) == type;
		}

		private XmlElement find(string className)
		{
			foreach (KeyValuePair<string, XmlElement> described in classes())
				if (described.Value.GetAttribute("name") == className)
					return described.Value;
			return null;
		}

		/// <summary>Every class described, with the file describing it, in file name order.</summary>
		private List<KeyValuePair<string, XmlElement>> classes()
		{
			string folder = Path.Combine(Path.GetDirectoryName(typeof(BusComponentServer).Assembly.Location), Settings.GetAttribute("data"));
			string[] files = System.IO.Directory.GetFiles(folder, "*.xml");
			Array.Sort(files, StringComparer.Ordinal);
			List<KeyValuePair<string, XmlElement>> found = new List<KeyValuePair<string, XmlElement>>();
			foreach (string file in files)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				foreach (XmlElement described in doc.DocumentElement.SelectNodes("class"))
					found.Add(new KeyValuePair<string, XmlElement>(file, described));
			}
			return found;
		}
	}
}
