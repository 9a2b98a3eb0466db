namespace com.solralio.importer.baanerp.dllinfo { 
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
/** <summary>
 *
 * @usage This is the root node of the Boi document that is passed back from
 * the adapter.  It returns the status of the getDllInfo call.
 *
 * @date 19 February 2004
 *
 * @example <BusObject name="getDllInfo">
	<getdllinfo>0</getdllinfo>
	<DllInfo>
		<DllSignature>
			<DllName>changeme</DllName>
			<DllVersion>changeme</DllVersion>
			<DllPackage>changeme</DllPackage>
		</DllSignature>
		<MethodSignature>
			<MethodName>changeme</MethodName>
			<MethodDescription>changeme</MethodDescription>
			<DataType>changeme</DataType>
			<Parameter>
				<ParameterName>changeme</ParameterName>
				<Scope>changeme</Scope>
				<DataType>changeme</DataType>
				<DataTypeId>changeme</DataTypeId>
				<ElementSize>00</ElementSize>
				<DefaultValue>changeme</DefaultValue>
			</Parameter>
		</MethodSignature>
		<MethodSignature>
			<MethodName>changeme</MethodName>
			<MethodDescription>changeme</MethodDescription>
			<DataType>changeme</DataType>
			<Parameter>
				<ParameterName>changeme</ParameterName>
				<Scope>changeme</Scope>
				<DataType>changeme</DataType>
				<DataTypeId>changeme</DataTypeId>
				<ElementSize>00</ElementSize>
				<DefaultValue>changeme</DefaultValue>
			</Parameter>
			<Parameter>
				<ParameterName>changeme</ParameterName>
				<Scope>changeme</Scope>
				<DataType>changeme</DataType>
				<DataTypeId>changeme</DataTypeId>
				<ElementSize>00</ElementSize>
				<DefaultValue>changeme</DefaultValue>
			</Parameter>
		</MethodSignature>
	</DLLInfo>
</BusObject>
 *
 * </summary>
 */
[ClassInterface( ClassInterfaceType.AutoDual )]
public class DllInfoMethod : BusinessObject {
   /// <summary>
   /// Tag name of the root element; registered with Boi in the static constructor together with the
   /// type name.
   /// </summary>
   public static String _TAG_NAME = "getdllinfo";
   /// <summary>
   /// Assembly-qualified name of this class, used as the key for every Boi registration call below,
   /// so renaming the class or namespace must update this string too.
   /// </summary>
   private static String _TYPE_NAME = 
	   Type.GetType( "com.solralio.importer.baanerp.dllinfo.DllInfoMethod" ).AssemblyQualifiedName;
   private static String TAG_getdllinfo = "getdllinfo";
   private static String TAG_DllInfo = "DllInfo";

   /// <summary>
   /// Member indexes are positions in the Boi member table; they must stay unique and below
   /// s_memberCount.
   /// </summary>
   private static int m_getdllinfo = 0;

   /// <summary>
   /// DllInfo is member 1 and is a nested business element rather than a primitive value.
   /// </summary>
   private static int m_DllInfo = 1;
   /// <summary>
   /// Index of DllInfo's type inside s_typeElements, passed to registerTagName as the element type
   /// slot.
   /// </summary>
   private static int c_DllInfo = 0;

   /// <summary>
   /// Two members are registered: the status code and the DllInfo element.
   /// </summary>
   private static int s_memberCount = 2;
   private static int s_vectorCount = 0;
   /// <summary>
   /// Number of dependent types; s_typeElements is sized from it and must hold one entry per nested
   /// element type.
   /// </summary>
   private static int s_typeCount = 1;
   private static Type[] s_typeElements = new Type[s_typeCount];

   /**
    * The default constructor for DllInfoMethod.
    */
   public DllInfoMethod()
      : base( _TYPE_NAME )
   { }

   /**
    * This constructor is used for Boi upcasting.
    */
   public DllInfoMethod( BusinessObject bo )
      : base( bo ) { }

	/** <summary>
	  *
	  * @method_name getGetdllinfo
	  *
	  * @usage Returns status of getDllInfo.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param N/A
	  *
	  * @return int - the status from OpenWorld.  If 0, then the request
	  * was successful.
	  *
	  *</summary>
	  */
   public int getGetdllinfo()
    { return (int) getPrimalMember( TypeCode.Int32, m_getdllinfo, null, true ); }
   /** <summary>
	  *
	  * @method_name hasGetdllinfo
	  *
	  * @usage Returns whether getDllInfo status <getdllinfo> is set.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasGetdllinfo()
    { return hasMember( m_getdllinfo ); }
   /** <summary>
	  *
	  * @method_name setGetdllinfo
	  *
	  * @usage Sets status of the return to Bpl.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param int - the status from lan.getDllInfo.
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setGetdllinfo( int p_getdllinfo  )
    { setPrimalMember( TypeCode.Int32, m_getdllinfo, p_getdllinfo, TAG_getdllinfo, true ); }

   //
   //
   // Member DllInfo is Required.
   //
   /** <summary>
	  *
	  * @method_name DllInfo
	  *
	  * @usage Get the DllInfo.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param N/A
	  *
	  * @return DllInfo - 
	  *
	  *</summary>
	  */
   public DllInfo getDllInfo()
      { BusinessObject bo = getMemberElement( m_DllInfo );
	 // Wraps the raw member as a DllInfo view; returns null when the adapter sent no DllInfo
	 // element.
	 if (bo != null ) {
		  return new DllInfo( bo );
      } else {
		 return null;
      }
} 
	/** <summary>
	  *
	  * @method_name hasDllInfo
	  *
	  * @usage Returns true if DllInfo is present.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param N/A
	  *
	  * @return bool - true if DllInfo is present
	  *
	  *</summary>
	  */
   public bool hasDllInfo()
       { return hasMember( m_DllInfo ); }
	/** <summary>
	  *
	  * @method_name setDllInfo
	  *
	  * @usage Sets the DllInfo.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param DllInfo - 
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setDllInfo( DllInfo p_DllInfo )
       { setMemberBusinessElement( m_DllInfo, p_DllInfo ); }

   /// <summary>
   /// Lets dependent types reach this type so that its static constructor runs and registers it
   /// before they use it.
   /// </summary>
   public static Type initializeClass() {
	   return (Type.GetType( _TYPE_NAME ));
   }

   /// <summary>
   /// Registration order matters: dependent types are resolved first, then names and dependencies
   /// are set, the type info is created with the member counts, and only then are tags bound to
   /// member indexes.
   /// </summary>
   static DllInfoMethod() {
      //
      //
      // Initialize s_typeElements
      s_typeElements[0] = DllInfo.initializeClass();
      //
      // Register data member tags with Boi
      Type myType = Type.GetType( _TYPE_NAME );
      // Register type names with Boi
      setNames( myType, 
  	      new String[] { _TAG_NAME, "DllInfoMethod" } );
      //
      // Register dependent types
      setDependencies( Type.GetType( _TYPE_NAME ), s_typeElements );
      //
      // initializeTypeInfo - actually create the Type object.
      initializeTypeInfo( _TYPE_NAME, _TAG_NAME,
	  	                  s_memberCount, s_vectorCount, s_typeElements, false );

      // registerTag
      registerTagName( _TYPE_NAME, TAG_getdllinfo,
                       m_getdllinfo, -1, -1 );
      // The last argument is the index of the DllInfo type in s_typeElements; primitive members
      // pass -1 instead.
      registerTagName( _TYPE_NAME, TAG_DllInfo,
                       m_DllInfo, -1, c_DllInfo );
   }
};
};
