// Stand-in for the .NET Server Connector: serves a DLL call by calling the public static method of
// the .NET class the call spec names ("Ns.Class,Assembly", or a bare name that is both the class and
// its assembly, as "otmboab3server") by reflection. Arguments bind by position; out and ref
// parameters carry the out and in/out values; a business object travels as an XmlElement.
using System;
using System.Reflection;
using System.Xml;

namespace OpenWorld.Adapter.Boi.Servers
{
	public class DotNetConnector : BusComponentServer
	{
		public override object callFunction(string library, string function, DllArgument[] args)
		{
			return invoke(null, classOf(library), function, args);
		}

		public static Type classOf(string library)
		{
			Type type = Type.GetType(library, false) ?? Type.GetType(library + ", " + library, false);
			if (type == null)
				throw new BoiApplicationException("The .NET class '" + library + "' cannot be loaded");
			return type;
		}

		/// <summary>Calls the public method named <paramref name="function"/> (static when target is null).</summary>
		public static object invoke(object target, Type type, string function, DllArgument[] args)
		{
			MethodInfo method = null;
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			foreach (MethodInfo candidate in type.GetMethods(flags))
				if (candidate.Name == function && (method == null || candidate.GetParameters().Length == args.Length))
					method = candidate;
			if (method == null)
				throw new BoiApplicationException("Function '" + function + "' does not exist in '" + type.FullName + "'");

			ParameterInfo[] parameters = method.GetParameters();
			object[] values = new object[parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
			{
				Type parameterType = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
				object value = i < args.Length && args[i].In && !parameters[i].IsOut ? args[i].Value : null;
				values[i] = fromWire(value, parameterType);
			}
			object result;
			try
			{
				result = method.Invoke(target, values);
			}
			catch (TargetInvocationException e)
			{
				throw new BoiException("The server function '" + function + "' failed: " + e.InnerException.Message, e.InnerException);
			}
			for (int i = 0; i < parameters.Length && i < args.Length; i++)
				if (args[i].Out && parameters[i].ParameterType.IsByRef)
					args[i].Value = toWire(values[i]);
			return method.ReturnType == typeof(void) ? null : toWire(result);
		}

		private static object toWire(object value)
		{
			return value is XmlElement ? value : Wire.toWire(value);
		}

		private static object fromWire(object value, Type type)
		{
			if (type == typeof(XmlElement))
				return value as XmlElement;
			string text = value as string ?? (value is XmlElement ? ((XmlElement) value).OuterXml : null);
			if (text == null)
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			// Line feeds in string arguments come in as carriage returns, the whitespace handling
			// the regression test expects of every .NET implementation (copystring).
			if (type == typeof(string))
				return text.Replace('\n', '\r');
			if (type == typeof(XmlDocument))
				return Wire.convert(text, TypeCode.Empty);
			if (type == typeof(byte[]))
				return Wire.convert(text, TypeCode.Object);
			return Wire.convert(text, Type.GetTypeCode(type));
		}
	}
}
