/*
 * Defines the generated objectreturninoutreturn business object. It holds two nested
 * business-object members: a testobject and an objectreturninout. Its static constructor stores
 * both member classes' types in s_typeElements and passes them as dependencies. It then registers
 * each tag with its member index and its slot in that array. The getters wrap whatever the base
 * returns in the typed class through its copy constructor, and the setters hand the typed object
 * to the base.
 */
using System;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	/// <summary>
	/// Generated BusinessObject Class for objectreturninoutreturn
	/// </summary>	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)] 
	public class objectreturninoutreturn : BusinessObject
	{	
	
	
		public static string _TAG_NAME = "objectreturninout" ;		
		private static string _TYPE_NAME = Type.GetType ("RegressionTest.Typesafe.objectreturninoutreturn").AssemblyQualifiedName;		
		private static string TAG_testobject="testobject";		
		private static string TAG_objectreturninout="objectreturninout";		
		
		/// <summary>
		/// Each m_ value is the member index used by the accessors. Each c_ value is the slot in
		/// s_typeElements holding that member's class type: 0 for testobject, 1 for
		/// objectreturninout.
		/// </summary>
		private static int m_testobject					=0;		
		private static int c_testobject					=0;		
		private static int m_objectreturninout			=1;		
		private static int c_objectreturninout			=1;		
			
		private static int s_memberCount = 2 ;		
		private static int s_vectorCount = 0 ;		
		private static int s_typeCount= 2;		
		/// <summary>
		/// s_typeCount is declared first, so this array has two slots, filled in the static
		/// constructor.
		/// </summary>
		private static Type [] s_typeElements  = new Type [s_typeCount] ;		
	
		static objectreturninoutreturn() {
			// the name(s) for this business object. 
			Type t = Type.GetType ("RegressionTest.Typesafe.objectreturninoutreturn");
			
			String [] names = new String [] { _TAG_NAME , "objectreturninoutreturn"};
			BusinessObject.setNames(t, names);
		
		
			// elements refers to the same array as s_typeElements, so the slots filled on the next
			// lines are visible to setDependencies.
			Type [] elements = s_typeElements;
			// Calling a static method of testobject runs its static constructor first, so
			// testobject registers itself before this type records it as a dependency.
			s_typeElements[0]	= testobject.initializeClass () ;			
			s_typeElements[1]	= objectreturninout.initializeClass () ;			
			
			BusinessObject.setDependencies(Type.GetType("RegressionTest.Typesafe.objectreturninoutreturn"),	elements);
		
			
			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount,s_vectorCount,s_typeElements, false);
			
			
			// Register all data elements and attributes
			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_testobject,m_testobject,-1,c_testobject);			
			// The last argument links the tag to its type slot, so the base knows which class this
			// member holds.
			BusinessObject.registerTagName(_TYPE_NAME,TAG_objectreturninout,m_objectreturninout,-1,c_objectreturninout);			
					
		}
		
		
		/// <summary>
		/// Default constructor of objectreturninoutreturn
		/// </summary>
		public objectreturninoutreturn() : base (_TYPE_NAME)
		{
		}
		
		/// <summary>
		/// Copy constructor of objectreturninoutreturn - creates a new object for the input object
		/// </summary>
		/// <param name="bo">BusinessObject</param>
		public objectreturninoutreturn(BusinessObject bo) : base(bo) {
		}
			
			
		
		
		public testobject getTestobject() {
			// A null result means the member is absent, and the getter then returns null.
			// Otherwise the base object is wrapped in a new testobject through its copy
			// constructor.
			BusinessObject bob = getMemberElement(m_testobject) ;
			if (bob != null) {
				return new testobject(bob) ;
			}
			return null;
		}
			
			
		public bool hasTestobject() {
			return (hasMember(m_testobject));
		}
			
		
		public void setTestobject(testobject p_testobject) {
			setMemberBusinessElement(m_testobject,p_testobject);		
		}
			
		
		public objectreturninout getObjectreturninout() {
			// Same pattern as getTestobject: null when absent, otherwise a new objectreturninout
			// wrapping the returned object.
			BusinessObject bob = getMemberElement(m_objectreturninout) ;
			if (bob != null) {
				return new objectreturninout(bob) ;
			}
			return null;
		}
			
			
		public bool hasObjectreturninout() {
			return (hasMember(m_objectreturninout));
		}
			
		
		public void setObjectreturninout(objectreturninout p_objectreturninout) {
			setMemberBusinessElement(m_objectreturninout,p_objectreturninout);		
		}
			
		
		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


	}
}
