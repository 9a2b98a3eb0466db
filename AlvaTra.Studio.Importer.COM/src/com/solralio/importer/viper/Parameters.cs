/*
 * Reads parameter elements into three parallel lists holding the name, the mapped type and the raw
 * kind. Index i in each list refers to the same parameter. The static mapCOMTypeToOWType also
 * converts method return types for Methods, turning a COM variant type name into a short type
 * name.
 */
namespace com.solralio.importer.viper
{
	using System;
	using System.Collections;
	using System.Windows.Forms;	
	using System.Xml;

	public class Parameters
	{
		private System.Collections.ArrayList vPName		=	new System.Collections.ArrayList();
		private System.Collections.ArrayList vPType		=	new System.Collections.ArrayList();
		private System.Collections.ArrayList vPScope	=	new System.Collections.ArrayList();

		public Parameters(XmlNodeList nParameters)
		{
			for (int pno=0; pno < nParameters.Count; pno++)
			{
				XmlNode parameter = nParameters.Item(pno);
				// Every node in the list must be an element; any other node type makes this cast
				// throw InvalidCastException.
				XmlElement parameter_element = (XmlElement) parameter;

				vPName.Add(parameter_element.GetAttribute("name"));
				String COMType = parameter_element.GetAttribute("type");
				vPType.Add(mapCOMTypeToOWType(COMType));
				// The kind attribute is stored exactly as given, with no mapping.
				vPScope.Add(parameter_element.GetAttribute("kind"));
			}
		}

		public int count()
		{
			return vPName.Count;
		}
		
		public String getParameterName(int index)
		{
			return (String) vPName[index];
		}

		public String getParameterType(int index)
		{
			return (String) vPType[index];
		}

		public String getParameterScope(int index)
		{
			return (String) vPScope[index];
		}

/// <summary>
/// The input is uppercased before each comparison, so "vt_bstr" and "VT_BSTR" both give "string".
/// Several COM names share a result: VT_I4 and VT_INT both give "i4", and VT_UI4 and VT_UINT both
/// give "ui4". A null input throws on ToUpper.
/// </summary>
public static String mapCOMTypeToOWType(String COMType)
{
	if ( COMType.ToUpper().CompareTo("VT_I1") == 0 )	return "i1";
	if ( COMType.ToUpper().CompareTo("VT_I2") == 0 )	return "i2";
	if ( COMType.ToUpper().CompareTo("VT_I4") == 0 )	return "i4";
	if ( COMType.ToUpper().CompareTo("VT_INT") == 0 )	return "i4";	//	MS does not have "VT_INT" , but PLATO has.
	if ( COMType.ToUpper().CompareTo("VT_CY") == 0 )	return "i8";	//	This is a special type that is eight-byte long and would appear to be as 64 bit integer, hence mapped to i8
	if ( COMType.ToUpper().CompareTo("VT_UI1") == 0 )	return "ui1";
	if ( COMType.ToUpper().CompareTo("VT_UI2") == 0 )	return "ui2";
	if ( COMType.ToUpper().CompareTo("VT_UI4") == 0 )	return "ui4";
	if ( COMType.ToUpper().CompareTo("VT_UINT") == 0 )	return "ui4";	//	MS does not have "VT_UINT" , but PLATO has.
	if ( COMType.ToUpper().CompareTo("VT_R4") == 0 )	return "r4";
	if ( COMType.ToUpper().CompareTo("VT_R8") == 0 )	return "r8";
	if ( COMType.ToUpper().CompareTo("VT_BOOL") == 0 )	return "boolean";
	if ( COMType.ToUpper().CompareTo("VT_BSTR") == 0 )	return "string";
	if ( COMType.ToUpper().CompareTo("VT_DATE") == 0 )	return "dateTime";
	if ( COMType.ToUpper().CompareTo("VT_VOID") == 0 )	return "void";	//	MS does not have "VT_VOID", but PLATO has.

// An unmatched name keeps its original casing after the prefix, for example "vt_variant" gives
// "UNSUPPORTED_COM_TYPE__vt_variant".
return "UNSUPPORTED_COM_TYPE__" + COMType;
}

	}
}
