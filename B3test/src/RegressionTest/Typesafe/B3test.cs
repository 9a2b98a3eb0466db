using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
namespace RegressionTest.Typesafe {
[ClassInterface(ClassInterfaceType.AutoDual)]
public class copybooleanreturn : BusinessObject {

  public static string _TAG_NAME = "copyboolean";
  /// <summary>
  /// Resolving the name through Type.GetType fails with a NullReferenceException in the type
  /// initializer if the class is renamed or moved without updating this string.
  /// </summary>
  static string _TYPE_NAME = Type.GetType("RegressionTest.Typesafe.copybooleanreturn").AssemblyQualifiedName;

  static string TAG_boolean2 = "boolean2";
  static string TAG_copyboolean = "copyboolean";

  /// <summary>
  /// Slot indexes are positions in the structure definition; they must stay 0..s_memberCount-1 and
  /// match the order the tags are registered in.
  /// </summary>
  static int m_boolean2 = 0;
  static int m_copyboolean = 1;

  static int s_memberCount = 2;
  static int s_vectorCount = 0;
  static int s_typeCount = 0;
  static Type[] s_typeElements = new Type[s_typeCount];
  
  /// <summary>
  /// Runs once, before first use of the type; registration order matters because the tag names
  /// below are bound to slot indexes only after initializeTypeInfo has sized the type with its
  /// member and vector counts.
  /// </summary>
  static copybooleanreturn() {
    // Pass elements in order they are in the structure definition...
    
    string[] names = { _TAG_NAME, "copybooleanreturn" };
    setNames(Type.GetType(_TYPE_NAME), names);
    setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
    initializeTypeInfo(_TYPE_NAME, _TAG_NAME,s_memberCount, s_vectorCount, 
        s_typeElements, false); 
    // The two -1 arguments mark a plain scalar member with no vector or type slot, unlike the
    // registration in arr_struct2.
    registerTagName(_TYPE_NAME, TAG_boolean2, m_boolean2, -1, -1);
    registerTagName(_TYPE_NAME, TAG_copyboolean, m_copyboolean, -1, -1);
  }
  
  public copybooleanreturn() : base(_TYPE_NAME) {
  }

  public copybooleanreturn(BusinessObject bo) : base(bo) {
  }

  public bool getBoolean2( ){
    // The cast assumes getPrimalMember returns a boxed bool for TypeCode.Boolean; a different
    // boxed type would throw InvalidCastException.
    return (bool)getPrimalMember(TypeCode.Boolean, m_boolean2, null, true);
  }

  public bool hasBoolean2( ){
    return hasMember(m_boolean2);
  }
  public void setBoolean2( bool p_boolean2 ){
    setPrimalMember(TypeCode.Boolean, m_boolean2, p_boolean2, TAG_boolean2, true 
);
  }

  public int getCopyboolean( ){
    return (int)getPrimalMember(TypeCode.Int32, m_copyboolean, null, true);
  }

  public bool hasCopyboolean( ){
    return hasMember(m_copyboolean);
  }
  public void setCopyboolean( int p_copyboolean ){
    setPrimalMember(TypeCode.Int32, m_copyboolean, p_copyboolean, TAG_copyboolean, true 
);
  }

  /**
  * This is used to force the class' static constructor to
  * run and register this business object with the Boi
  * type registry.  This method should be called by other
  * entities who use this class and need to ensure it has
  * been loaded.
  * @return type info for the class
  */
  public new static Type initializeClass() {
    return Type.GetType( _TYPE_NAME );
  }

} // copybooleanreturn class

[ClassInterface(ClassInterfaceType.AutoDual)]
public class arr_struct2 : BusinessObject {

  public static string _TAG_NAME = "arr_struct2";
  static string _TYPE_NAME = Type.GetType("RegressionTest.Typesafe.arr_struct2").AssemblyQualifiedName;

  static string TAG__struct = "_struct";

  static int m__struct = 0;
  static int v__struct = 0;
  static int c__struct = 0;

  static int s_memberCount = 1;
  static int s_vectorCount = 1;
  static int s_typeCount = 1;
  static Type[] s_typeElements = new Type[s_typeCount];
  
  static arr_struct2() {
    // Pass elements in order they are in the structure definition...
    s_typeElements[0] = _struct.initializeClass();
    string[] names = { _TAG_NAME, "arr_struct2" };
    setNames(Type.GetType(_TYPE_NAME), names);
    setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
    initializeTypeInfo(_TYPE_NAME, _TAG_NAME,s_memberCount, s_vectorCount, 
        s_typeElements, false); 
    // Member slot 0, vector slot 0 and type slot 0 tie the tag to s_typeElements[0], so the
    // element type is _struct.
    registerTagName(_TYPE_NAME, TAG__struct, m__struct, v__struct, c__struct);
  }
  
  public arr_struct2() : base(_TYPE_NAME) {
  }

  public arr_struct2(BusinessObject bo) : base(bo) {
  }

  public int size_struct() {
    return sizeVectorElements(v__struct);
  }
  public _struct get_structAt(int index) {
    // Each call wraps the stored element in a new _struct, so two reads of one index yield
    // distinct wrapper instances.
    return new _struct(getMemberBusinessElementAt(v__struct, index));
  }
  public void add_struct(_struct p__struct) {
    addMemberBusinessElement(m__struct, (BusinessObject)p__struct, v__struct);
  }
  public void set_structAt(_struct p__struct, int index) {
    setMemberBusinessElementAt(m__struct,(BusinessObject)p__struct, v__struct, index);
  }
  public void insert_structAt(_struct p__struct, int index) {
    insertMemberBusinessElementAt(m__struct, (BusinessObject)p__struct, v__struct, index);
  }
  public void removeAll_struct() {
    removeAllMemberBusinessElement(m__struct, v__struct);
  }
  public void remove_structAt(int index) {
    removeMemberBusinessElementAt(m__struct, v__struct, index, "v__struct");
  }
  public bool remove_struct(_struct p__struct) {
    return removeMemberBusinessElement(m__struct, (BusinessObject)p__struct, v__struct, "v__struct");
  }

  /**
  * This is used to force the class' static constructor to
  * run and register this business object with the Boi
  * type registry.  This method should be called by other
  * entities who use this class and need to ensure it has
  * been loaded.
  * @return type info for the class
  */
  public new static Type initializeClass() {
    return Type.GetType( _TYPE_NAME );
  }

} // arr_struct2 class

} // namespace RegressionTest.Typesafe
