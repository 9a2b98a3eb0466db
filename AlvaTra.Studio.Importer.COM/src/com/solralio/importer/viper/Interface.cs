using System.Xml;

namespace com.solralio.importer.viper {
	/// <summary>
	/// The Class provides the meta data of a Class read in from the Xml file passed
	/// </summary>
	public class Interface {

		/// <summary>
		/// Name and GUID of the implementing class, taken from the caller rather than from the XML
		/// node.
		/// </summary>
		private string CoClassName;
		private string CoClassGUID;

		//Unique Name of the interface
		private string Name;
		//Collection of methods
		private Methods methods;

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="nInterface">XmlNode with meta data</param>
		/// <param name="CoClassN">Name of Class that implements this interface</param>
		/// <param name="CoClassG">GUID of the implementation class</param>
		public Interface(XmlNode nInterface, string CoClassN, string CoClassG) 
		{
			CoClassGUID = CoClassG;
			CoClassName = CoClassN;
			// The cast throws if the node is not an element, such as a text or comment node.
			XmlElement element = (XmlElement)nInterface;

			//Unique name of interface
			Name = element.GetAttribute("name");
			//Methods in this interface
			methods = new Methods(nInterface);
		}

		/// <summary>
		/// Returns the unique name of the interface
		/// </summary>
		/// <returns>Name of the Interface</returns>
		public string getName() {
			return Name;
		}

		/// <summary>
		/// Returns the name of the implementation class
		/// </summary>
		/// <returns>CoClass Name</returns>
		public string getCoClassName() {
			return CoClassName;
		}

		/// <summary>
		/// Returns the CoClass GUID
		/// </summary>
		/// <returns>CoClass GUID</returns>
		public string getCoClassGUID() {
			return CoClassGUID;
		}

		/// <summary>
		/// Returns a reference to a collection of Method objects
		/// </summary>
		/// <returns>collection of Method objects</returns>
		public Methods getMethods() {
			return methods;
		}
	}
}
