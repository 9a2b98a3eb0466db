/*
 * Typed wrappers over BusinessObject for structures that a server library exchanges in a
 * regression test. Each wrapper's static constructor registers its names, its member count and
 * each member's tag and index with the base class; instance accessors then read and write those
 * members by index with a TypeCode. Members that hold another business object also list that type
 * in s_typeElements, whose initializeClass is called first so its registration already exists.
 * bin_xml_Manager holds call specifications for five entry points, turns XML documents and byte
 * arrays into strings, makes the call and wraps the resulting BusinessObject in the matching
 * result class. StreetsIterator forwards to an Iterator and wraps each element in Streets.
 */
using OpenWorld.Adapter.Boi;
using System;
using System.Runtime.InteropServices;

namespace RegressionTest.Typesafe
{

/// <summary>
/// AutoDual makes the runtime generate a dual class interface, so COM clients can call these public
/// methods both early-bound and by name.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
public class _struct : OpenWorld.Adapter.Boi.BusinessObject
{
    /// <summary>
    /// Public tag for the whole structure; it heads the names array and is passed to
    /// initializeTypeInfo.
    /// </summary>
    public static String  _TAG_NAME                  = "_struct";
    /// <summary>
    /// Resolved from the class's own full name. If Type.GetType returned null, reading
    /// AssemblyQualifiedName would throw while the type initializes, and the class would then be
    /// unusable.
    /// </summary>
    private static String _TYPE_NAME                 = Type.GetType("RegressionTest.Typesafe._struct").AssemblyQualifiedName;
    /// <summary>
    /// Tag strings are the member names handed to registerTagName and repeated in each
    /// setPrimalMember call; a getter and its setter must use the same tag and index.
    /// </summary>
    private static String TAG__long1_                = "_long1_";
    private static String TAG__double1_              = "_double1_";
    private static String TAG__string1_              = "_string1_";
    private static String TAG__date1_                = "_date1_";
    private static String TAG__datetime1_            = "_datetime1_";
    private static String TAG__long2_                = "_long2_";
    private static String TAG__double2_              = "_double2_";
    private static String TAG__string2_              = "_string2_";
    private static String TAG__date2_                = "_date2_";
    private static String TAG__datetime2_            = "_datetime2_";
    /// <summary>
    /// Member indices run 0 to 9 with no gaps or duplicates. Each must stay below s_memberCount,
    /// and the same index is used by the matching get, has and set methods.
    /// </summary>
    private static int    m__long1_                  = 0;
    private static int    m__double1_                = 1;
    private static int    m__string1_                = 2;
    private static int    m__date1_                  = 3;
    private static int    m__datetime1_              = 4;
    private static int    m__long2_                  = 5;
    private static int    m__double2_                = 6;
    private static int    m__string2_                = 7;
    private static int    m__date2_                  = 8;
    private static int    m__datetime2_              = 9;
    /// <summary>
    /// Must equal the number of m__ indices above (10 here); adding a member means adding an index,
    /// a tag, a registerTagName call and raising this count.
    /// </summary>
    private static int    s_memberCount              = 10;
    private static int    s_vectorCount              = 0;
    /// <summary>
    /// No member of this structure holds another business object, so no element types are listed.
    /// </summary>
    private static int    s_typeCount                = 0;
    /// <summary>
    /// Static field initializers run in textual order, so s_typeCount has to be declared above this
    /// line; the array length is fixed when it is created.
    /// </summary>
    private static Type[] s_typeElements             = new Type[s_typeCount];

