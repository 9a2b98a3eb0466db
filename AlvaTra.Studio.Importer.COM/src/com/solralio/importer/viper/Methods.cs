/*
 * Reads method elements into three parallel lists, so index i in the name, return-type and
 * Parameters lists describes the same method. Return types are converted with
 * Parameters.mapCOMTypeToOWType. Each method's own child nodes become its Parameters.
 */
namespace com.solralio.importer.viper
{
	using System;
	using System.Collections;
	using System.Windows.Forms;	
	using System.Xml;

	public class Methods
	{
		private System.Collections.ArrayList vMethodName		= new System.Collections.ArrayList();
		private System.Collections.ArrayList vMethodReturnType	= new System.Collections.ArrayList();
		private System.Collections.ArrayList vParameters		= new System.Collections.ArrayList();

		public Methods(XmlNode nMethodInfo)
		{
			XmlNodeList childNodes = nMethodInfo.ChildNodes;
		for ( int m=0; m < childNodes.Count; m++ )
		{
			XmlNode methodInfo			= childNodes.Item(m);	//	<method>...</method>
			// Every child must be an element; a text or comment child makes this cast throw
			// InvalidCastException.
			XmlElement methodInfoElement= (XmlElement) methodInfo;
			String method				= methodInfoElement.GetAttribute("name");
			String methodCOMReturnType	= methodInfoElement.GetAttribute("type");
			String methodReturnType		= Parameters.mapCOMTypeToOWType( methodCOMReturnType );

			vMethodName.Add(method);
			vMethodReturnType.Add(methodReturnType);

			XmlNodeList parameterInfoNodeList = methodInfo.ChildNodes;
			// The method element's children are treated as its parameter elements.
			Parameters methodParameters	= new Parameters(parameterInfoNodeList);

			vParameters.Add(methodParameters);
		}
		}

		public int count()
		{
			return vMethodName.Count;
		}

		public String getMethodName(int index)
		{
			// An index outside 0..count()-1 throws ArgumentOutOfRangeException.
			return (String) vMethodName[index];
		}

		public String getMethodReturnType(int index)
		{
			return (String) vMethodReturnType[index];
		}

		public Parameters getMethodParameters(int index)
		{
			return (Parameters) vParameters[index];
		}

	}//end class Methods

}//end package
