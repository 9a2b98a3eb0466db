namespace com.solralio.importer.viper
{
	using System;
	using System.Collections;
	using System.Windows.Forms;	
	using System.Xml;

	/// <summary>
	/// Index-aligned id and file lists, one entry per typelib element anywhere in the document.
	/// </summary>
	public class TypeLibs
	{
		private System.Collections.ArrayList vTypeLibsID	= new System.Collections.ArrayList();
		private System.Collections.ArrayList vTypeLibsFILE	= new System.Collections.ArrayList();

		public TypeLibs(XmlDocument nTypeLibs)
		{
			//	A Type Library has the following structure
			//	<typelib id="" file=""/>
			XmlNodeList typelibs = nTypeLibs.GetElementsByTagName("typelib");
			int typelibcount = typelibs.Count;
		for ( int t=0; t < typelibs.Count; t++ )
		{	//	Fetch a Type Library from list ...
			XmlElement typelib = (XmlElement) typelibs.Item(t);
			String typelibid = typelib.GetAttribute("id");
			String typelibfile = typelib.GetAttribute("file");

			// Both lists grow together so an index means the same typelib in each; a missing
			// attribute adds an empty string, not null.
			vTypeLibsID.Add(typelibid);
			vTypeLibsFILE.Add(typelibfile);
		}//end for loop
		}


		public int count()
		{
			return vTypeLibsID.Count;
		}

		public String getTypeLibId(int index)
		{
			return (String) vTypeLibsID[index];
		}

		public String getTypeLibFile(int index)
		{
			return (String) vTypeLibsFILE[index];
		}

	}//end class TypeLibs

}//end package