    static _struct()
    {

        // Links the tag name and the C# class name to the same Type.
        setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "_struct"});
        setDependencies(Type.GetType(_TYPE_NAME),s_typeElements);
        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        // The final -1 marks a scalar member. A member holding a nested business object passes its
        // slot in s_typeElements instead, as in receivingarraystructreturn.
        registerTagName(_TYPE_NAME, TAG__long1_                , m__long1_                , -1, -1);
        registerTagName(_TYPE_NAME, TAG__double1_              , m__double1_              , -1, -1);
        registerTagName(_TYPE_NAME, TAG__string1_              , m__string1_              , -1, -1);
        registerTagName(_TYPE_NAME, TAG__date1_                , m__date1_                , -1, -1);
        registerTagName(_TYPE_NAME, TAG__datetime1_            , m__datetime1_            , -1, -1);
        registerTagName(_TYPE_NAME, TAG__long2_                , m__long2_                , -1, -1);
        registerTagName(_TYPE_NAME, TAG__double2_              , m__double2_              , -1, -1);
        registerTagName(_TYPE_NAME, TAG__string2_              , m__string2_              , -1, -1);
        registerTagName(_TYPE_NAME, TAG__date2_                , m__date2_                , -1, -1);
        registerTagName(_TYPE_NAME, TAG__datetime2_            , m__datetime2_            , -1, -1);
    }
    /// <summary>
    /// Creates a fresh object of this registered type, with no members set yet.
    /// </summary>
    public _struct() : base(_TYPE_NAME)
    {
    }
    /// <summary>
    /// Wraps an existing BusinessObject, such as one returned by a server call, so it can be read
    /// through the typed accessors.
    /// </summary>
    public _struct(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
    {
    }
    public int get_long1_()
    {
        // int cannot represent a missing value, so call has_long1_ first when the member may be
        // absent.
        return (int)getPrimalMember(TypeCode.Int32, m__long1_,(String) null, true);
    }
    public bool has_long1_()
    {
        return hasMember(m__long1_);
    }

    public void set_long1_(int p__long1_)
    {
        setPrimalMember(TypeCode.Int32, m__long1_, p__long1_, TAG__long1_, true);
    }
    public double get_double1_()
    {
        return (double)getPrimalMember(TypeCode.Double, m__double1_,(String) null, true);
    }
    public bool has_double1_()
    {
        return hasMember(m__double1_);
    }

    public void set_double1_(double p__double1_)
    {
        setPrimalMember(TypeCode.Double, m__double1_, p__double1_, TAG__double1_, true);
    }
    public System.String get_string1_()
    {
        return (System.String)getPrimalMember(TypeCode.String, m__string1_,(String) null, true);
    }
    public bool has_string1_()
    {
        return hasMember(m__string1_);
    }

    public void set_string1_(System.String p__string1_)
    {
        setPrimalMember(TypeCode.String, m__string1_, p__string1_, TAG__string1_, true);
    }
    /// <summary>
    /// Unlike datetime1, date1 is stored and returned as a String with TypeCode.String, so callers
    /// must pass text already in the expected format.
    /// </summary>
    public System.String get_date1_()
    {
        return (System.String)getPrimalMember(TypeCode.String, m__date1_,(String) null, true);
    }
    public bool has_date1_()
    {
        return hasMember(m__date1_);
    }

    public void set_date1_(System.String p__date1_)
    {
        setPrimalMember(TypeCode.String, m__date1_, p__date1_, TAG__date1_, true);
    }
    /// <summary>
    /// datetime1 uses TypeCode.DateTime and is cast to DateTime, which is the difference from the
    /// date1 accessors above.
    /// </summary>
    public System.DateTime get_datetime1_()
    {
        return (System.DateTime)getPrimalMember(TypeCode.DateTime, m__datetime1_,(String) null, true);
    }
    public bool has_datetime1_()
    {
        return hasMember(m__datetime1_);
    }

    public void set_datetime1_(System.DateTime p__datetime1_)
    {
        setPrimalMember(TypeCode.DateTime, m__datetime1_, p__datetime1_, TAG__datetime1_, true);
    }
    public int get_long2_()
    {
        return (int)getPrimalMember(TypeCode.Int32, m__long2_,(String) null, true);
    }
    public bool has_long2_()
    {
        return hasMember(m__long2_);
    }

    public void set_long2_(int p__long2_)
    {
        setPrimalMember(TypeCode.Int32, m__long2_, p__long2_, TAG__long2_, true);
    }
    public double get_double2_()
    {
        return (double)getPrimalMember(TypeCode.Double, m__double2_,(String) null, true);
    }
    public bool has_double2_()
    {
        return hasMember(m__double2_);
    }

    public void set_double2_(double p__double2_)
    {
        setPrimalMember(TypeCode.Double, m__double2_, p__double2_, TAG__double2_, true);
    }
    public System.String get_string2_()
    {
        return (System.String)getPrimalMember(TypeCode.String, m__string2_,(String) null, true);
    }
    public bool has_string2_()
    {
        return hasMember(m__string2_);
    }

    public void set_string2_(System.String p__string2_)
    {
        setPrimalMember(TypeCode.String, m__string2_, p__string2_, TAG__string2_, true);
    }
    public System.String get_date2_()
    {
        return (System.String)getPrimalMember(TypeCode.String, m__date2_,(String) null, true);
    }
    public bool has_date2_()
    {
        return hasMember(m__date2_);
    }

    public void set_date2_(System.String p__date2_)
    {
        setPrimalMember(TypeCode.String, m__date2_, p__date2_, TAG__date2_, true);
    }
    public System.DateTime get_datetime2_()
    {
        return (System.DateTime)getPrimalMember(TypeCode.DateTime, m__datetime2_,(String) null, true);
    }
    public bool has_datetime2_()
    {
        return hasMember(m__datetime2_);
    }

    public void set_datetime2_(System.DateTime p__datetime2_)
    {
        setPrimalMember(TypeCode.DateTime, m__datetime2_, p__datetime2_, TAG__datetime2_, true);
    }
    /// <summary>
    /// Calling any static method first runs the static constructor, so other classes call this to
    /// force the tag registration before they rely on this type.
    /// </summary>
    public static Type initializeClass()
    {
        return Type.GetType(_TYPE_NAME);
    }
}

