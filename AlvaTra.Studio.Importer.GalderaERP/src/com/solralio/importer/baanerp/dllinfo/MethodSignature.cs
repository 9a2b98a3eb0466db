/*
 * Describes a method signature record for the adapter: a method name, a data type, and a repeating
 * list of Parameter elements. Each value lives in a base-class slot chosen by a fixed member
 * index. The static constructor registers the type's names, its dependency on Parameter, the
 * member and vector counts, and each tag with its slot. The get, has and set methods only pass
 * those indices and tags to inherited helpers, and the Parameter methods also pass vector slot 0.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.dllinfo
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class MethodSignature : BusinessObject
  {
    public static String _TAG_NAME = "MethodSignature";
    /// <summary>
    /// Type.GetType resolves the namespace-qualified name in the calling assembly. If this string
    /// stops matching the class, it returns null, and reading AssemblyQualifiedName fails during
    /// type initialization.
    /// </summary>
    private static String _TYPE_NAME = Type.GetType("com.solralio.importer.baanerp.dllinfo.MethodSignature").AssemblyQualifiedName;
    //tag declaration
    private static String TAG_methodName = "methodName";
    private static String TAG_datatype = "datatype";
    private static String TAG_Parameter = "Parameter";

    //tag declaration
    private static int m_methodName = 0;
    private static int m_datatype = 1;
    private static int m_Parameter = 2;

    /// <summary>
    /// v_Parameter picks the only vector slot (s_vectorCount is 1). c_Parameter picks
    /// s_typeElements[0], which holds the Parameter type.
    /// </summary>
    private static int v_Parameter = 0;
    private static int c_Parameter = 0;

    private static int s_memberCount = 3;
    private static int s_vectorCount = 1;
    private static int s_typeCount = 1;
    /// <summary>
    /// Static fields initialize in text order, so s_typeCount is already 1 when this array is
    /// sized. Moved below, it would be 0 and the static constructor's write to index 0 would throw.
    /// </summary>
    private static Type[] s_typeElements  = new Type[s_typeCount];

    public MethodSignature() : base(_TYPE_NAME) { }

    /*!
    * Copy constructor.  Given a business object, creates a copy of
    * the member data of that business object.
    *
    * @param bo is the business object to create a copy of.
    */
    public MethodSignature(BusinessObject bo) : base(bo) { }

    public String getMethodName() {
      return (String)getPrimalMember(System.TypeCode.String, m_methodName, null, true);
    }
    public Boolean hasMethodName() {
        return hasMember(m_methodName);
    }
    public void setMethodName(String p_methodName) {
        setPrimalMember(System.TypeCode.String, m_methodName, p_methodName, TAG_methodName, true);
    }
    public String getDatatype() {
      return (String)getPrimalMember(System.TypeCode.String, m_datatype, null, true);
    }
    public Boolean hasDatatype() {
        return hasMember(m_datatype);
    }
    public void setDatatype(String p_datatype) {
        setPrimalMember(System.TypeCode.String, m_datatype, p_datatype, TAG_datatype, true);
    }
    public int sizeParameter() {
      return sizeVectorElements(v_Parameter);
    }
    /// <summary>
    /// Each call wraps the stored element in a new Parameter, so two calls for the same index
    /// return different wrapper objects.
    /// </summary>
    public Parameter getParameterAt(int index) {
        return new Parameter(getMemberBusinessElementAt(v_Parameter, index));
    }
    public void addParameter(Parameter p_Parameter) {
        addMemberBusinessElement(m_Parameter, p_Parameter, v_Parameter);
    }
    public void setParameterAt(Parameter p_Parameter, int index) {
        setMemberBusinessElementAt(m_Parameter, p_Parameter, v_Parameter, index);
    }
    public void insertParameterAt(Parameter p_Parameter, int index) {
        insertMemberBusinessElementAt(m_Parameter, p_Parameter, v_Parameter, index);
    }
    public void removeAllParameter() {
        removeAllMemberBusinessElement( m_Parameter, v_Parameter);
    }
    public void removeParameterAt(int index) {
        removeMemberBusinessElementAt(m_Parameter, v_Parameter, index,"v_Parameter");
    }
    public Boolean removeParameter(Parameter p_Parameter) {
        return removeMemberBusinessElement(m_Parameter, p_Parameter, v_Parameter, "v_Parameter");
    }

    /// <summary>
    /// Calling this triggers the static constructor before the type is returned. The new modifier
    /// hides the base class's static method of the same name.
    /// </summary>
    public new static Type initializeClass() {
        return Type.GetType(_TYPE_NAME);
    }
    static MethodSignature() {
      // Parameter is initialized first, so its type is in s_typeElements before dependencies and
      // type info are registered.
      s_typeElements[0] = Parameter.initializeClass();
      Type type = Type.GetType(_TYPE_NAME);
      String[] names = { _TAG_NAME, "MethodSignature" };
      BusinessObject.setNames(type, names);
      BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);
      BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_methodName, m_methodName, -1, -1);
      BusinessObject.registerTagName(_TYPE_NAME, TAG_datatype, m_datatype, -1, -1);
      // The primitive tags pass -1 for both vector and type slot. The Parameter tag passes 0 for
      // both, tying it to the vector and to s_typeElements[0].
      BusinessObject.registerTagName(_TYPE_NAME, TAG_Parameter, m_Parameter, v_Parameter, c_Parameter);
    }
  }


}
