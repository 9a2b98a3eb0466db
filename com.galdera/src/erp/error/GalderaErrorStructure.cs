using System;
using OpenWorld.Adapter.Boi;

namespace com.galdera.erp.error
{
	
				
	/// <remarks>
	/// Generated code assumes that this interface is coded as the root business object.
	/// </remarks>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GalderaErrorStructure : BusinessObject
	{
		/// <summary>
		/// Tag name under which this object is registered; the static constructor passes it to
		/// setNames and initializeTypeInfo.
		/// </summary>
		public static System.String _TAG_NAME = "GalderaErrorStructure";
		private static System.String _TYPE_NAME;

		

		private static System.String TAG_ObjectID = "ObjectID";
		private static System.String TAG_NumberOfRow = "NumberOfRow";
		private static System.String TAG_Path = "Path";
		private static System.String TAG_ErrorType = "ErrorType";
		private static System.String TAG_Field = "Field";
		private static System.String TAG_ErrorCode = "ErrorCode";
		private static System.String TAG_ErrorDescription = "ErrorDescription";





		/// <summary>
		/// Member slot indexes; each must match the index passed to registerTagName in the static
		/// constructor and stay below s_memberCount.
		/// </summary>
		private static int m_ObjectID = 0;
		private static int m_NumberOfRow = 1;
		private static int m_Path = 2;
		private static int m_ErrorType = 3;
		private static int m_Field = 4;
		private static int m_ErrorCode = 5;
		private static int m_ErrorDescription = 6;





		/// <summary>
		/// Seven members, no repeating lists and no nested types, so the type array below is empty.
		/// </summary>
		private static int s_memberCount = 7;
		private static int s_vectorCount = 0;
		private static int s_typeCount = 0;
		private static System.Type[] s_typeElements;
		
		/// <summary>
		/// _TYPE_NAME is filled by the static constructor, which the runtime runs before this base
		/// call.
		/// </summary>
		public GalderaErrorStructure() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps an existing business object, as AuditReader.createProxy does through reflection;
		/// this constructor signature must stay.
		/// </summary>
		public GalderaErrorStructure(BusinessObject bo) : base(bo)
		{
		}

		// (ObjectID)
		/// <summary>
		/// Gets the value of the primal element ObjectID.
		/// @return	value of the primal element.
		/// </summary>
		public System.Int32 getObjectID()
		{
			// The cast assumes the stored value is an Int32; changing the TypeCode without
			// changing the return type breaks the cast.
			return (System.Int32) getPrimalMember(System.TypeCode.Int32, m_ObjectID, null, true);
		}

		public bool hasObjectID()
		{
			return hasMember(m_ObjectID);
		}

		public void setObjectID(System.Int32 p_ObjectID)
		{
			setPrimalMember(System.TypeCode.Int32, m_ObjectID, p_ObjectID, TAG_ObjectID, true);
		}

		// (NumberOfRow)
		/// <summary>
		/// Gets the value of the primal element NumberOfRow.
		/// @return	value of the primal element.
		/// </summary>
		public System.Int32 getNumberOfRow()
		{
			return (System.Int32) getPrimalMember(System.TypeCode.Int32, m_NumberOfRow, null, true);
		}

		public bool hasNumberOfRow()
		{
			return hasMember(m_NumberOfRow);
		}

		public void setNumberOfRow(System.Int32 p_NumberOfRow)
		{
			setPrimalMember(System.TypeCode.Int32, m_NumberOfRow, p_NumberOfRow, TAG_NumberOfRow, true);
		}

		// (Path)
		/// <summary>
		/// Gets the value of the primal element Path.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getPath()
		{
			return (System.String) getPrimalMember(System.TypeCode.String, m_Path, null, true);
		}

		/// <summary>
		/// Path has no setter here, so it can only be filled by wrapping an object that already
		/// holds it.
		/// </summary>
		public bool hasPath()
		{
			return hasMember(m_Path);
		}

		// (ErrorType)
		/// <summary>
		/// Gets the value of the primal element ErrorType.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getErrorType()
		{
			return (System.String) getPrimalMember(System.TypeCode.String, m_ErrorType, null, true);
		}

		/// <summary>
		/// ErrorType has no setter here either; it is read-only through this class.
		/// </summary>
		public bool hasErrorType()
		{
			return hasMember(m_ErrorType);
		}

		// (Field)
		/// <summary>
		/// Gets the value of the primal element Field.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getField()
		{
			return (System.String) getPrimalMember(System.TypeCode.String, m_Field, null, true);
		}

		public bool hasField()
		{
			return hasMember(m_Field);
		}

		public void setField(System.String p_Field)
		{
			setPrimalMember(System.TypeCode.String, m_Field, p_Field, TAG_Field, true);
		}

		// (ErrorCode)
		/// <summary>
		/// Gets the value of the primal element ErrorCode.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getErrorCode()
		{
			return (System.String) getPrimalMember(System.TypeCode.String, m_ErrorCode, null, true);
		}

		public bool hasErrorCode()
		{
			return hasMember(m_ErrorCode);
		}

		public void setErrorCode(System.String p_ErrorCode)
		{
			setPrimalMember(System.TypeCode.String, m_ErrorCode, p_ErrorCode, TAG_ErrorCode, true);
		}

		// (ErrorDescription)
		/// <summary>
		/// Gets the value of the primal element ErrorDescription.
		/// @return	value of the primal element.
		/// </summary>
		public System.String getErrorDescription()
		{
			return (System.String) getPrimalMember(System.TypeCode.String, m_ErrorDescription, null, true);
		}

		public bool hasErrorDescription()
		{
			return hasMember(m_ErrorDescription);
		}

		public void setErrorDescription(System.String p_ErrorDescription)
		{
			setPrimalMember(System.TypeCode.String, m_ErrorDescription, p_ErrorDescription, TAG_ErrorDescription, true);
		}

		public static Type initializeClass()
		{
			return Type.GetType(_TYPE_NAME);
		}

		/// <summary>
		/// Order matters: the type name must be resolved before names, dependencies and type info
		/// are registered, and tag names are registered last against that type info.
		/// </summary>
		static GalderaErrorStructure()
		{

			// Resolving through the namespace-qualified name means renaming or moving the class
			// breaks this lookup at type load.
			_TYPE_NAME = System.Type.GetType("com.galdera.erp.error.GalderaErrorStructure").AssemblyQualifiedName;

			s_typeElements = new System.Type[s_typeCount]; 
				

			Type t = Type.GetType(_TYPE_NAME);
			setNames(t, new System.String[]{_TAG_NAME, "GalderaErrorStructure"});
			setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// The two -1 arguments mark a plain value: no list index and no nested type index.
			registerTagName(_TYPE_NAME, TAG_ObjectID, m_ObjectID, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_NumberOfRow, m_NumberOfRow, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_Path, m_Path, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_ErrorType, m_ErrorType, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_Field, m_Field, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_ErrorCode, m_ErrorCode, - 1, - 1);
			registerTagName(_TYPE_NAME, TAG_ErrorDescription, m_ErrorDescription, - 1, - 1);
		}
	}
}