[ClassInterface(ClassInterfaceType.AutoDual)]
public class stringreturninoutreturn : OpenWorld.Adapter.Boi.BusinessObject
{
    /// <summary>
    /// The tag omits the class name's "return" suffix; setNames below records both spellings for
    /// the same Type.
    /// </summary>
    public static String  _TAG_NAME                  = "stringreturninout";
    private static String _TYPE_NAME                 = Type.GetType("RegressionTest.Typesafe.stringreturninoutreturn").AssemblyQualifiedName;
    private static String TAG__string                = "_string";
    /// <summary>
    /// This member's tag is the same text as the structure's own tag.
    /// </summary>
    private static String TAG_stringreturninout      = "stringreturninout";
    private static int    m__string                  = 0;
    private static int    m_stringreturninout        = 1;
    private static int    s_memberCount              = 2;
    private static int    s_vectorCount              = 0;
    private static int    s_typeCount                = 0;
    private static Type[] s_typeElements             = new Type[s_typeCount];

    static stringreturninoutreturn()
    {

        setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "stringreturninoutreturn"});
        setDependencies(Type.GetType(_TYPE_NAME),s_typeElements);
        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG__string                , m__string                , -1, -1);
        registerTagName(_TYPE_NAME, TAG_stringreturninout      , m_stringreturninout      , -1, -1);
    }
    public stringreturninoutreturn() : base(_TYPE_NAME)
    {
    }
    public stringreturninoutreturn(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
    {
    }
    /// <summary>
    /// Reads member 0 by index; the null argument and true flag match every other getter in this
    /// file.
    /// </summary>
    public System.String get_string()
    {
        return (System.String)getPrimalMember(TypeCode.String, m__string,(String) null, true);
    }
    public bool has_string()
    {
        return hasMember(m__string);
    }

    public void set_string(System.String p__string)
    {
        setPrimalMember(TypeCode.String, m__string, p__string, TAG__string, true);
    }
    /// <summary>
    /// The String cast yields null when the stored reference is null, unlike the value-type
    /// getters.
    /// </summary>
    public System.String getStringreturninout()
    {
        return (System.String)getPrimalMember(TypeCode.String, m_stringreturninout,(String) null, true);
    }
    public bool hasStringreturninout()
    {
        return hasMember(m_stringreturninout);
    }

    public void setStringreturninout(System.String p_stringreturninout)
    {
        setPrimalMember(TypeCode.String, m_stringreturninout, p_stringreturninout, TAG_stringreturninout, true);
    }
    public static Type initializeClass()
    {
        return Type.GetType(_TYPE_NAME);
    }
}

