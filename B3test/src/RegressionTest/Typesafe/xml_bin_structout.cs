/*
 * Defines the generated xml_bin_structout business object with four members. There is one binary
 * element and one XML element, plus a binary attribute and an XML attribute. The static
 * constructor registers all four tags with indices 0 to 3 before any instance is used. Element
 * accessors pass a null tag and true to the base, and their has methods test by member index.
 * Attribute accessors pass their tag name and false, and their has methods ask hasAttribute by tag
 * name instead.
 */
using System;
using System.Xml;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	/// <summary>
	/// Generated BusinessObject Class for xml_bin_structout
	/// </summary>	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)] 
	public class xml_bin_structout : BusinessObject
	{	
	
	
		public static string _TAG_NAME = "xml_bin_structout" ;		
		private static string _TYPE_NAME = Type.GetType ("RegressionTest.Typesafe.xml_bin_structout").AssemblyQualifiedName;		
		private static string TAG_binary01="binary01";		
		private static string TAG_xmlnode01="xmlnode01";		
		private static string TAG_binary_attr01="binary_attr01";		
		private static string TAG_xmlnode_attr01="xmlnode_attr01";		
		
		/// <summary>
		/// Indices 0 and 1 are elements, 2 and 3 are attributes. All four are registered the same
		/// way, with -1 for both trailing arguments.
		/// </summary>
		private static int m_binary01					=0;		
		private static int m_xmlnode01					=1;		
		private static int m_binary_attr01				=2;		
		private static int m_xmlnode_attr01				=3;		
			
		private static int s_memberCount = 4 ;		
		private static int s_vectorCount = 0 ;		
		private static int s_typeCount= 0;		
		/// <summary>
		/// No nested business-object types are declared, so this array is empty.
		/// </summary>
		private static Type [] s_typeElements  = new Type [s_typeCount] ;		
	
		static xml_bin_structout() {
			// the name(s) for this business object. 
			Type t = Type.GetType ("RegressionTest.Typesafe.xml_bin_structout");
			
			String [] names = new String [] { _TAG_NAME , "xml_bin_structout"};
			BusinessObject.setNames(t, names);
		
		
			Type [] elements = s_typeElements;
			
			BusinessObject.setDependencies(Type.GetType("RegressionTest.Typesafe.xml_bin_structout"),	elements);
		
			
			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount,s_vectorCount,s_typeElements, false);
			
			// Register all data elements and attributes
			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_binary01,m_binary01,-1,-1);			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_xmlnode01,m_xmlnode01,-1,-1);			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_binary_attr01,m_binary_attr01,-1,-1);			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_xmlnode_attr01,m_xmlnode_attr01,-1,-1);			
					
		}
		
		
		/// <summary>
		/// Default constructor of xml_bin_structout
		/// </summary>
		public xml_bin_structout() : base (_TYPE_NAME)
		{
		}
		
		/// <summary>
		/// Copy constructor of xml_bin_structout - creates a new object for the input object
		/// </summary>
		/// <param name="bo">BusinessObject</param>
		public xml_bin_structout(BusinessObject bo) : base(bo) {
		}
			
			
		
		
		public byte[] getBinary01() {
			// Binary members use TypeCode.Object and are cast to byte[] on return.
			return (byte[]) getPrimalMember(System.TypeCode.Object,m_binary01,null,true);		
		}
			
		
		public bool hasBinary01() {
			return (hasMember(m_binary01));
		}
			
		
		public void setBinary01(byte[] p_binary01) {
			setPrimalMember(System.TypeCode.Object,m_binary01,p_binary01,TAG_binary01,true);		
		}
			
		
		public XmlDocument getXmlnode01() {
			// XML members use TypeCode.Empty and are cast to XmlDocument on return.
			return (XmlDocument) getPrimalMember(System.TypeCode.Empty,m_xmlnode01,null,true);		
		}
			
		
		public bool hasXmlnode01() {
			return (hasMember(m_xmlnode01));
		}
			
		
		public void setXmlnode01(XmlDocument p_xmlnode01) {
			setPrimalMember(System.TypeCode.Empty,m_xmlnode01,p_xmlnode01,TAG_xmlnode01,true);		
		}
			
		
		public byte[] getBinary_attr01() {
			// Unlike the element getters, the attribute getters pass the tag name and false.
			return (byte[]) getPrimalMember(System.TypeCode.Object,m_binary_attr01,TAG_binary_attr01,false);		
		}
			
		
		public void setBinary_attr01(byte[] p_binary_attr01) {
			// The setter passes the same tag name and false as the getter.
			setPrimalMember(System.TypeCode.Object,m_binary_attr01,p_binary_attr01,TAG_binary_attr01,false);		
		}
			
		
		public bool hasBinary_attr01() {
			// Attribute presence is tested by tag name through hasAttribute, not by member index
			// through hasMember.
			return (hasAttribute(TAG_binary_attr01));
		}
			
		
		public XmlDocument getXmlnode_attr01() {
			// Same attribute form as the binary attribute getter, but with TypeCode.Empty for the
			// XmlDocument type.
			return (XmlDocument) getPrimalMember(System.TypeCode.Empty,m_xmlnode_attr01,TAG_xmlnode_attr01,false);		
		}
			
		
		public void setXmlnode_attr01(XmlDocument p_xmlnode_attr01) {
			setPrimalMember(System.TypeCode.Empty,m_xmlnode_attr01,p_xmlnode_attr01,TAG_xmlnode_attr01,false);		
		}
			
		
		public bool hasXmlnode_attr01() {
			// As for the binary attribute, presence is checked by tag name.
			return (hasAttribute(TAG_xmlnode_attr01));
		}
			
		
		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


	}
}
