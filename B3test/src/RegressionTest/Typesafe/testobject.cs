/*
 * Defines the generated testobject business object with a string name member and an int value
 * member, and no nested business-object types. Its static constructor registers the names, an
 * empty dependency list, the member count and the two tag-to-index bindings. The typed get, set
 * and has methods then address each member by those fixed indices. Other generated classes obtain
 * its Type through initializeClass.
 */
using System;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	/// <summary>
	/// Generated BusinessObject Class for testobject
	/// </summary>	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)] 
	public class testobject : BusinessObject
	{	
	
	
		public static string _TAG_NAME = "testobject" ;		
		private static string _TYPE_NAME = Type.GetType ("RegressionTest.Typesafe.testobject").AssemblyQualifiedName;		
		private static string TAG_name="name";		
		private static string TAG_value="value";		
		
		/// <summary>
		/// These indices must stay equal to the numbers passed to registerTagName. The accessors
		/// use them, not the tag names, to reach each member.
		/// </summary>
		private static int m_name					=0;		
		private static int m_value					=1;		
			
		private static int s_memberCount = 2 ;		
		private static int s_vectorCount = 0 ;		
		private static int s_typeCount= 0;		
		/// <summary>
		/// s_typeCount is 0, so the array is empty and setDependencies receives no types.
		/// </summary>
		private static Type [] s_typeElements  = new Type [s_typeCount] ;		
	
		static testobject() {
			// the name(s) for this business object. 
			Type t = Type.GetType ("RegressionTest.Typesafe.testobject");
			
			String [] names = new String [] { _TAG_NAME , "testobject"};
			BusinessObject.setNames(t, names);
		
		
			Type [] elements = s_typeElements;
			
			BusinessObject.setDependencies(Type.GetType("RegressionTest.Typesafe.testobject"),	elements);
		
			
			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount,s_vectorCount,s_typeElements, false);
			
			// Register all data elements and attributes
			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_name,m_name,-1,-1);			
			// The fourth and fifth arguments are -1 for both members, unlike the nested-object
			// classes that pass a type slot as the fifth.
			BusinessObject.registerTagName(_TYPE_NAME,TAG_value,m_value,-1,-1);			
					
		}
		
		
		/// <summary>
		/// Default constructor of testobject
		/// </summary>
		public testobject() : base (_TYPE_NAME)
		{
		}
		
		/// <summary>
		/// Copy constructor of testobject - creates a new object for the input object
		/// </summary>
		/// <param name="bo">BusinessObject</param>
		public testobject(BusinessObject bo) : base(bo) {
		}
			
			
		
		
		public string getName() {
			return (string) getPrimalMember(System.TypeCode.String,m_name,null,true);		
		}
			
			
		public bool hasName() {
			return (hasMember(m_name));
		}
			
		
		public void setName(string p_name) {
			setPrimalMember(System.TypeCode.String,m_name,p_name,TAG_name,true);		
		}
			
		
		public int getValue() {
			// The result of getPrimalMember is cast straight to int, with TypeCode.Int32 selecting
			// the member's type.
			return (int) getPrimalMember(System.TypeCode.Int32,m_value,null,true);		
		}
			
			
		public bool hasValue() {
			return (hasMember(m_value));
		}
			
		
		public void setValue(int p_value) {
			setPrimalMember(System.TypeCode.Int32,m_value,p_value,TAG_value,true);		
		}
			
		
		/// <summary>
		/// Calling this from another class runs this class's static constructor first, so its
		/// registrations exist before that class records testobject as a dependency.
		/// </summary>
		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


	}
}