[ClassInterface(ClassInterfaceType.AutoDual)]
public class receivingarraystructreturn : OpenWorld.Adapter.Boi.BusinessObject
{
    public static String  _TAG_NAME                  = "receivingarraystruct";
    private static String _TYPE_NAME                 = Type.GetType("RegressionTest.Typesafe.receivingarraystructreturn").AssemblyQualifiedName;
    private static String TAG_arr_struct_out         = "arr_struct_out";
    private static String TAG_receivingarraystruct   = "receivingarraystruct";
    private static int    m_arr_struct_out           = 0;
    /// <summary>
    /// Slot of arr_struct_out in s_typeElements; it is 0 because it is the only element type
    /// (s_typeCount is 1).
    /// </summary>
    private static int    c_arr_struct_out           = 0;
    private static int    m_receivingarraystruct     = 1;
    private static int    s_memberCount              = 2;
    private static int    s_vectorCount              = 0;
    private static int    s_typeCount                = 1;
    private static Type[] s_typeElements             = new Type[s_typeCount];

    static receivingarraystructreturn()
    {
        // Filled before setDependencies and initializeTypeInfo receive the array. The
        // initializeClass call also runs arr_struct_out's static constructor, so the nested type
        // is registered first.
        s_typeElements[0] = RegressionTest.Typesafe.arr_struct_out.initializeClass();
        setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "receivingarraystructreturn"});
        setDependencies(Type.GetType(_TYPE_NAME),s_typeElements);
        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        // Passes c_arr_struct_out in place of -1, which ties this member to s_typeElements[0].
        registerTagName(_TYPE_NAME, TAG_arr_struct_out         , m_arr_struct_out         , -1, c_arr_struct_out);
        registerTagName(_TYPE_NAME, TAG_receivingarraystruct   , m_receivingarraystruct   , -1, -1);
    }
    public receivingarraystructreturn() : base(_TYPE_NAME)
    {
    }
    public receivingarraystructreturn(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
    {
    }
    /// <summary>
    /// getMemberElement yields null when nothing is stored, and the method passes that on.
    /// Otherwise each call builds a new arr_struct_out wrapper around the same underlying element.
    /// </summary>
    public arr_struct_out getArr_struct_out()
    {
        OpenWorld.Adapter.Boi.BusinessObject bo = getMemberElement(m_arr_struct_out);
        if (bo != null)
            return new arr_struct_out(bo);
         return null;
    }
    public bool hasArr_struct_out()
    {
        return hasMember(m_arr_struct_out);
    }

    public void setArr_struct_out(arr_struct_out p_arr_struct_out)
    {
        // The nested object is stored through setMemberBusinessElement rather than
        // setPrimalMember, since it is not a scalar.
        setMemberBusinessElement(m_arr_struct_out, p_arr_struct_out);
    }
    /// <summary>
    /// The member sharing the structure's tag is an Int32 here; in the string and float result
    /// classes it is a String and a Single.
    /// </summary>
    public int getReceivingarraystruct()
    {
        return (int)getPrimalMember(TypeCode.Int32, m_receivingarraystruct,(String) null, true);
    }
    public bool hasReceivingarraystruct()
    {
        return hasMember(m_receivingarraystruct);
    }

    public void setReceivingarraystruct(int p_receivingarraystruct)
    {
        setPrimalMember(TypeCode.Int32, m_receivingarraystruct, p_receivingarraystruct, TAG_receivingarraystruct, true);
    }
    public static Type initializeClass()
    {
        return Type.GetType(_TYPE_NAME);
    }
}

[ClassInterface(ClassInterfaceType.AutoDual)]
public class floatreturninoutreturn : OpenWorld.Adapter.Boi.BusinessObject
{
    public static String  _TAG_NAME                  = "floatreturninout";
    private static String _TYPE_NAME                 = Type.GetType("RegressionTest.Typesafe.floatreturninoutreturn").AssemblyQualifiedName;
    private static String TAG__float                 = "_float";
    private static String TAG_floatreturninout       = "floatreturninout";
    private static int    m__float                   = 0;
    private static int    m_floatreturninout         = 1;
    private static int    s_memberCount              = 2;
    private static int    s_vectorCount              = 0;
    private static int    s_typeCount                = 0;
    private static Type[] s_typeElements             = new Type[s_typeCount];

