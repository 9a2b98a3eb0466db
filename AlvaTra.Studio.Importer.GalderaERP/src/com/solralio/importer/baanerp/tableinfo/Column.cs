namespace com.solralio.importer.baanerp.tableinfo { 
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
/** <summary>
 *
 * @usage This objects describes the Column objects returned by the BusinessObject 'getTableInfo'.
 *
 * @date N/A
 *
 * </summary>
 */
[ClassInterface( ClassInterfaceType.AutoDual )]
public class Column : BusinessObject {
   /// <summary>
   /// Root tag under which a column appears in a getTableInfo reply.
   /// </summary>
   public static String _TAG_NAME = "Column";
   /// <summary>
   /// Assembly-qualified type name used as the registration key for Boi.
   /// </summary>
   private static String _TYPE_NAME = 
	   Type.GetType( "com.solralio.importer.baanerp.tableinfo.Column" ).AssemblyQualifiedName;
   private static String TAG_columnName = "columnName";
   private static String TAG_description = "description";
   private static String TAG_domainName = "domainName";
   private static String TAG_datatype = "datatype";
   private static String TAG_mustBeFilled = "mustBeFilled";
   private static String TAG_size = "size";
   private static String TAG_numElements = "numElements";
   private static String TAG_SubColumns = "SubColumns";
   private static String TAG_Reference = "Reference";

   /// <summary>
   /// Primitive members take indexes 0 to 6, and each index is bound to its tag in the static
   /// constructor.
   /// </summary>
   private static int m_columnName = 0;
   private static int m_description = 1;
   private static int m_domainName = 2;
   private static int m_datatype = 3;
   private static int m_mustBeFilled = 4;
   private static int m_size = 5;
   /// <summary>
   /// numElements is kept separately from size, and both are registered as Int32.
   /// </summary>
   private static int m_numElements = 6;

   /// <summary>
   /// The nested elements follow the primitives, at indexes 7 and 8.
   /// </summary>
   private static int m_SubColumns = 7;
   /// <summary>
   /// Slot 0 of s_typeElements, which holds the SubColumns type.
   /// </summary>
   private static int c_SubColumns = 0;

   private static int m_Reference = 8;
   /// <summary>
   /// Slot 1 of s_typeElements, which holds the Reference type.
   /// </summary>
   private static int c_Reference = 1;

   /// <summary>
   /// Must equal the number of member indexes, 0 to 8.
   /// </summary>
   private static int s_memberCount = 9;
   private static int s_vectorCount = 0;
   /// <summary>
   /// Two nested types, SubColumns and Reference; s_typeElements is sized from this count.
   /// </summary>
   private static int s_typeCount = 2;
   private static Type[] s_typeElements = new Type[s_typeCount];

   /**
    * The default constructor for Column.
    */
   public Column()
      : base( _TYPE_NAME )
   { }

   /**
    * This constructor is used for Boi upcasting.
    */
   public Column( BusinessObject bo )
      : base( bo ) { }

	/** <summary>
	  *
	  * @method_name getColumnName
	  *
	  * @usage Returns <columnName>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return String - the String value of <columnName>
	  *
	  *</summary>
	  */
   public String getColumnName()
    { return (String) getPrimalMember( TypeCode.String, m_columnName, null, true ); }
   /** <summary>
	  *
	  * @method_name hasColumnName
	  *
	  * @usage Returns whether the member <columnName> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasColumnName()
    { return hasMember( m_columnName ); }
   /** <summary>
	  *
	  * @method_name setColumnName
	  *
	  * @usage Sets <columnName>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param String - the String value to be associated with <columnName>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setColumnName( String p_columnName  )
    { setPrimalMember( TypeCode.String, m_columnName, p_columnName, TAG_columnName, true ); }
	/** <summary>
	  *
	  * @method_name getDescription
	  *
	  * @usage Returns <description>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return String - the String value of <description>
	  *
	  *</summary>
	  */
   public String getDescription()
    { return (String) getPrimalMember( TypeCode.String, m_description, null, true ); }
   /** <summary>
	  *
	  * @method_name hasDescription
	  *
	  * @usage Returns whether the member <description> is set.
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
	  * @usage Sets <description>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param String - the String value to be associated with <description>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setDescription( String p_description  )
    { setPrimalMember( TypeCode.String, m_description, p_description, TAG_description, true ); }
	/** <summary>
	  *
	  * @method_name getDomainName
	  *
	  * @usage Returns <domainName>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return String - the String value of <domainName>
	  *
	  *</summary>
	  */
   public String getDomainName()
    { return (String) getPrimalMember( TypeCode.String, m_domainName, null, true ); }
   /** <summary>
	  *
	  * @method_name hasDomainName
	  *
	  * @usage Returns whether the member <domainName> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasDomainName()
    { return hasMember( m_domainName ); }
   /** <summary>
	  *
	  * @method_name setDomainName
	  *
	  * @usage Sets <domainName>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param String - the String value to be associated with <domainName>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setDomainName( String p_domainName  )
    { setPrimalMember( TypeCode.String, m_domainName, p_domainName, TAG_domainName, true ); }
	/** <summary>
	  *
	  * @method_name getDatatype
	  *
	  * @usage Returns <datatype>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return String - the String value of <datatype>
	  *
	  *</summary>
	  */
   public String getDatatype()
    { return (String) getPrimalMember( TypeCode.String, m_datatype, null, true ); }
   /** <summary>
	  *
	  * @method_name hasDatatype
	  *
	  * @usage Returns whether the member <datatype> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasDatatype()
    { return hasMember( m_datatype ); }
   /** <summary>
	  *
	  * @method_name setDatatype
	  *
	  * @usage Sets <datatype>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param String - the String value to be associated with <datatype>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setDatatype( String p_datatype  )
    { setPrimalMember( TypeCode.String, m_datatype, p_datatype, TAG_datatype, true ); }
	/** <summary>
	  *
	  * @method_name getMustBeFilled
	  *
	  * @usage Returns <mustBeFilled>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - the bool value of <mustBeFilled>
	  *
	  *</summary>
	  */
   public bool getMustBeFilled()
    { return (bool) getPrimalMember( TypeCode.Boolean, m_mustBeFilled, null, true ); }
   /** <summary>
	  *
	  * @method_name hasMustBeFilled
	  *
	  * @usage Returns whether the member <mustBeFilled> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasMustBeFilled()
    { return hasMember( m_mustBeFilled ); }
   /** <summary>
	  *
	  * @method_name setMustBeFilled
	  *
	  * @usage Sets <mustBeFilled>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param bool - the bool value to be associated with <mustBeFilled>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setMustBeFilled( bool p_mustBeFilled  )
    { setPrimalMember( TypeCode.Boolean, m_mustBeFilled, p_mustBeFilled, TAG_mustBeFilled, true ); }
	/** <summary>
	  *
	  * @method_name getSize
	  *
	  * @usage Returns <size>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return int - the int value of <size>
	  *
	  *</summary>
	  */
   public int getSize()
    { return (int) getPrimalMember( TypeCode.Int32, m_size, null, true ); }
   /** <summary>
	  *
	  * @method_name hasSize
	  *
	  * @usage Returns whether the member <size> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasSize()
    { return hasMember( m_size ); }
   /** <summary>
	  *
	  * @method_name setSize
	  *
	  * @usage Sets <size>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param int - the int value to be associated with <size>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setSize( int p_size  )
    { setPrimalMember( TypeCode.Int32, m_size, p_size, TAG_size, true ); }
	/** <summary>
	  *
	  * @method_name getNumElements
	  *
	  * @usage Returns <numElements>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return int - the int value of <numElements>
	  *
	  *</summary>
	  */
   public int getNumElements()
    { return (int) getPrimalMember( TypeCode.Int32, m_numElements, null, true ); }
   /** <summary>
	  *
	  * @method_name hasNumElements
	  *
	  * @usage Returns whether the member <numElements> is set.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if set, false if not.
	  *
	  *</summary>
	  */
   public bool hasNumElements()
    { return hasMember( m_numElements ); }
   /** <summary>
	  *
	  * @method_name setNumElements
	  *
	  * @usage Sets <numElements>.
	  *
	  * @synchronized false as of 0, last updated by n/a   
          *   
	  * @param int - the int value to be associated with <numElements>
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setNumElements( int p_numElements  )
    { setPrimalMember( TypeCode.Int32, m_numElements, p_numElements, TAG_numElements, true ); }

   //
   //
   // Member SubColumns is Optional.
   //
   /** <summary>
	  *
	  * @method_name SubColumns
	  *
	  * @usage Get the SubColumns.
	  *
	  * @synchronized N/A as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return SubColumns - 
	  *
	  *</summary>
	  */
   public SubColumns getSubColumns()
      { BusinessObject bo = getMemberElement( m_SubColumns );
	 // SubColumns is optional, so a null return is normal and callers must check for it.
	 if (bo != null ) {
		  return new SubColumns( bo );
      } else {
		 return null;
      }
} 
	/** <summary>
	  *
	  * @method_name hasSubColumns
	  *
	  * @usage Returns true if SubColumns is present.
	  *
	  * @synchronized N/A as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if SubColumns is present
	  *
	  *</summary>
	  */
   public bool hasSubColumns()
       { return hasMember( m_SubColumns ); }
	/** <summary>
	  *
	  * @method_name setSubColumns
	  *
	  * @usage Sets the SubColumns.
	  *
	  * @synchronized N/A as of 0, last updated by n/a   
          *   
	  * @param SubColumns - 
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setSubColumns( SubColumns p_SubColumns )
       { setMemberBusinessElement( m_SubColumns, p_SubColumns ); }
   //
   //
   // Member Reference is Optional.
   //
   /** <summary>
	  *
	  * @method_name Reference
	  *
	  * @usage Get the Reference.
	  *
	  * @synchronized N/A as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return Reference - 
	  *
	  *</summary>
	  */
   public Reference getReference()
      { BusinessObject bo = getMemberElement( m_Reference );
	 // Reference is optional and is null when it is absent from the reply.
	 if (bo != null ) {
		  return new Reference( bo );
      } else {
		 return null;
      }
} 
	/** <summary>
	  *
	  * @method_name hasReference
	  *
	  * @usage Returns true if Reference is present.
	  *
	  * @synchronized N/A as of 0, last updated by n/a   
          *   
	  * @param N/A
	  *
	  * @return bool - true if Reference is present
	  *
	  *</summary>
	  */
   public bool hasReference()
       { return hasMember( m_Reference ); }
	/** <summary>
	  *
	  * @method_name setReference
	  *
	  * @usage Sets the Reference.
	  *
	  * @synchronized N/A as of 0, last updated by n/a   
          *   
	  * @param Reference - 
	  *
	  * @return N/A
	  *
	  *</summary>
	  */
   public void setReference( Reference p_Reference )
       { setMemberBusinessElement( m_Reference, p_Reference ); }

   /// <summary>
   /// Forces the static registration to run before a parent type declares this type as a
   /// dependency.
   /// </summary>
   public static Type initializeClass() {
	   return (Type.GetType( _TYPE_NAME ));
   }

   /// <summary>
   /// The dependent types are loaded before registration so that the slots referred to by
   /// c_SubColumns and c_Reference are already filled.
   /// </summary>
   static Column() {
      //
      //
      // Initialize s_typeElements
      s_typeElements[0] = SubColumns.initializeClass();
      // This must stay in slot 1 to match c_Reference.
      s_typeElements[1] = Reference.initializeClass();
      //
      // Register data member tags with Boi
      Type myType = Type.GetType( _TYPE_NAME );
      // Register type names with Boi
      setNames( myType, 
  	      new String[] { _TAG_NAME, "Column" } );
      //
      // Register dependent types
      setDependencies( Type.GetType( _TYPE_NAME ), s_typeElements );
      //
      // initializeTypeInfo - actually create the Type object.
      initializeTypeInfo( _TYPE_NAME, _TAG_NAME,
	  	                  s_memberCount, s_vectorCount, s_typeElements, false );

      // registerTag
      registerTagName( _TYPE_NAME, TAG_columnName,
                       m_columnName, -1, -1 );
      // Primitive members pass -1 for the type slot because they have no nested element type.
      registerTagName( _TYPE_NAME, TAG_description,
                       m_description, -1, -1 );
      registerTagName( _TYPE_NAME, TAG_domainName,
                       m_domainName, -1, -1 );
      registerTagName( _TYPE_NAME, TAG_datatype,
                       m_datatype, -1, -1 );
      registerTagName( _TYPE_NAME, TAG_mustBeFilled,
                       m_mustBeFilled, -1, -1 );
      registerTagName( _TYPE_NAME, TAG_size,
                       m_size, -1, -1 );
      registerTagName( _TYPE_NAME, TAG_numElements,
                       m_numElements, -1, -1 );
      // The last argument picks SubColumns from s_typeElements.
      registerTagName( _TYPE_NAME, TAG_SubColumns,
                       m_SubColumns, -1, c_SubColumns );
      registerTagName( _TYPE_NAME, TAG_Reference,
                       m_Reference, -1, c_Reference );
   }
};
};
