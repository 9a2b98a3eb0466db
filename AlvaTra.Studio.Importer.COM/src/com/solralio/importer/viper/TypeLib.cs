/*
 * Parses a type library XML document into its name, id, file, an optional error text and one flat
 * list of Interface objects. Only the direct children of the first typelib element are examined.
 * An error child supplies the error text. Each coclass child contributes one Interface per child
 * node, each tagged with that coclass's name and guid.
 */
namespace com.solralio.importer.viper
{
	using System;
	using System.Collections;
	using System.Windows.Forms;	
	using System.Xml;

	public class TypeLib
	{
		private System.Collections.ArrayList TLBInterfaces = new System.Collections.ArrayList();
		private String TLBName, TLBId, TLBFile, TLBErrorText;

		public TypeLib(XmlDocument nTypeLib)
		{
			// Only the first typelib element in document order is read; if there is none, Item(0)
			// is null and the GetAttribute calls below throw.
			XmlNode	typelib = nTypeLib.GetElementsByTagName("typelib").Item(0);
			XmlElement typelibElement = (XmlElement) typelib;
		
			TLBName = typelibElement.GetAttribute("name");
			TLBId = typelibElement.GetAttribute("id");
			TLBFile = typelibElement.GetAttribute("file");

			XmlNodeList childNodes = typelibElement.ChildNodes;
			for ( int l=0; l < childNodes.Count; l++)
			{
				XmlNode co = childNodes.Item(l);
				String NodeTagName = co.Name;

				// Tag names are compared in lower case, so "Error" or "COCLASS" also match;
				// children with any other name are skipped.
				if (NodeTagName.ToLower().CompareTo("error") == 0)
				{
					// A later error element overwrites an earlier one, and an error element with
					// no child node throws here.
					TLBErrorText = co.FirstChild.Value;
				}
				else if (NodeTagName.ToLower().CompareTo("coclass") == 0)
				{
					XmlElement co_element = (XmlElement) co;
					String className = co_element.GetAttribute("name");
					String classUUID = co_element.GetAttribute("guid");
					XmlNodeList child_interfaces = co.ChildNodes;

					for ( int m=0; m < child_interfaces.Count; m++ )
					{	//	add an interface to the list of interfaces
						// Interfaces from every coclass go into the same list, in document order.
						Interface newInterface = new 
							Interface(child_interfaces.Item(m), className, classUUID);
						TLBInterfaces.Add(newInterface);
					}//end for
				}//end if..else..
			}//end for

		}

		public bool hasErrorText()
		{
			// This returns true only after an error element has been read, since the field
			// otherwise stays null.
			return !(TLBErrorText == null);
		}
	
		public String getErrorText()
		{
			return TLBErrorText;
		}

		public int countInterfaces()
		{
			return TLBInterfaces.Count;
		}
		
		public Interface getInterface(int index)
		{
			return (Interface) TLBInterfaces[index];
		}

	}//end class TypeLib

}//end package