    static floatreturninoutreturn()
    {

        setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "floatreturninoutreturn"});
        setDependencies(Type.GetType(_TYPE_NAME),s_typeElements);
        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG__float                 , m__float                 , -1, -1);
        registerTagName(_TYPE_NAME, TAG_floatreturninout       , m_floatreturninout       , -1, -1);
    }
    public floatreturninoutreturn() : base(_TYPE_NAME)
    {
    }
    public floatreturninoutreturn(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
    {
    }
    /// <summary>
    /// C# float maps to TypeCode.Single; the getter, setter and cast must all agree on it.
    /// </summary>
    public float get_float()
    {
        return (float)getPrimalMember(TypeCode.Single, m__float,(String) null, true);
    }
    public bool has_float()
    {
        return hasMember(m__float);
    }

    public void set_float(float p__float)
    {
        setPrimalMember(TypeCode.Single, m__float, p__float, TAG__float, true);
    }
    /// <summary>
    /// The float cast cannot represent an absent value, so check hasFloatreturninout first when the
    /// member may be missing.
    /// </summary>
    public float getFloatreturninout()
    {
        return (float)getPrimalMember(TypeCode.Single, m_floatreturninout,(String) null, true);
    }
    public bool hasFloatreturninout()
    {
        return hasMember(m_floatreturninout);
    }

    public void setFloatreturninout(float p_floatreturninout)
    {
        setPrimalMember(TypeCode.Single, m_floatreturninout, p_floatreturninout, TAG_floatreturninout, true);
    }
    public static Type initializeClass()
    {
        return Type.GetType(_TYPE_NAME);
    }
}

[ClassInterface(ClassInterfaceType.AutoDual)]
public class bin_xml_Manager : OpenWorld.Adapter.Boi.BusinessObjectManager
{
    /// <summary>
    /// Each specification holds the library name, the entry name, a type string, null and the
    /// result class. The result Type is looked up once, during static initialization.
    /// </summary>
    private static GalderaDllCallSpec s_bdc_nodereturninout = new GalderaDllCallSpec("otmboab3server", "nodereturninout", "xml.node", null, Type.GetType("RegressionTest.Typesafe.nodereturninoutreturn"));
    private static GalderaDllCallSpec s_bdc_binreturninout  = new GalderaDllCallSpec("otmboab3server", "binreturninout", "bin.base64", null, Type.GetType("RegressionTest.Typesafe.binreturninoutreturn"));
    private static GalderaDllCallSpec s_bdc_copybin         = new GalderaDllCallSpec("otmboab3server", "copybin", "i4", null, Type.GetType("RegressionTest.Typesafe.copybinreturn"));
    private static GalderaDllCallSpec s_bdc_copynode        = new GalderaDllCallSpec("otmboab3server", "copynode", "i4", null, Type.GetType("RegressionTest.Typesafe.copynodereturn"));
    private static GalderaDllCallSpec s_bdc_copy_xml_bin_bo = new GalderaDllCallSpec("otmboab3server", "copy_xml_bin_bo", "i4", null, Type.GetType("RegressionTest.Typesafe.copy_xml_bin_boreturn"));
    /// <summary>
    /// The five result types this manager can return, in a different order from the specifications
    /// above; getBusinessObjectTypes returns this array.
    /// </summary>
    private static Type[] s_businessObjectTypes = {
        Type.GetType("RegressionTest.Typesafe.copybinreturn"),
        Type.GetType("RegressionTest.Typesafe.nodereturninoutreturn"),
        Type.GetType("RegressionTest.Typesafe.copynodereturn"),
        Type.GetType("RegressionTest.Typesafe.binreturninoutreturn"),
        Type.GetType("RegressionTest.Typesafe.copy_xml_bin_boreturn")
    };

	/// <summary>
	/// Parameter lists are attached here rather than in the field initializers. The first flag is
	/// false for string-encoded values and true for business-object parameters, and the scope marks
	/// the direction of each parameter.
	/// </summary>
	static bin_xml_Manager()
	{
        s_bdc_nodereturninout.setParameters(new GalderaDllCallParameterSpec[]{new GalderaDllCallParameterSpec(false, ScopeValue.INOUT, "_node", "xml.node", null)});
        s_bdc_binreturninout.setParameters(new GalderaDllCallParameterSpec[]{new GalderaDllCallParameterSpec(false, ScopeValue.INOUT, "_bin", "bin.base64", null)});
        // copybin declares an IN parameter and an OUT parameter, yet the method below supplies
        // only the IN value; binary2 is not passed in.
        s_bdc_copybin.setParameters(new GalderaDllCallParameterSpec[]{new GalderaDllCallParameterSpec(false, ScopeValue.IN, "binary1", "bin.base64", null), new GalderaDllCallParameterSpec(false, ScopeValue.OUT, "binary2", "bin.base64", null)});
        s_bdc_copynode.setParameters(new GalderaDllCallParameterSpec[]{new GalderaDllCallParameterSpec(false, ScopeValue.IN, "node1", "xml.node", null), new GalderaDllCallParameterSpec(false, ScopeValue.OUT, "node2", "xml.node", null)});
        // Both parameters are business objects whose type strings equal their parameter names.
        s_bdc_copy_xml_bin_bo.setParameters(new GalderaDllCallParameterSpec[]{new GalderaDllCallParameterSpec(true, ScopeValue.IN, "xml_bin_structin", "xml_bin_structin", null), new GalderaDllCallParameterSpec(true, ScopeValue.OUT, "xml_bin_structout", "xml_bin_structout", null)});
	}

