/*
 * Defines the generated copydatereturn business object with two members, a string date2 and an int
 * copydate. Its static constructor registers that layout with the BusinessObject base before any
 * instance is used. Each get, set and has method passes a fixed member index to the inherited
 * accessors. Those indices must therefore match the numbers given to registerTagName.
 */
using System;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	/// <summary>
	/// Generated BusinessObject Class for copydatereturn
	/// </summary>	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)] 
	public class copydatereturn : BusinessObject
	{	
	
	
		public static string _TAG_NAME = "copydate" ;		
		/// <summary>
		/// Looks up the class by its namespace-qualified name, which resolves in the executing
		/// assembly. The assembly-qualified result is the key passed to the base constructor and to
		/// every static registration call.
		/// </summary>
		private static string _TYPE_NAME = Type.GetType ("RegressionTest.Typesafe.copydatereturn").AssemblyQualifiedName;		
		private static string TAG_date2="date2";		
		private static string TAG_copydate="copydate";		
		
		/// <summary>
		/// Member indices run from 0 to s_memberCount - 1. Each one is bound to its tag by
		/// registerTagName and used by the accessors below.
		/// </summary>
		private static int m_date2						=0;		
		private static int m_copydate					=1;		
			
		private static int s_memberCount = 2 ;		
		private static int s_vectorCount = 0 ;		
		private static int s_typeCount= 0;		
		/// <summary>
		/// Static field initializers run in textual order, so s_typeCount is already 0 here and the
		/// array is empty. This type holds no nested business-object members.
		/// </summary>
		private static Type [] s_typeElements  = new Type [s_typeCount] ;		
	
		static copydatereturn() {
			// the name(s) for this business object. 
			Type t = Type.GetType ("RegressionTest.Typesafe.copydatereturn");
			
			String [] names = new String [] { _TAG_NAME , "copydatereturn"};
			BusinessObject.setNames(t, names);
		
		
			Type [] elements = s_typeElements;
			
			BusinessObject.setDependencies(Type.GetType("RegressionTest.Typesafe.copydatereturn"),	elements);
		
			
			// Runs after setNames and setDependencies and before the tag registrations, passing
			// the member and vector counts declared above.
			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount,s_vectorCount,s_typeElements, false);
			
			// Register all data elements and attributes
			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_date2,m_date2,-1,-1);			
			BusinessObject.registerTagName(_TYPE_NAME,TAG_copydate,m_copydate,-1,-1);			
					
		}
		
		
		/// <summary>
		/// Default constructor of copydatereturn
		/// </summary>
		public copydatereturn() : base (_TYPE_NAME)
		{
		}
		
		/// <summary>
		/// Copy constructor of copydatereturn - creates a new object for the input object
		/// </summary>
		/// <param name="bo">BusinessObject</param>
		public copydatereturn(BusinessObject bo) : base(bo) {
		}
			
			
		
		
		public string getDate2() {
			// The element accessors pass a null tag and true. The result is cast to the member's
			// declared C# type.
			return (string) getPrimalMember(System.TypeCode.String,m_date2,null,true);		
		}
			
			
		public bool hasDate2() {
			return (hasMember(m_date2));
		}
			
		
		public void setDate2(string p_date2) {
			setPrimalMember(System.TypeCode.String,m_date2,p_date2,TAG_date2,true);		
		}
			
		
		public int getCopydate() {
			return (int) getPrimalMember(System.TypeCode.Int32,m_copydate,null,true);		
		}
			
			
		public bool hasCopydate() {
			return (hasMember(m_copydate));
		}
			
		
		public void setCopydate(int p_copydate) {
			setPrimalMember(System.TypeCode.Int32,m_copydate,p_copydate,TAG_copydate,true);		
		}
			
		
		public static Type initializeClass() {
			return Type.GetType(_TYPE_NAME);
		}


	}
}
