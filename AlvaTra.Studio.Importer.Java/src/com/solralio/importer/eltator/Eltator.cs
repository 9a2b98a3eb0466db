/*
 * Wraps the results of four class-information calls in typed business objects. ClassInfoManager
 * builds one GalderaDllCallSpec per call in its static constructor, sends string inputs through
 * galderaDllCallBusinessObject, and wraps any non-null result in the matching result type. Each
 * business-object class keeps its layout in static fields (member indexes, list indexes and nested
 * types) and registers that layout with the BusinessObject base in its static constructor. Its
 * accessors then read and write members by those indexes, and calling a type's initializeClass
 * forces that registration to run before the type is used.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
using System.Windows.Forms;
using com.solralio.importer.eltator;

namespace com.solralio.importer.eltator
{
	/// <summary>
	/// GetClassesRet is a generated business object
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class GetClassesRet : BusinessObject
	{
		//------------------------------------------------------------------------
		//  MEMBER VARIABLE FIELDS
		//------------------------------------------------------------------------
		public static string _TAG_NAME = "getClasses";
		/// <summary>
		/// Assembly-qualified, so Type.GetType in initializeClass resolves this type no matter
		/// which assembly makes the call.
		/// </summary>
		private static string _TYPE_NAME = typeof(GetClassesRet).AssemblyQualifiedName;

		/// <summary>
		/// Tag texts under which the members are registered and written; the int member shares the
		/// text "getClasses" with the object's own tag name.
		/// </summary>
		private static string TAG_getClasses = "getClasses";
		private static string TAG_Classes = "Classes";

		/// <summary>
		/// Member indexes: the int is member 0 and the Classes element is member 1, which is why
		/// s_memberCount is 2.
		/// </summary>
		private static int m_getClasses = 0;
		private static int m_Classes = 1;

		/// <summary>
		/// Position of the Classes type in s_typeElements; the static constructor stores Classes at
		/// index 0, and registerTagName receives this index for the Classes member.
		/// </summary>
		private static int c_Classes = 0;

		/// <summary>
		/// Counts handed to initializeTypeInfo: two members, no list members and one nested
		/// business-object type.
		/// </summary>
		private static int s_memberCount = 2;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 1;
		/// <summary>
		/// Static initializers run in textual order, so s_typeCount must stay declared above this
		/// line; if it were moved below, the array would be created with length 0 and the store at
		/// index 0 in the static constructor would throw.
		/// </summary>
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];


		//------------------------------------------------------------------------
		//  CONSTRUCTORS and INITIALIZERS
		//------------------------------------------------------------------------
		public GetClassesRet() : base( GetClassesRet._TYPE_NAME )
		{
		}

		/// <summary>
		/// Wraps an existing business object, such as a call result or a nested element, as this
		/// type; the manager and the getters of containing types both use this constructor.
		/// </summary>
		public GetClassesRet( BusinessObject bo ) : base( bo ) 
		{
		}


		//===============================================================
		// get/set/has methods using tag names in GetClassesRet
		//===============================================================
		public int getGetClasses()
		{
			// Reads member 0 with type code Int32 and casts the boxed result straight to int.
			return (int) getPrimalMember( System.TypeCode.Int32, GetClassesRet.m_getClasses, null, true );
		}

		public bool hasGetClasses()
		{
			return hasMember( GetClassesRet.m_getClasses );
		}

		public void setGetClasses( int p_getClasses)
		{
			// Stores the value at member index 0 and writes it under the tag getClasses.
			setPrimalMember( System.TypeCode.Int32, GetClassesRet.m_getClasses, p_getClasses, GetClassesRet.TAG_getClasses, true );
		}

		public Classes getClasses()
		{
			// Builds a new Classes wrapper on every call around whatever getMemberElement returns,
			// with no presence check, so a caller that may meet an absent member tests hasClasses
			// first.
			return(new Classes(getMemberElement( GetClassesRet.m_Classes )));

		}

		public bool hasClasses()
		{
			return hasMember( GetClassesRet.m_Classes );

		}

		public void setClasses(Classes p_Classes)
		{
			// Stores the given Classes object as member 1.
			setMemberBusinessElement( GetClassesRet.m_Classes, p_Classes );

		}
		public static System.Type initializeClass()
		{
			// Reading _TYPE_NAME runs the static constructor first if it has not yet run, so
			// calling this method is how other types force this type's registration before relying
			// on it.
			return System.Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// Order matters here: the nested type is resolved first so that s_typeElements is filled
		/// before setDependencies and initializeTypeInfo receive it.
		/// </summary>
		static GetClassesRet()
		{
			// Calling Classes.initializeClass also runs the Classes static constructor, so Classes
			// is registered before this type names it as a dependency.
			s_typeElements[0] = Classes.initializeClass(); 

			// Registers both the tag name and the class name for this type.
			setNames( typeof(GetClassesRet), new string[]{_TAG_NAME, "GetClassesRet"} );
			setDependencies( typeof(GetClassesRet), s_typeElements );

			initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

			// A plain Int32 member: -1 in both the list-index and the nested-type-index positions.
			registerTagName( _TYPE_NAME, TAG_getClasses, m_getClasses, -1, -1 );
			// A business-object member: no list index, and type index c_Classes, which points at
			// Classes in s_typeElements.
			registerTagName( _TYPE_NAME, TAG_Classes, m_Classes, -1, c_Classes );


		}  // end static GetClassesRet

	}  //  End of Class GetClassesRet
}


namespace com.solralio.importer.eltator
{
	/// <summary>
	/// Description is a generated business object
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Description : BusinessObject
	{
		//------------------------------------------------------------------------
		//  MEMBER VARIABLE FIELDS
		//------------------------------------------------------------------------
		public static string _TAG_NAME = "Description";
		/// <summary>
		/// Same lookup role as in the other types: initializeClass resolves this name to find the
		/// type.
		/// </summary>
		private static string _TYPE_NAME = typeof(Description).AssemblyQualifiedName;

		private static string TAG_StringArray = "StringArray";

		/// <summary>
		/// StringArray is the only member, at index 0, matching s_memberCount of 1.
		/// </summary>
		private static int m_StringArray = 0;

		/// <summary>
		/// Index of StringArray in s_typeElements, filled in by the static constructor.
		/// </summary>
		private static int c_StringArray = 0;

		/// <summary>
		/// One member, no list members and one nested business-object type.
		/// </summary>
		private static int s_memberCount = 1;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 1;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];


		//------------------------------------------------------------------------
		//  CONSTRUCTORS and INITIALIZERS
		//------------------------------------------------------------------------
		public Description() : base( Description._TYPE_NAME )
		{
		}

		/// <summary>
		/// Wrapper constructor used when a containing object or a call result hands back a plain
		/// BusinessObject.
		/// </summary>
		public Description( BusinessObject bo ) : base( bo ) 
		{
		}

		//===============================================================
		// get/set/has methods using tag names in Description
		//===============================================================
		public StringArray getStringArray()
		{
			// Wraps whatever getMemberElement returns without a presence check; callers test
			// hasStringArray first when the member may be absent.
			return(new StringArray(getMemberElement( Description.m_StringArray )));

		}

		public bool hasStringArray()
		{
			return hasMember( Description.m_StringArray );

		}

		public void setStringArray(StringArray p_StringArray)
		{
			setMemberBusinessElement( Description.m_StringArray, p_StringArray );

		}
		public static System.Type initializeClass()
		{
			return System.Type.GetType(_TYPE_NAME);
		}

		static Description()
		{
			// Runs the StringArray static constructor, so StringArray is registered before
			// Description lists it as a dependency.
			s_typeElements[0] = StringArray.initializeClass(); 

			setNames( typeof(Description), new string[]{_TAG_NAME, "Description"} );
			setDependencies( typeof(Description), s_typeElements );

			initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

			// Registers StringArray as a single nested business-object member: no list index and
			// type index 0.
			registerTagName( _TYPE_NAME, TAG_StringArray, m_StringArray, -1, c_StringArray );


		}  // end static Description

	}  //  End of Class Description
}


namespace com.solralio.importer.eltator
{
	/// <summary>
	/// ClassInfoRet is a generated business object
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ClassInfoRet : BusinessObject
	{
		//------------------------------------------------------------------------
		//  MEMBER VARIABLE FIELDS
		//------------------------------------------------------------------------
		public static string _TAG_NAME = "getClassInfo";
		private static string _TYPE_NAME = typeof(ClassInfoRet).AssemblyQualifiedName;

		/// <summary>
		/// Same text as _TAG_NAME, so the int member and the object itself are both named
		/// getClassInfo.
		/// </summary>
		private static string TAG_getClassInfo = "getClassInfo";
		private static string TAG_ClassInfo = "ClassInfo";

		/// <summary>
		/// The int is member 0 and the ClassInfo element is member 1, giving s_memberCount of 2.
		/// </summary>
		private static int m_getClassInfo = 0;
		private static int m_ClassInfo = 1;

		/// <summary>
		/// ClassInfo sits at index 0 of s_typeElements once the static constructor runs.
		/// </summary>
		private static int c_ClassInfo = 0;

		private static int s_memberCount = 2;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 1;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];


		//------------------------------------------------------------------------
		//  CONSTRUCTORS and INITIALIZERS
		//------------------------------------------------------------------------
		public ClassInfoRet() : base( ClassInfoRet._TYPE_NAME )
		{
		}

		public ClassInfoRet( BusinessObject bo ) : base( bo ) 
		{
		}


		//===============================================================
		// get/set/has methods using tag names in ClassInfoRet
		//===============================================================
		public int getGetClassInfo()
		{
			// Reads member 0 with type code Int32 and casts the boxed value to int.
			return (int) getPrimalMember( System.TypeCode.Int32, ClassInfoRet.m_getClassInfo, null, true );
		}

		public bool hasGetClassInfo()
		{
			return hasMember( ClassInfoRet.m_getClassInfo );
		}

		public void setGetClassInfo( int p_getClassInfo)
		{
			setPrimalMember( System.TypeCode.Int32, ClassInfoRet.m_getClassInfo, p_getClassInfo, ClassInfoRet.TAG_getClassInfo, true );
		}

		public ClassInfo getClassInfo()
		{
			// A new ClassInfo wrapper is created around the member element on each call; check
			// hasClassInfo first when the member may be missing.
			return(new ClassInfo(getMemberElement( ClassInfoRet.m_ClassInfo )));

		}

		public bool hasClassInfo()
		{
			return hasMember( ClassInfoRet.m_ClassInfo );

		}

		public void setClassInfo(ClassInfo p_ClassInfo)
		{
			setMemberBusinessElement( ClassInfoRet.m_ClassInfo, p_ClassInfo );

		}
		public static System.Type initializeClass()
		{
			return System.Type.GetType(_TYPE_NAME);
		}

		static ClassInfoRet()
		{
			// Forces ClassInfo's registration before this type records it as a dependency and
			// passes s_typeElements on.
			s_typeElements[0] = ClassInfo.initializeClass(); 

			setNames( typeof(ClassInfoRet), new string[]{_TAG_NAME, "ClassInfoRet"} );
			setDependencies( typeof(ClassInfoRet), s_typeElements );

			initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

			// Plain Int32 member, with -1 for both the list index and the type index.
			registerTagName( _TYPE_NAME, TAG_getClassInfo, m_getClassInfo, -1, -1 );
			// Nested business-object member whose type is found through c_ClassInfo in
			// s_typeElements.
			registerTagName( _TYPE_NAME, TAG_ClassInfo, m_ClassInfo, -1, c_ClassInfo );


		}  // end static ClassInfoRet

	}  //  End of Class ClassInfoRet
}


namespace com.solralio.importer.eltator
{
	/// <summary>
	/// Classes is a generated business object
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Classes : BusinessObject
	{
		//------------------------------------------------------------------------
		//  MEMBER VARIABLE FIELDS
		//------------------------------------------------------------------------
		public static string _TAG_NAME = "Classes";
		private static string _TYPE_NAME = typeof(Classes).AssemblyQualifiedName;

		/// <summary>
		/// Tag texts for the three members, used both at registration and when values are written.
		/// </summary>
		private static string TAG_Location = "Location";
		private static string TAG_FoundPackageOnMoreLocations = "FoundPackageOnMoreLocations";
		private static string TAG_ClassName = "ClassName";

		/// <summary>
		/// Member indexes 0 to 2: Location, FoundPackageOnMoreLocations, then the ClassName list.
		/// </summary>
		private static int m_Location = 0;
		private static int m_FoundPackageOnMoreLocations = 1;
		private static int m_ClassName = 2;

		/// <summary>
		/// ClassName is the only list member, so its list index is 0 while its member index is 2;
		/// list accessors pass one or both depending on the operation.
		/// </summary>
		private static int v_ClassName = 0;

		/// <summary>
		/// Three members, one of them a list; no nested business-object types because every value
		/// here is a string or a bool.
		/// </summary>
		private static int s_memberCount = 3;
		private static int s_vectorCount = 1;
		private static int s_typeCount = 0;
		/// <summary>
		/// Zero-length, since Classes has no nested business-object members; the static constructor
		/// therefore never stores into it.
		/// </summary>
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];


		//------------------------------------------------------------------------
		//  CONSTRUCTORS and INITIALIZERS
		//------------------------------------------------------------------------
		public Classes() : base( Classes._TYPE_NAME )
		{
		}

		public Classes( BusinessObject bo ) : base( bo ) 
		{
		}

		//===============================================================
		// get/set/has methods using tag names in Classes
		//===============================================================
		public string getLocation()
		{
			// String member read at index 0 and cast to string.
			return (string) getPrimalMember( System.TypeCode.String, Classes.m_Location, null, true );
		}

		public bool hasLocation()
		{
			return hasMember( Classes.m_Location );
		}

		public void setLocation( string p_Location)
		{
			setPrimalMember( System.TypeCode.String, Classes.m_Location, p_Location, Classes.TAG_Location, true );
		}

		public bool getFoundPackageOnMoreLocations()
		{
			// Boolean member read at index 1 and unboxed to bool.
			return (bool) getPrimalMember( System.TypeCode.Boolean, Classes.m_FoundPackageOnMoreLocations, null, true );
		}

		public bool hasFoundPackageOnMoreLocations()
		{
			return hasMember( Classes.m_FoundPackageOnMoreLocations );
		}

		public void setFoundPackageOnMoreLocations( bool p_FoundPackageOnMoreLocations)
		{
			setPrimalMember( System.TypeCode.Boolean, Classes.m_FoundPackageOnMoreLocations, p_FoundPackageOnMoreLocations, Classes.TAG_FoundPackageOnMoreLocations, true );
		}

		public int sizeClassName()
		{
			// Number of entries currently in the ClassName list, found through its list index.
			return sizeVectorElements( Classes.v_ClassName );
		}

		public string getClassNameAt( int index )
		{
			// Indexed reads pass only the list index, whereas the add, set and insert methods
			// below also pass the member index and tag so the base can write the entry.
			return (string) getPrimalMemberAt( System.TypeCode.String, Classes.v_ClassName, index );					
		}

		public void addClassName(string p_ClassName)
		{
			// Appends one string to the ClassName list under the ClassName tag.
			addPrimalMember( System.TypeCode.String, Classes.m_ClassName, p_ClassName, Classes.TAG_ClassName, Classes.v_ClassName );
		}

		public void setClassNameAt(string p_ClassName, int index)
		{
			setPrimalMemberAt( System.TypeCode.String, Classes.m_ClassName, p_ClassName, Classes.TAG_ClassName, Classes.v_ClassName, index );
		}

		public void insertClassNameAt(string p_ClassName, int index)
		{
			insertPrimalMemberAt(System.TypeCode.String, Classes.m_ClassName, p_ClassName, Classes.TAG_ClassName, Classes.v_ClassName, index );
		}

		public void removeAllClassName()
		{
			// Clears the whole ClassName list, using both the member index and the list index.
			removeAllMemberBusinessElement( m_ClassName, v_ClassName );
		}

		public void removeClassNameAt(int index)
		{
			// Removes one entry by position; the text "v_ClassName" is passed to the base along
			// with the indexes.
			removeMemberBusinessElementAt( m_ClassName, v_ClassName, index, "v_ClassName" );
		}

		public static System.Type initializeClass()
		{
			return System.Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// No nested types to resolve, so registration starts directly with the names.
		/// </summary>
		static Classes()
		{
			setNames( typeof(Classes), new string[]{_TAG_NAME, "Classes"} );
			setDependencies( typeof(Classes), s_typeElements );

			initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

			registerTagName( _TYPE_NAME, TAG_Location, m_Location, -1, -1 );
			registerTagName( _TYPE_NAME, TAG_FoundPackageOnMoreLocations, m_FoundPackageOnMoreLocations, -1, -1 );
			// List member: list index v_ClassName and -1 for the type index, since the entries are
			// strings rather than business objects.
			registerTagName( _TYPE_NAME, TAG_ClassName, m_ClassName, v_ClassName, -1 );
		}  // end static Classes

	}  //  End of Class Classes
}


namespace com.solralio.importer.eltator
{
	/// <summary>
	/// ClassInfoManager is a generated business object manager
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ClassInfoManager : BusinessObjectManager
	{
		//------------------------------------------------------------------------
		//  GALDERA DLL FIELDS
		//------------------------------------------------------------------------
		private static GalderaDllCallSpec s_bdc_getSubPackages;
		/// <summary>
		/// One call spec per remote method, built once in the static constructor and shared by
		/// every manager instance.
		/// </summary>
		private static GalderaDllCallSpec s_bdc_getClasses;
		private static GalderaDllCallSpec s_bdc_getBusinessObjectInfo;
		private static GalderaDllCallSpec s_bdc_getClassInfo;
		/// <summary>
		/// Result types handed to the base class by getBusinessObjectTypes.
		/// </summary>
		private static System.Type[] s_businessObjectTypes;

		//------------------------------------------------------------------------
		//  CONSTRUCTORS and INITIALIZERS
		//------------------------------------------------------------------------
		static ClassInfoManager()
		{
			// These names carry no assembly part, so Type.GetType searches only the calling
			// assembly and the core library when resolving them.
			System.Type[] businessObjectTypes = 
			{
				System.Type.GetType("com.solralio.importer.eltator.ClassInfoRet"), 
				System.Type.GetType("com.solralio.importer.eltator.GetClassesRet"), 
				System.Type.GetType("com.solralio.importer.eltator.GetBusinessObjectInfoRet"), 
				System.Type.GetType("com.solralio.importer.eltator.GetSubPackagesRet") 
			};
			// Kept in a static field so getBusinessObjectTypes returns the same array on every
			// call.
			s_businessObjectTypes = businessObjectTypes;
			// Each spec names the target class and method, the text "i4" and the result type used
			// to wrap the answer; its parameter list is attached right after.
			s_bdc_getSubPackages = new GalderaDllCallSpec("com.eibus.java.eltator.classinfo.ClassInfoImpl", "getSubPackages", "i4", null, System.Type.GetType("com.solralio.importer.eltator.GetSubPackagesRet"));
			{
				// Input entries come first and the output entry last; the leading flag is true
				// only on the OUTPUT entry.
				GalderaDllCallParameterSpec[] parameters = 
				{
					new GalderaDllCallParameterSpec(false, ScopeValue.INPUT, "PackageName", "string", null), 
					new GalderaDllCallParameterSpec(true, ScopeValue.OUTPUT, "SubPackages", "SubPackages", null)
				};
				s_bdc_getSubPackages.setParameters(parameters);
			}
			s_bdc_getClasses = new GalderaDllCallSpec("com.eibus.java.eltator.classinfo.ClassInfoImpl", "getClasses", "i4", null, System.Type.GetType("com.solralio.importer.eltator.GetClassesRet"));
			{
				GalderaDllCallParameterSpec[] parameters = 
				{
					new GalderaDllCallParameterSpec(false, ScopeValue.INPUT, "PackageName", "string", null), 
					new GalderaDllCallParameterSpec(true, ScopeValue.OUTPUT, "Classes", "Classes", null)
				};
				s_bdc_getClasses.setParameters(parameters);
			}
			s_bdc_getBusinessObjectInfo = new GalderaDllCallSpec("com.eibus.java.eltator.classinfo.ClassInfoImpl", "getBusinessObjectInfo", "i4", null, System.Type.GetType("com.solralio.importer.eltator.GetBusinessObjectInfoRet"));
			{
				GalderaDllCallParameterSpec[] parameters = 
				{
					new GalderaDllCallParameterSpec(false, ScopeValue.INPUT, "PackageAndClassName", "string", null), 
					new GalderaDllCallParameterSpec(true, ScopeValue.OUTPUT, "BusinessObjectInfo", "BusinessObjectInfo", null)
				};
				s_bdc_getBusinessObjectInfo.setParameters(parameters);
			}
			// The only spec with two inputs, PackageName and then ClassName; getClassInfo fills
			// its inputValues in that same order.
			s_bdc_getClassInfo = new GalderaDllCallSpec("com.eibus.java.eltator.classinfo.ClassInfoImpl", "getClassInfo", "i4", null, System.Type.GetType("com.solralio.importer.eltator.ClassInfoRet"));
			{
				GalderaDllCallParameterSpec[] parameters = 
				{
					new GalderaDllCallParameterSpec(false, ScopeValue.INPUT, "PackageName", "string", null), 
					new GalderaDllCallParameterSpec(false, ScopeValue.INPUT, "ClassName", "string", null), 
					new GalderaDllCallParameterSpec(true, ScopeValue.OUTPUT, "ClassInfo", "ClassInfo", null)
				};
				s_bdc_getClassInfo.setParameters(parameters);
			}
		}  // end static ClassInfoManager

		/// <summary>
		/// Holds no per-instance state; all call specs are static.
		/// </summary>
		public ClassInfoManager() : base()
		{
		}

		//------------------------------------------------------------------------
		//  METHODS
		//------------------------------------------------------------------------
		public GetSubPackagesRet getSubPackages( string p_PackageName )
		{
			// Call the GalderaDllCall for the given arguments
			string[] inputValues = new string[1];
			// ToString on a null argument throws NullReferenceException before any call is made.
			inputValues[0] = p_PackageName.ToString();

			// None of these calls take business-object inputs, so an empty array is passed.
			BusinessObject[] businessObjectParameters = new BusinessObject[0];
			BusinessObject ret = galderaDllCallBusinessObject( ClassInfoManager.s_bdc_getSubPackages, inputValues, businessObjectParameters );
			// A null result is handed back as null rather than wrapped; any other result is
			// wrapped in the result type through its BusinessObject constructor.
			if (null == ret)
				return null;
			else
				return new GetSubPackagesRet(ret);
		}

		public GetClassesRet getClasses( string p_PackageName )
		{
			// Call the GalderaDllCall for the given arguments
			string[] inputValues = new string[1];
			inputValues[0] = p_PackageName.ToString();

			BusinessObject[] businessObjectParameters = new BusinessObject[0];
			// Same path as getSubPackages, but through the getClasses spec; the result is wrapped
			// as GetClassesRet.
			BusinessObject ret = galderaDllCallBusinessObject( ClassInfoManager.s_bdc_getClasses, inputValues, businessObjectParameters );
			if (null == ret)
				return null;
			else
				return new GetClassesRet(ret);
		}

		public GetBusinessObjectInfoRet getBusinessObjectInfo( string p_PackageAndClassName )
		{
			// Call the GalderaDllCall for the given arguments
			string[] inputValues = new string[1];
			// Package and class are passed together as one string, matching the single
			// PackageAndClassName input of this spec.
			inputValues[0] = p_PackageAndClassName.ToString();

			BusinessObject[] businessObjectParameters = new BusinessObject[0];
			BusinessObject ret = galderaDllCallBusinessObject( ClassInfoManager.s_bdc_getBusinessObjectInfo, inputValues, businessObjectParameters );
			if (null == ret)
				return null;
			else
				return new GetBusinessObjectInfoRet(ret);
		}

		public ClassInfoRet getClassInfo( string p_PackageName, string p_ClassName )
		{
			// Call the GalderaDllCall for the given arguments
			string[] inputValues = new string[2];
			// Index 0 holds the package and index 1 the class, matching the order of the INPUT
			// entries in s_bdc_getClassInfo.
			inputValues[0] = p_PackageName.ToString();
			inputValues[1] = p_ClassName.ToString();

			BusinessObject[] businessObjectParameters = new BusinessObject[0];
			BusinessObject ret = galderaDllCallBusinessObject( ClassInfoManager.s_bdc_getClassInfo, inputValues, businessObjectParameters );
			if (null == ret)
				return null;
			else
				return new ClassInfoRet(ret);
		}

		//------------------------------------------------------------------------
		//  METHODS
		//------------------------------------------------------------------------
		protected override System.Type[] getBusinessObjectTypes()
		{
			// Each initializeClass call runs that type's static constructor if needed, so all four
			// result types are registered before the array reaches the base class.
			ClassInfoRet.initializeClass();
			GetClassesRet.initializeClass();
			GetBusinessObjectInfoRet.initializeClass();
			GetSubPackagesRet.initializeClass();
			return s_businessObjectTypes;
		}

	}  //  End of Class ClassInfoManager
}


namespace com.solralio.importer.eltator
{
	/// <summary>
	/// StringArray is a generated business object
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class StringArray : BusinessObject
	{
		//------------------------------------------------------------------------
		//  MEMBER VARIABLE FIELDS
		//------------------------------------------------------------------------
		public static string _TAG_NAME = "StringArray";
		private static string _TYPE_NAME = typeof(StringArray).AssemblyQualifiedName;

		/// <summary>
		/// Tag text for each list entry; it is also the only member of this type.
		/// </summary>
		private static string TAG__string = "_string";

		/// <summary>
		/// The list is both member 0 and list 0, so s_memberCount and s_vectorCount are both 1.
		/// </summary>
		private static int m__string = 0;

		private static int v__string = 0;

		private static int s_memberCount = 1;
		private static int s_vectorCount = 1;
		/// <summary>
		/// No nested business-object types, because the entries are plain strings.
		/// </summary>
		private static int s_typeCount = 0;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];


		//------------------------------------------------------------------------
		//  CONSTRUCTORS and INITIALIZERS
		//------------------------------------------------------------------------
		public StringArray() : base( StringArray._TYPE_NAME )
		{
		}

		public StringArray( BusinessObject bo ) : base( bo ) 
		{
		}

		//===============================================================
		// get/set/has methods using tag names in StringArray
		//===============================================================
		public int size_string()
		{
			// Count of strings in the list.
			return sizeVectorElements( StringArray.v__string );
		}

		public string get_stringAt( int index )
		{
			// Reads the entry at the given position through the list index alone.
			return (string) getPrimalMemberAt( System.TypeCode.String, StringArray.v__string, index );					
		}

		public void add_string(string p__string)
		{
			// Appends a string; member index, tag and list index are all passed so the entry is
			// written under the _string tag.
			addPrimalMember( System.TypeCode.String, StringArray.m__string, p__string, StringArray.TAG__string, StringArray.v__string );
		}

		public void set_stringAt(string p__string, int index)
		{
			setPrimalMemberAt( System.TypeCode.String, StringArray.m__string, p__string, StringArray.TAG__string, StringArray.v__string, index );
		}

		public void insert_stringAt(string p__string, int index)
		{
			// Inserts at the given position rather than overwriting the entry there, as
			// set_stringAt does.
			insertPrimalMemberAt(System.TypeCode.String, StringArray.m__string, p__string, StringArray.TAG__string, StringArray.v__string, index );
		}

		public void removeAll_string()
		{
			// Empties the list.
			removeAllMemberBusinessElement( m__string, v__string );
		}

		public void remove_stringAt(int index)
		{
			// Removes one entry by position; the text "v__string" is passed to the base along with
			// the indexes.
			removeMemberBusinessElementAt( m__string, v__string, index, "v__string" );
		}

		public static System.Type initializeClass()
		{
			return System.Type.GetType(_TYPE_NAME);
		}

		static StringArray()
		{
			setNames( typeof(StringArray), new string[]{_TAG_NAME, "StringArray"} );
			setDependencies( typeof(StringArray), s_typeElements );

			initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

			// List member with strings as entries: list index 0 and no type index.
			registerTagName( _TYPE_NAME, TAG__string, m__string, v__string, -1 );


		}  // end static StringArray

	}  //  End of Class StringArray
}


namespace com.solralio.importer.eltator
{
	/// <summary>
	/// ClassSignature is a generated business object
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ClassSignature : BusinessObject
	{
		//------------------------------------------------------------------------
		//  MEMBER VARIABLE FIELDS
		//------------------------------------------------------------------------
		public static string _TAG_NAME = "ClassSignature";
		private static string _TYPE_NAME = typeof(ClassSignature).AssemblyQualifiedName;

		private static string TAG_ClassName = "ClassName";
		private static string TAG_StaticMethodSignature = "StaticMethodSignature";

		/// <summary>
		/// ClassName is member 0 and the StaticMethodSignature list is member 1.
		/// </summary>
		private static int m_ClassName = 0;
		private static int m_StaticMethodSignature = 1;

		/// <summary>
		/// The StaticMethodSignature list is list 0 and its entry type is s_typeElements[0], so
		/// both indexes are 0.
		/// </summary>
		private static int v_StaticMethodSignature = 0;
		private static int c_StaticMethodSignature = 0;

		/// <summary>
		/// Two members, one list, one nested business-object type.
		/// </summary>
		private static int s_memberCount = 2;
		private static int s_vectorCount = 1;
		private static int s_typeCount = 1;
		private static System.Type[] s_typeElements = new System.Type[s_typeCount];


		//------------------------------------------------------------------------
		//  CONSTRUCTORS and INITIALIZERS
		//------------------------------------------------------------------------
		public ClassSignature() : base( ClassSignature._TYPE_NAME )
		{
		}

		public ClassSignature( BusinessObject bo ) : base( bo ) 
		{
		}

		//===============================================================
		// get/set/has methods using tag names in ClassSignature
		//===============================================================
		public string getClassName()
		{
			return (string) getPrimalMember( System.TypeCode.String, ClassSignature.m_ClassName, null, true );
		}

		public bool hasClassName()
		{
			return hasMember( ClassSignature.m_ClassName );
		}

		public void setClassName( string p_ClassName)
		{
			setPrimalMember( System.TypeCode.String, ClassSignature.m_ClassName, p_ClassName, ClassSignature.TAG_ClassName, true );
		}

		public int sizeStaticMethodSignature()
		{
			return sizeVectorElements( ClassSignature.v_StaticMethodSignature );
		}

		public StaticMethodSignature getStaticMethodSignatureAt( int index )
		{
			// Each call wraps the element at the given position in a new StaticMethodSignature
			// object.
			return (StaticMethodSignature)(new StaticMethodSignature(getMemberBusinessElementAt( ClassSignature.v_StaticMethodSignature, index )));
		}

		public void addStaticMethodSignature(StaticMethodSignature p_StaticMethodSignature)
		{
			// Appends a StaticMethodSignature element to the list.
			addMemberBusinessElement( ClassSignature.m_StaticMethodSignature, p_StaticMethodSignature, ClassSignature.v_StaticMethodSignature );
		}

		public void setStaticMethodSignatureAt(StaticMethodSignature p_StaticMethodSignature, int index)
		{
			setMemberBusinessElementAt( ClassSignature.m_StaticMethodSignature, p_StaticMethodSignature, ClassSignature.v_StaticMethodSignature, index );
		}

		public void insertStaticMethodSignatureAt(StaticMethodSignature p_StaticMethodSignature, int index)
		{
			insertMemberBusinessElementAt( ClassSignature.m_StaticMethodSignature, p_StaticMethodSignature, ClassSignature.v_StaticMethodSignature, index );
		}

		public void removeAllStaticMethodSignature()
		{
			removeAllMemberBusinessElement( m_StaticMethodSignature, v_StaticMethodSignature );
		}

		public void removeStaticMethodSignatureAt(int index)
		{
			removeMemberBusinessElementAt( m_StaticMethodSignature, v_StaticMethodSignature, index, "v_StaticMethodSignature" );
		}

		public bool removeStaticMethodSignature(StaticMethodSignature p_StaticMethodSignature)
		{
			// Removes by element rather than by position and returns the base's bool result; the
			// text "v_StaticMethodSignature" is passed along with the indexes.
			return removeMemberBusinessElement( m_StaticMethodSignature, p_StaticMethodSignature, v_StaticMethodSignature, "v_StaticMethodSignature" );
		}

		public static System.Type initializeClass()
		{
			return System.Type.GetType(_TYPE_NAME);
		}

		static ClassSignature()
		{
			// Runs StaticMethodSignature's static constructor so that type is registered before it
			// is listed as a dependency here.
			s_typeElements[0] = StaticMethodSignature.initializeClass(); 

			setNames( typeof(ClassSignature), new string[]{_TAG_NAME, "ClassSignature"} );
			setDependencies( typeof(ClassSignature), s_typeElements );

			initializeTypeInfo( _TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false );

			registerTagName( _TYPE_NAME, TAG_ClassName, m_ClassName, -1, -1 );
			// The only registration in these types that gives both a list index and a type index,
			// since this list holds business objects rather than strings.
			registerTagName( _TYPE_NAME, TAG_StaticMethodSignature, m_StaticMethodSignature, v_StaticMethodSignature, c_StaticMethodSignature );


		}  // end static ClassSignature

	}  //  End of Class ClassSignature
}