    /// <summary>
    /// The document is turned into a single string by XMLNode2String. The business-object array is
    /// empty because the only parameter is a string. A null call result gives null instead of an
    /// empty wrapper.
    /// </summary>
    public nodereturninoutreturn nodereturninout(System.Xml.XmlDocument p__node)
    {
        BusinessObject businessobject = galderaDllCallBusinessObject(s_bdc_nodereturninout, new String[]{XMLNode2String(p__node)}, new BusinessObject[]{});
        return businessobject == null ? null : new nodereturninoutreturn(businessobject);
    }
    /// <summary>
    /// Bytes are turned into a string by ByteArray2String, matching the bin.base64 type string of
    /// the parameter spec.
    /// </summary>
    public binreturninoutreturn binreturninout(byte[] p__bin)
    {
        BusinessObject businessobject = galderaDllCallBusinessObject(s_bdc_binreturninout, new String[]{ByteArray2String(p__bin)}, new BusinessObject[]{});
        return businessobject == null ? null : new binreturninoutreturn(businessobject);
    }
    /// <summary>
    /// Only binary1 is sent.
    /// </summary>
    public copybinreturn copybin(byte[] p_binary1)
    {
        BusinessObject businessobject = galderaDllCallBusinessObject(s_bdc_copybin, new String[]{ByteArray2String(p_binary1)}, new BusinessObject[]{});
        return businessobject == null ? null : new copybinreturn(businessobject);
    }
    /// <summary>
    /// Mirrors copybin: one XML input is converted and sent, and the call result is wrapped in
    /// copynodereturn when it is not null.
    /// </summary>
    public copynodereturn copynode(System.Xml.XmlDocument p_node1)
    {
        BusinessObject businessobject = galderaDllCallBusinessObject(s_bdc_copynode, new String[]{XMLNode2String(p_node1)}, new BusinessObject[]{});
        return businessobject == null ? null : new copynodereturn(businessobject);
    }
    /// <summary>
    /// No string arguments are passed. The input structure goes in the BusinessObject array,
    /// matching the business-object flag set on its parameter spec.
    /// </summary>
    public copy_xml_bin_boreturn copy_xml_bin_bo(xml_bin_structin p_xml_bin_structin)
    {
        BusinessObject businessobject = galderaDllCallBusinessObject(s_bdc_copy_xml_bin_bo, new String[]{}, new BusinessObject[]{p_xml_bin_structin});
        return businessobject == null ? null : new copy_xml_bin_boreturn(businessobject);
    }
    /// <summary>
    /// Calling initializeClass on each result class runs its static constructor, so every type in
    /// the returned array has registered its tags before the base class uses it.
    /// </summary>
    protected override Type[] getBusinessObjectTypes()
    {
        copybinreturn.initializeClass();
        nodereturninoutreturn.initializeClass();
        copynodereturn.initializeClass();
        binreturninoutreturn.initializeClass();
        copy_xml_bin_boreturn.initializeClass();
        return s_businessObjectTypes;
    }
}

/// <summary>
/// Result wrapper with a single Int32 member that shares the structure's tag.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
public class tableclearreturn : OpenWorld.Adapter.Boi.BusinessObject
{
    public static String  _TAG_NAME                  = "tableclear";
    private static String _TYPE_NAME                 = Type.GetType("RegressionTest.Typesafe.tableclearreturn").AssemblyQualifiedName;
    private static String TAG_tableclear             = "tableclear";
    /// <summary>
    /// Only index 0 exists, so s_memberCount is 1.
    /// </summary>
    private static int    m_tableclear               = 0;
    private static int    s_memberCount              = 1;
    private static int    s_vectorCount              = 0;
    private static int    s_typeCount                = 0;
    private static Type[] s_typeElements             = new Type[s_typeCount];

