namespace com.solralio.importer.baanerp.baanpackage { 
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
/** <summary>
 *
 * @usage This is a BusinessObject that describes package codes and their descriptions.
 *
 * @date 26 February 2004
 *
 * @example <BusObject name="ttadv100">
    <cpac>package code</cpac>
    <dsca>package description</dsca>
</BusObject>
*
* </summary>
*/
[ClassInterface( ClassInterfaceType.AutoDual )]
public class GalderaPackage : BusinessObject {
   /// <summary>
   /// The element is registered under the adapter's table name, not under the class name.
   /// </summary>
   public static String _TAG_NAME = "ttadv100";
   private static String _TYPE_NAME = 
	   Type.GetType( "com.solralio.importer.baanerp.baanpackage.GalderaPackage" ).AssemblyQualifiedName;
   /// <summary>
   /// The short adapter field codes are kept as tags, and the getters give them readable names.
   /// </summary>
   private static String TAG_packageCode = "cpac";
   private static String TAG_description = "dsca";

   private static int m_packageCode = 0;
   private static int m_description = 1;

   private static int s_memberCount = 2;
   private static int s_vectorCount = 0;
   /// <summary>
   /// There are no nested types, so s_typeElements is an empty array.
   /// </summary>
   private static int s_typeCount = 0;
   private static Type[] s_typeElements = new Type[s_typeCount];

   /**
    * The default constructor for GalderaPackage.
    */
   public GalderaPackage()
      : base( _TYPE_NAME )
   { }

   /**
    * This constructor is used for Boi upcasting.
    */
   public GalderaPackage( BusinessObject bo )
      : base( bo ) { }

	/** <summary>
	  *
	  * @method_name getPackageCode
	  *
	  * @usage Returns <cpac>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return String - the String value of <cpac>
	  *
	  *</summary>
	  */
   public String getPackageCode()
    { return (String) getPrimalMember( TypeCode.String, m_packageCode, null, true ); }
   /** <summary>
	  *
	  * @method_name hasPackageCode
	  *
	  * @usage Returns whether the member <cpac> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasPackageCode()
    { return hasMember( m_packageCode ); }
   /** <summary>
	  *
	  * @method_name setPackageCode
	  *
	  * @usage Sets <cpac>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param String - the String value to be associated with <cpac>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setPackageCode( String p_packageCode  )
    { setPrimalMember( TypeCode.String, m_packageCode, p_packageCode, TAG_packageCode, true ); }
	/** <summary>
	  *
	  * @method_name getDescription
	  *
	  * @usage Returns <dsca>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return String - the String value of <dsca>
	  *
	  *</summary>
	  */
   public String getDescription()
    { return (String) getPrimalMember( TypeCode.String, m_description, null, true ); }
   /** <summary>
	  *
	  * @method_name hasDescription
	  *
	  * @usage Returns whether the member <dsca> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasDescription()
    { return hasMember( m_description ); }
   /** <summary>
	  *
	  * @method_name setDescription
	  *
	  * @usage Sets <dsca>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param String - the String value to be associated with <dsca>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setDescription( String p_description  )
    { setPrimalMember( TypeCode.String, m_description, p_description, TAG_description, true ); }

   public static Type initializeClass() {
	   return (Type.GetType( _TYPE_NAME ));
   }

   /// <summary>
   /// With no dependent types, registration only binds the names and the two string members.
   /// </summary>
   static GalderaPackage() {

      //
      //
      // Register data member tags with Boi
      Type myType = Type.GetType( _TYPE_NAME );
      // Register type names with Boi
      setNames( myType, 
  	      new String[] { _TAG_NAME, "GalderaPackage" } );
      //
      // Register dependent types
      setDependencies( Type.GetType( _TYPE_NAME ), s_typeElements );
      //
      // initializeTypeInfo - actually create the Type object.
      initializeTypeInfo( _TYPE_NAME, _TAG_NAME,
	  	                  s_memberCount, s_vectorCount, s_typeElements, false );

      // registerTag
      registerTagName( _TYPE_NAME, TAG_packageCode,
                       m_packageCode, -1, -1 );
      // Only these two tags are registered, so any other field in the reply has no member to go
      // to.
      registerTagName( _TYPE_NAME, TAG_description,
                       m_description, -1, -1 );
   }
};
};
