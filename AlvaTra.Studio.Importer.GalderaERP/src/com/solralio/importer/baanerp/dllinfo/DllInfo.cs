namespace com.solralio.importer.baanerp.dllinfo { 
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
/** <summary>
 *
 * @usage This is the root node of the Boi document that is passed back from
 * the adapter.  It contains all the signatures.
 *
 * @date 19 February 2004
 *
 * @example <DLLInfo>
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
</DllInfo>
*
* </summary>
*/
[ClassInterface( ClassInterfaceType.AutoDual )]
public class DllInfo : BusinessObject {
   /// <summary>
   /// Root tag name; it differs in case from the DLLInfo closing tag in the example, and only this
   /// spelling is registered.
   /// </summary>
   public static String _TAG_NAME = "DllInfo";
   /// <summary>
   /// Assembly-qualified type name used as the key for all Boi registrations of this class.
   /// </summary>
   private static String _TYPE_NAME = 
	   Type.GetType( "com.solralio.importer.baanerp.dllinfo.DllInfo" ).AssemblyQualifiedName;
   private static String TAG_DllSignature = "DllSignature";

   /// <summary>
   /// DllSignature is the only member, at index 0.
   /// </summary>
   private static int m_DllSignature = 0;
   /// <summary>
   /// Slot of DllSignature in s_typeElements.
   /// </summary>
   private static int c_DllSignature = 0;

   private static int s_memberCount = 1;
   private static int s_vectorCount = 0;
   private static int s_typeCount = 1;
   /// <summary>
   /// Holds one entry per nested element type; it is filled in the static constructor before
   /// registration.
   /// </summary>
   private static Type[] s_typeElements = new Type[s_typeCount];

   /**
    * The default constructor for DllInfo.
    */
   public DllInfo()
      : base( _TYPE_NAME )
   { }

   /**
    * This constructor is used for Boi upcasting.
    */
   public DllInfo( BusinessObject bo )
      : base( bo ) { }

   //
   //
   // Member DllSignature is Required.
   //
   /** <summary>
	  *
	  * @method_name DllSignature
	  *
	  * @usage Get the DllSignature.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param N/A
	  *
	  * @return DllSignature - 
	  *
	  *</summary>
	  */
   public DllSignature getDllSignature()
      { BusinessObject bo = getMemberElement( m_DllSignature );
	 // Returns null when the signature element is absent, so callers that dereference the result
	 // will fail on incomplete replies.
	 if (bo != null ) {
		  return new DllSignature( bo );
      } else {
		 return null;
      }
} 
	/** <summary>
	  *
	  * @method_name hasDllSignature
	  *
	  * @usage Returns true if DllSignature is present.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param N/A
	  *
	  * @return bool - true if DllSignature is present
	  *
	  *</summary>
	  */
   public bool hasDllSignature()
       { return hasMember( m_DllSignature ); }
	/** <summary>
	  *
	  * @method_name setDllSignature
	  *
	  * @usage Sets the DllSignature.
	  *
	  * @synchronized N/A as of 19 February 2004
          *   
	  * @param DllSignature - 
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setDllSignature( DllSignature p_DllSignature )
       { setMemberBusinessElement( m_DllSignature, p_DllSignature ); }

   /// <summary>
   /// Referencing this method runs the static constructor, so the type is registered before a
   /// parent lists it as a dependency.
   /// </summary>
   public static Type initializeClass() {
	   return (Type.GetType( _TYPE_NAME ));
   }

   /// <summary>
   /// Resolves DllSignature first so that it is already registered when this type declares it as a
   /// dependency.
   /// </summary>
   static DllInfo() {
      //
      //
      // Initialize s_typeElements
      s_typeElements[0] = DllSignature.initializeClass();
      //
      // Register data member tags with Boi
      Type myType = Type.GetType( _TYPE_NAME );
      // Register type names with Boi
      setNames( myType, 
  	      new String[] { _TAG_NAME, "DllInfo" } );
      //
      // Register dependent types
      setDependencies( Type.GetType( _TYPE_NAME ), s_typeElements );
      //
      // initializeTypeInfo - actually create the Type object.
      initializeTypeInfo( _TYPE_NAME, _TAG_NAME,
	  	                  s_memberCount, s_vectorCount, s_typeElements, false );

      // registerTag
      registerTagName( _TYPE_NAME, TAG_DllSignature,
                       m_DllSignature, -1, c_DllSignature );
   }
};
};