    static tableclearreturn()
    {

        setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "tableclearreturn"});
        setDependencies(Type.GetType(_TYPE_NAME),s_typeElements);
        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG_tableclear             , m_tableclear             , -1, -1);
    }
    public tableclearreturn() : base(_TYPE_NAME)
    {
    }
    public tableclearreturn(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
    {
    }
    public int getTableclear()
    {
        return (int)getPrimalMember(TypeCode.Int32, m_tableclear,(String) null, true);
    }
    public bool hasTableclear()
    {
        return hasMember(m_tableclear);
    }

    public void setTableclear(int p_tableclear)
    {
        setPrimalMember(TypeCode.Int32, m_tableclear, p_tableclear, TAG_tableclear, true);
    }
    public static Type initializeClass()
    {
        return Type.GetType(_TYPE_NAME);
    }
}

/// <summary>
/// Typed adapter over an Iterator. Every call is forwarded, and each returned element is wrapped as
/// Streets.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
public class StreetsIterator
{
    private OpenWorld.Adapter.Boi.Iterator m_impl;

    /// <summary>
    /// The iterator is stored as given; a null argument fails only when one of the methods below is
    /// called.
    /// </summary>
    public StreetsIterator(Iterator pImpl)
    {
        m_impl = pImpl;
    }
    public bool hasMoreElements()
    {
        return m_impl.hasMoreElements();
    }
    /// <summary>
    /// Call hasMoreElements first; the behavior at the end of the sequence is the underlying
    /// iterator's. Each call creates a new Streets wrapper.
    /// </summary>
    public Streets nextElement()
    {
        return new Streets(m_impl.nextElement());
    }
    /// <summary>
    /// Passed straight through to the underlying iterator.
    /// </summary>
    public void setFetchSize(int iSize)
    {
        m_impl.setFetchSize(iSize);
    }
}

/// <summary>
/// Unlike the other result classes, this class name has no "return" suffix and equals its tag.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
public class objectreturninout : OpenWorld.Adapter.Boi.BusinessObject
{
    public static String  _TAG_NAME                  = "objectreturninout";
    private static String _TYPE_NAME                 = Type.GetType("RegressionTest.Typesafe.objectreturninout").AssemblyQualifiedName;
    private static String TAG_testobject             = "testobject";
    private static int    m_testobject               = 0;
    /// <summary>
    /// Slot 0 of s_typeElements, used as the last registerTagName argument for testobject.
    /// </summary>
    private static int    c_testobject               = 0;
    private static int    s_memberCount              = 1;
    private static int    s_vectorCount              = 0;
    private static int    s_typeCount                = 1;
    private static Type[] s_typeElements             = new Type[s_typeCount];

    static objectreturninout()
    {
        // Registers testobject before this type's own registration, as receivingarraystructreturn
        // does for arr_struct_out.
        s_typeElements[0] = RegressionTest.Typesafe.testobject.initializeClass();
        setNames(Type.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "objectreturninout"});
        setDependencies(Type.GetType(_TYPE_NAME),s_typeElements);
        initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
        registerTagName(_TYPE_NAME, TAG_testobject             , m_testobject             , -1, c_testobject);
    }
    public objectreturninout() : base(_TYPE_NAME)
    {
    }
    public objectreturninout(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)
    {
    }
    /// <summary>
    /// Yields null when no testobject is stored; otherwise a new testobject wrapper around the
    /// stored element.
    /// </summary>
    public testobject getTestobject()
    {
        OpenWorld.Adapter.Boi.BusinessObject bo = getMemberElement(m_testobject);
        if (bo != null)
            return new testobject(bo);
         return null;
    }
    public bool hasTestobject()
    {
        return hasMember(m_testobject);
    }

    public void setTestobject(testobject p_testobject)
    {
        // Stores the nested object directly by index; there is no tag argument, unlike the scalar
        // setters.
        setMemberBusinessElement(m_testobject, p_testobject);
    }
    public static Type initializeClass()
    {
        return Type.GetType(_TYPE_NAME);
    }
}

}
