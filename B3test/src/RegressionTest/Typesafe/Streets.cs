/*
 * Typed wrapper over a BusinessObject record with two int fields, two string fields and a
 * repeatable Residents element list. Every accessor forwards to the base class by a fixed member
 * index, and the list operations also pass the list's vector index. The static constructor assigns
 * those indices and tags, reports Residents as a dependency, initializes type info with the counts
 * and registers each tag with its index. The runtime runs it before any instance or static member
 * is used, and initializeClass gives other classes a way to trigger it.
 */
using System;

using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Streets : BusinessObject
	{
		// static attributes
		public static String _TAG_NAME;
		private static String _TYPE_NAME;

		// member tags
		private static String TAG_streetNumber;
		private static String TAG_streetCode;
		private static String TAG_streetName;
		private static String TAG_zipcode;
		private static String TAG_Residents;

		// member indices
		private static int m_streetNumber;
		private static int m_streetCode;
		private static int m_streetName;
		private static int m_zipcode;
		private static int m_Residents;

		// vector indices
		private static int v_Residents;
		
		// chunk sizes
		private static int c_Residents;

		// member, vector, type and primitive constants
		private static int s_memberCount;
		private static int s_vectorCount;
		private static int s_typeCount;
		private static Type[] s_typeElements;
		
		
		/// <summary>
		/// Creates an empty record using the assembly-qualified name set in the static constructor.
		/// The other constructor wraps an existing BusinessObject instead, as the query manager
		/// does with query results.
		/// </summary>
		public Streets() : base(_TYPE_NAME)
		{
		}
		
		public Streets(BusinessObject bo) : base(bo)
		{
		}
		
		public int getStreetNumber()
		{
			// The int cast unboxes the result, so a null from the base class would throw
			// NullReferenceException. hasStreetNumber checks the same member index.
			return (int) getPrimalMember(TypeCode.Int32, m_streetNumber, null, true);
		}
		
		public bool hasStreetNumber()
		{
			return hasMember(m_streetNumber);
		}
		
		public void setStreetNumber(int p_streetNumber)
		{
			setPrimalMember(TypeCode.Int32, m_streetNumber, p_streetNumber, TAG_streetNumber, true);
		}
		
		public int getStreetCode()
		{
			return (int) getPrimalMember(TypeCode.Int32, m_streetCode, null, true);
		}
		
		public bool hasStreetCode()
		{
			return hasMember(m_streetCode);
		}
		
		public void setStreetCode(int p_streetCode)
		{
			setPrimalMember(TypeCode.Int32, m_streetCode, p_streetCode, TAG_streetCode, true);
		}
		
		public String getStreetName()
		{
			return (String) getPrimalMember(TypeCode.String, m_streetName, null, true);
		}
		
		public bool hasStreetName()
		{
			return hasMember(m_streetName);
		}
		
		public void setStreetName(System.String p_streetName)
		{
			setPrimalMember(TypeCode.String, m_streetName, p_streetName, TAG_streetName, true);
		}
		
		public String getZipcode()
		{
			return (String) getPrimalMember(TypeCode.String, m_zipcode, null, true);
		}
		
		public bool hasZipcode()
		{
			return hasMember(m_zipcode);
		}
		
		public void setZipcode(System.String p_zipcode)
		{
			setPrimalMember(TypeCode.String, m_zipcode, p_zipcode, TAG_zipcode, true);
		}
		
		public int sizeResidents()
		{
			// The size comes from vector slot v_Residents, not member slot m_Residents. Reads use
			// only the vector index, while every mutation below passes both indices.
			return sizeVectorElements(v_Residents);
		}
		
		public Residents getResidentsAt(int index)
		{
			// Each call builds a new Residents wrapper around the element stored at index.
			return new Residents(getMemberBusinessElementAtReference(v_Residents, index));
		}
		
		public void addResidents(Residents p_Residents)
		{
			addMemberBusinessElementReference(m_Residents, p_Residents, v_Residents);
		}
		
		public void setResidentsAt(Residents p_Residents, int index)
		{
			setMemberBusinessElementAtReference(m_Residents, p_Residents, v_Residents, index);
		}
		
		public void insertResidentsAt(Residents p_Residents, int index)
		{
			insertMemberBusinessElementAtReference(m_Residents, p_Residents, v_Residents, index);
		}
		
		public void removeAllResidents()
		{
			removeAllMemberBusinessElement(m_Residents, v_Residents);
		}
		
		public void removeResidentsAt(int index)
		{
			// Both remove methods also pass the vector field's name as a literal string to the
			// base class.
			removeMemberBusinessElementAt(m_Residents, v_Residents, index, "v_Residents");
		}
		
		public bool removeResidents(Residents p_Residents)
		{
			return removeMemberBusinessElement(m_Residents, p_Residents, v_Residents, "v_Residents");
		}
		
		public static Type initializeClass()
		{
			// Returns this class's own Type; calling it is enough to make the runtime run the
			// static constructor first.
			return Type.GetType(_TYPE_NAME);
		}
	
		static Streets()
		{
			// reference TAG names
			_TAG_NAME = "tmboa100";

			// static class constants
			_TYPE_NAME = Type.GetType("RegressionTest.Typesafe.Streets").AssemblyQualifiedName;

			// member tags
			TAG_streetNumber = "numb";
			TAG_streetCode = "strc";
			TAG_streetName = "stre";
			TAG_zipcode = "zipc";
			TAG_Residents = Residents._TAG_NAME;
			
			// member indices
			m_streetNumber = 0;
			m_streetCode = 1;
			m_streetName = 2;
			m_zipcode = 3;
			m_Residents = 4;
			
			// vector indices
			v_Residents = 0;
			
			// chunk sizes
			c_Residents = 0;

			// member, vector, type and primitive constants
			s_memberCount = 5;
			s_vectorCount = 1;
			s_typeCount = 1;
			// s_typeElements lists the nested element types, here only Residents, and the same
			// array goes to both setDependencies and initializeTypeInfo.
			s_typeElements = new Type[s_typeCount];
			s_typeElements[0] = Residents.initializeClass();
			// set names
			setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "Streets"});
			setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
			// initialize type information
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
			
			// register with tag names
			registerTagName(_TYPE_NAME, TAG_streetNumber, m_streetNumber, -1, -1);
			registerTagName(_TYPE_NAME, TAG_streetCode, m_streetCode, -1, -1);
			registerTagName(_TYPE_NAME, TAG_streetName, m_streetName, -1, -1);
			registerTagName(_TYPE_NAME, TAG_zipcode, m_zipcode, -1, -1);
			registerTagName(_TYPE_NAME, TAG_Residents, m_Residents, v_Residents, c_Residents);
		}
	}
}
