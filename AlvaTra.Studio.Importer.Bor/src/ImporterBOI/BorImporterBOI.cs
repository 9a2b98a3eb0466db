/*
 * Seven BusinessObject subclasses, each marked ClassInterfaceType.AutoDual so COM clients get a
 * dual class interface over its public members. Each class gives typed get, has and set access to
 * a fixed set of numbered members, and pairs every member index with a dotted tag string. On first
 * use, a class's static field initializers resolve its assembly-qualified name. Its static
 * constructor then passes that name, the class tag, member and vector counts, an empty dependency
 * array and each tag-to-index pair to the inherited static registration methods. Instances are
 * built with that same name and read or write members by index and TypeCode through
 * getPrimalMember and setPrimalMember. Member 0 of every class is an Int32 whose tag equals the
 * class tag; the other members are Int32, String or XmlDocument values.
 */
using System;

using System.Xml;
using System.Xml.XPath;

using OpenWorld.Adapter.Boi;

using System.Runtime.InteropServices;




namespace AlvaTra.Studio.Importer.Bor.ImporterBOI
{
    //---------------------------------------------------
    // BusinessObject: ttintBorGetSynchronizationViewsReturn 
    //---------------------------------------------------
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ttintBorGetSynchronizationViewsReturn : BusinessObject {

        // TAG_NAME
        public static string _TAG_NAME = "ttint.bor.get.synchronization.views";

        // TYPE_NAME      
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetSynchronizationViewsReturn").AssemblyQualifiedName;

        // Member Tags
        private static string TAG_ttintBorGetSynchronizationViews = "ttint.bor.get.synchronization.views";
        /// <summary>
        /// Tag for member 1. setOViews and the static constructor both read this field, so the tag
        /// sent with each write stays the same string that was registered against index 1.
        /// </summary>
        private static string TAG_oViews = "o.views";

        // Member IDs
        private static int m_ttintBorGetSynchronizationViews = 0;
        /// <summary>
        /// Member indices run from 0 to s_memberCount minus 1 with no gaps. Index 0 is the Int32
        /// tagged like the class itself, and index 1 is the o.views Int32. Following this pattern,
        /// a new member needs a new index, a tag, a get/has/set trio, a registerTagName call and a
        /// larger s_memberCount.
        /// </summary>
        private static int m_oViews = 1;
     
        // Type Information
        private static int    s_memberCount  = 2;
        /// <summary>
        /// Zero here, and it goes to initializeTypeInfo next to s_memberCount; each member of this
        /// class is a single int reached through the primal get and set calls.
        /// </summary>
        private static int    s_vectorCount  = 0;
        private static int    s_typeCount    = 0;       
        /// <summary>
        /// Static initializers run in textual order, so s_typeCount is already 0 when this is
        /// built. The result is an empty Type array, which is passed to both setDependencies and
        /// initializeTypeInfo.
        /// </summary>
        private static Type[] s_typeElements = new Type[s_typeCount];

        /// <summary>
        /// Hands the assembly-qualified name to the base. The class has an explicit static
        /// constructor, so the runtime finishes all static initialization, including every
        /// registration call below, before the first instance is created.
        /// </summary>
        public ttintBorGetSynchronizationViewsReturn() : base(_TYPE_NAME) {
        }

        /// <summary>
        /// Passes an existing BusinessObject to the base constructor; the accessors below then
        /// apply this class's indices and tags to it.
        /// </summary>
        public ttintBorGetSynchronizationViewsReturn(BusinessObject bo) : base(bo) {
        }

        public int getTtintBorGetSynchronizationViews() {     
            // The result is unboxed straight to int, so getPrimalMember must return a boxed Int32
            // here. A null throws at this cast instead of giving 0, and a value of another boxed
            // type throws InvalidCastException.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetSynchronizationViews, null, true);   
        }
        public bool hasTtintBorGetSynchronizationViews() {    
            return hasMember(m_ttintBorGetSynchronizationViews);   
        }

        public void setTtintBorGetSynchronizationViews(int p_ttintBorGetSynchronizationViews) {      
            // Sends both index 0 and its tag, the same dotted string the static constructor
            // registered for that index; the trailing true matches the one passed by the getter.
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetSynchronizationViews, p_ttintBorGetSynchronizationViews, TAG_ttintBorGetSynchronizationViews, true);
        }

        public int getOViews() {
            // Unboxed to int at index 1, so the same null and type rule as the index 0 getter
            // applies.
            return (int)getPrimalMember(System.TypeCode.Int32, m_oViews, null, true);
        }
        public bool hasOViews() {    
            return hasMember(m_oViews);   
        }

        public void setOViews(int p_oViews) {      
            // Uses the same TypeCode.Int32 and index as getOViews, so a value written here is read
            // back through that getter's cast.
            setPrimalMember(System.TypeCode.Int32, m_oViews, p_oViews, TAG_oViews, true);
        }

        /// <summary>
        /// Calling any static method runs the static constructor first, so the Type is returned
        /// only after setNames, setDependencies, initializeTypeInfo and registerTagName have been
        /// called for it. Type.GetType with the assembly-qualified name resolves back to this
        /// class.
        /// </summary>
        public static System.Type initializeClass() {  
            // Return the registered type name.
            return System.Type.GetType(_TYPE_NAME); 
        }      

#region Static constructor

        // -- Static constructor ---------------------------
        static ttintBorGetSynchronizationViewsReturn() {
            
            // Runs after every static field initializer, so _TYPE_NAME is already resolved here.
            // The dotted tag and the plain class name both go to setNames. The literal in
            // _TYPE_NAME's initializer has no assembly part, so Type.GetType looks only in this
            // assembly and the core library. If the class or namespace is renamed without updating
            // that literal, GetType returns null, reading AssemblyQualifiedName throws, and first
            // use fails with a TypeInitializationException.
            setNames(System.Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetSynchronizationViewsReturn"});
            
            //register type dependencies
            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            // Register typeinfo description
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);       
            
            // Register member tags
            registerTagName(_TYPE_NAME, TAG_ttintBorGetSynchronizationViews, m_ttintBorGetSynchronizationViews, -1, -1);
            // Each call pairs a tag with the index the accessors use, so changing either one means
            // changing it here and in the matching accessor together.
            registerTagName(_TYPE_NAME, TAG_oViews, m_oViews, -1, -1);
        }
#endregion 

    }

    //---------------------------------------------------
    // BusinessObject: ttintBorGetRootTableByNameReturn 
    //---------------------------------------------------
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ttintBorGetRootTableByNameReturn : BusinessObject {

        // TAG_NAME
        public static string _TAG_NAME = "ttint.bor.get.root.table.by.name";

        // TYPE_NAME      
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetRootTableByNameReturn").AssemblyQualifiedName;

        // Member Tags
        private static string TAG_ttintBorGetRootTableByName = "ttint.bor.get.root.table.by.name";
        /// <summary>
        /// Tag for the string member at index 1 of this class.
        /// </summary>
        private static string TAG_oBoRootTable = "o.bo.root.table";

        // Member IDs
        private static int m_ttintBorGetRootTableByName = 0;
        /// <summary>
        /// Index 1 holds a string here, while in the previous class index 1 is an Int32. Indices
        /// and their types are defined per class, and each class registers its own.
        /// </summary>
        private static int m_oBoRootTable = 1;
     
        // Type Information
        private static int    s_memberCount  = 2;
        private static int    s_vectorCount  = 0;
        private static int    s_typeCount    = 0;       
        /// <summary>
        /// Empty, for the same textual-order reason as in the first class; no member of this class
        /// depends on another registered type.
        /// </summary>
        private static Type[] s_typeElements = new Type[s_typeCount];

        /// <summary>
        /// The static constructor has completed before the base receives _TYPE_NAME, as with every
        /// parameterless constructor in this namespace.
        /// </summary>
        public ttintBorGetRootTableByNameReturn() : base(_TYPE_NAME) {
        }

        public ttintBorGetRootTableByNameReturn(BusinessObject bo) : base(bo) {
        }

        public int getTtintBorGetRootTableByName() {     
            // Unboxing to int throws on a null or on a non-Int32 value.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetRootTableByName, null, true);   
        }
        public bool hasTtintBorGetRootTableByName() {    
            return hasMember(m_ttintBorGetRootTableByName);   
        }

        public void setTtintBorGetRootTableByName(int p_ttintBorGetRootTableByName) {      
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetRootTableByName, p_ttintBorGetRootTableByName, TAG_ttintBorGetRootTableByName, true);
        }

        public string getOBoRootTable() {
            // A cast to string lets a null through as null instead of throwing, unlike the Int32
            // getters; a non-string value throws InvalidCastException.
            return (string)getPrimalMember(System.TypeCode.String, m_oBoRootTable, null, true);
        }
        public bool hasOBoRootTable() {    
            return hasMember(m_oBoRootTable);   
        }

        public void setOBoRootTable(string p_oBoRootTable) {      
            // Uses TypeCode.String and index 1, the same pair getOBoRootTable passes.
            setPrimalMember(System.TypeCode.String, m_oBoRootTable, p_oBoRootTable, TAG_oBoRootTable, true);
        }

        /// <summary>
        /// Forces the static constructor to run before the Type is returned.
        /// </summary>
        public static System.Type initializeClass() {  
            // Return the registered type name.
            return System.Type.GetType(_TYPE_NAME); 
        }      

#region Static constructor

        // -- Static constructor ---------------------------
        static ttintBorGetRootTableByNameReturn() {
            
            // The name array lists the dotted tag first and the plain class name second, in the
            // same order as in the other classes.
            setNames(System.Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetRootTableByNameReturn"});
            
            //register type dependencies
            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            // Register typeinfo description
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);       
            
            // Register member tags
            registerTagName(_TYPE_NAME, TAG_ttintBorGetRootTableByName, m_ttintBorGetRootTableByName, -1, -1);
            // Links o.bo.root.table to index 1, the index used by getOBoRootTable and
            // setOBoRootTable.
            registerTagName(_TYPE_NAME, TAG_oBoRootTable, m_oBoRootTable, -1, -1);
        }
#endregion 

    }

    //---------------------------------------------------
    // BusinessObject: ttintBorGetRootComponentReturn 
    //---------------------------------------------------
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ttintBorGetRootComponentReturn : BusinessObject {

        // TAG_NAME
        public static string _TAG_NAME = "ttint.bor.get.root.component";

        // TYPE_NAME      
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetRootComponentReturn").AssemblyQualifiedName;

        // Member Tags
        private static string TAG_ttintBorGetRootComponent = "ttint.bor.get.root.component";
        private static string TAG_oBoRootComponent = "o.bo.root.component";

        // Member IDs
        private static int m_ttintBorGetRootComponent = 0;
        /// <summary>
        /// Same two-member layout as ttintBorGetRootTableByNameReturn: an Int32 at index 0 and a
        /// string at index 1, under this class's own tags.
        /// </summary>
        private static int m_oBoRootComponent = 1;
     
        // Type Information
        private static int    s_memberCount  = 2;
        private static int    s_vectorCount  = 0;
        private static int    s_typeCount    = 0;       
        private static Type[] s_typeElements = new Type[s_typeCount];

        /// <summary>
        /// Static registration has finished by the time this runs.
        /// </summary>
        public ttintBorGetRootComponentReturn() : base(_TYPE_NAME) {
        }

        public ttintBorGetRootComponentReturn(BusinessObject bo) : base(bo) {
        }

        public int getTtintBorGetRootComponent() {     
            // Unboxing to int throws on a null or on another boxed type.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetRootComponent, null, true);   
        }
        public bool hasTtintBorGetRootComponent() {    
            return hasMember(m_ttintBorGetRootComponent);   
        }

        public void setTtintBorGetRootComponent(int p_ttintBorGetRootComponent) {      
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetRootComponent, p_ttintBorGetRootComponent, TAG_ttintBorGetRootComponent, true);
        }

        public string getOBoRootComponent() {
            // A null passes through the string cast; a value of another type throws
            // InvalidCastException.
            return (string)getPrimalMember(System.TypeCode.String, m_oBoRootComponent, null, true);
        }
        public bool hasOBoRootComponent() {    
            return hasMember(m_oBoRootComponent);   
        }

        public void setOBoRootComponent(string p_oBoRootComponent) {      
            // Uses the same TypeCode.String and index 1 as getOBoRootComponent.
            setPrimalMember(System.TypeCode.String, m_oBoRootComponent, p_oBoRootComponent, TAG_oBoRootComponent, true);
        }

        public static System.Type initializeClass() {  
            // Return the registered type name.
            return System.Type.GetType(_TYPE_NAME); 
        }      

#region Static constructor

        // -- Static constructor ---------------------------
        static ttintBorGetRootComponentReturn() {
            
            // _TYPE_NAME is already set, because field initializers run before this body.
            setNames(System.Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetRootComponentReturn"});
            
            //register type dependencies
            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            // Register typeinfo description
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);       
            
            // Register member tags
            registerTagName(_TYPE_NAME, TAG_ttintBorGetRootComponent, m_ttintBorGetRootComponent, -1, -1);
            // Pairs o.bo.root.component with index 1 for this type only.
            registerTagName(_TYPE_NAME, TAG_oBoRootComponent, m_oBoRootComponent, -1, -1);
        }
#endregion 

    }

    //---------------------------------------------------
    // BusinessObject: ttintBorGetPublicIdentifiersReturn 
    //---------------------------------------------------
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ttintBorGetPublicIdentifiersReturn : BusinessObject {

        // TAG_NAME
        public static string _TAG_NAME = "ttint.bor.get.public.identifiers";

        // TYPE_NAME      
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetPublicIdentifiersReturn").AssemblyQualifiedName;

        // Member Tags
        private static string TAG_ttintBorGetPublicIdentifiers = "ttint.bor.get.public.identifiers";
        private static string TAG_oPublIdnfTree = "o.publ.idnf.tree";

        // Member IDs
        private static int m_ttintBorGetPublicIdentifiers = 0;
        /// <summary>
        /// Here both members are Int32: index 0 carries the class tag and index 1 the
        /// o.publ.idnf.tree tag.
        /// </summary>
        private static int m_oPublIdnfTree = 1;
     
        // Type Information
        private static int    s_memberCount  = 2;
        private static int    s_vectorCount  = 0;
        private static int    s_typeCount    = 0;       
        private static Type[] s_typeElements = new Type[s_typeCount];

        public ttintBorGetPublicIdentifiersReturn() : base(_TYPE_NAME) {
        }

        public ttintBorGetPublicIdentifiersReturn(BusinessObject bo) : base(bo) {
        }

        public int getTtintBorGetPublicIdentifiers() {     
            // Unboxing to int throws on a null or on another boxed type.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetPublicIdentifiers, null, true);   
        }
        public bool hasTtintBorGetPublicIdentifiers() {    
            return hasMember(m_ttintBorGetPublicIdentifiers);   
        }

        public void setTtintBorGetPublicIdentifiers(int p_ttintBorGetPublicIdentifiers) {      
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetPublicIdentifiers, p_ttintBorGetPublicIdentifiers, TAG_ttintBorGetPublicIdentifiers, true);
        }

        public int getOPublIdnfTree() {
            // o.publ.idnf.tree is unboxed to int as well, so it follows the same null and type
            // rule as index 0.
            return (int)getPrimalMember(System.TypeCode.Int32, m_oPublIdnfTree, null, true);
        }
        public bool hasOPublIdnfTree() {    
            return hasMember(m_oPublIdnfTree);   
        }

        public void setOPublIdnfTree(int p_oPublIdnfTree) {      
            // Uses the same TypeCode.Int32 and index 1 as the getter above.
            setPrimalMember(System.TypeCode.Int32, m_oPublIdnfTree, p_oPublIdnfTree, TAG_oPublIdnfTree, true);
        }

        public static System.Type initializeClass() {  
            // Return the registered type name.
            return System.Type.GetType(_TYPE_NAME); 
        }      

#region Static constructor

        // -- Static constructor ---------------------------
        static ttintBorGetPublicIdentifiersReturn() {
            
            // Runs once per application domain, before any instance or static method of this class
            // is used.
            setNames(System.Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetPublicIdentifiersReturn"});
            
            //register type dependencies
            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            // Register typeinfo description
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);       
            
            // Register member tags
            registerTagName(_TYPE_NAME, TAG_ttintBorGetPublicIdentifiers, m_ttintBorGetPublicIdentifiers, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oPublIdnfTree, m_oPublIdnfTree, -1, -1);
        }
#endregion 

    }

    //---------------------------------------------------
    // BusinessObject: ttintBorGetPublicIdentifiersByNameReturn 
    //---------------------------------------------------
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ttintBorGetPublicIdentifiersByNameReturn : BusinessObject {

        // TAG_NAME
        public static string _TAG_NAME = "ttint.bor.get.public.identifiers.by.name";

        // TYPE_NAME      
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetPublicIdentifiersByNameReturn").AssemblyQualifiedName;

        // Member Tags
        private static string TAG_ttintBorGetPublicIdentifiersByName = "ttint.bor.get.public.identifiers.by.name";
        /// <summary>
        /// The same tag string as the index 1 tag of ttintBorGetPublicIdentifiersReturn, and used
        /// at the same index.
        /// </summary>
        private static string TAG_oPublIdnfTree = "o.publ.idnf.tree";

        // Member IDs
        private static int m_ttintBorGetPublicIdentifiersByName = 0;
        /// <summary>
        /// Same Int32 and Int32 layout as ttintBorGetPublicIdentifiersReturn; only the class and
        /// index 0 tags differ.
        /// </summary>
        private static int m_oPublIdnfTree = 1;
     
        // Type Information
        private static int    s_memberCount  = 2;
        private static int    s_vectorCount  = 0;
        private static int    s_typeCount    = 0;       
        private static Type[] s_typeElements = new Type[s_typeCount];

        public ttintBorGetPublicIdentifiersByNameReturn() : base(_TYPE_NAME) {
        }

        public ttintBorGetPublicIdentifiersByNameReturn(BusinessObject bo) : base(bo) {
        }

        public int getTtintBorGetPublicIdentifiersByName() {     
            // Unboxing to int throws on a null or on another boxed type.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetPublicIdentifiersByName, null, true);   
        }
        public bool hasTtintBorGetPublicIdentifiersByName() {    
            return hasMember(m_ttintBorGetPublicIdentifiersByName);   
        }

        public void setTtintBorGetPublicIdentifiersByName(int p_ttintBorGetPublicIdentifiersByName) {      
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetPublicIdentifiersByName, p_ttintBorGetPublicIdentifiersByName, TAG_ttintBorGetPublicIdentifiersByName, true);
        }

        public int getOPublIdnfTree() {
            // Same Int32 unboxing rule, applied at index 1.
            return (int)getPrimalMember(System.TypeCode.Int32, m_oPublIdnfTree, null, true);
        }
        public bool hasOPublIdnfTree() {    
            return hasMember(m_oPublIdnfTree);   
        }

        public void setOPublIdnfTree(int p_oPublIdnfTree) {      
            setPrimalMember(System.TypeCode.Int32, m_oPublIdnfTree, p_oPublIdnfTree, TAG_oPublIdnfTree, true);
        }

        public static System.Type initializeClass() {  
            // Return the registered type name.
            return System.Type.GetType(_TYPE_NAME); 
        }      

#region Static constructor

        // -- Static constructor ---------------------------
        static ttintBorGetPublicIdentifiersByNameReturn() {
            
            // Registers the dotted and plain names under this class's own Type.
            setNames(System.Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetPublicIdentifiersByNameReturn"});
            
            //register type dependencies
            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            // Register typeinfo description
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);       
            
            // Register member tags
            registerTagName(_TYPE_NAME, TAG_ttintBorGetPublicIdentifiersByName, m_ttintBorGetPublicIdentifiersByName, -1, -1);
            // Each registration receives its own class's _TYPE_NAME, so the shared
            // o.publ.idnf.tree tag is registered separately for each of the two types.
            registerTagName(_TYPE_NAME, TAG_oPublIdnfTree, m_oPublIdnfTree, -1, -1);
        }
#endregion 

    }

    //---------------------------------------------------
    // BusinessObject: ttintBorGetMetaDataReturn 
    //---------------------------------------------------
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ttintBorGetMetaDataReturn : BusinessObject {

        // TAG_NAME
        public static string _TAG_NAME = "ttint.bor.get.meta.data";

        // TYPE_NAME      
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetMetaDataReturn").AssemblyQualifiedName;

        // Member Tags
        private static string TAG_ttintBorGetMetaData = "ttint.bor.get.meta.data";
        private static string TAG_oResponse = "o.response";
        /// <summary>
        /// The only class here with two XmlDocument members; o.response and o.result sit at indices
        /// 1 and 2.
        /// </summary>
        private static string TAG_oResult = "o.result";

        // Member IDs
        private static int m_ttintBorGetMetaData = 0;
        private static int m_oResponse = 1;
        /// <summary>
        /// Three indices, 0 to 2, which matches the s_memberCount of 3 below.
        /// </summary>
        private static int m_oResult = 2;
     
        // Type Information
        private static int    s_memberCount  = 3;
        private static int    s_vectorCount  = 0;
        private static int    s_typeCount    = 0;       
        private static Type[] s_typeElements = new Type[s_typeCount];

        public ttintBorGetMetaDataReturn() : base(_TYPE_NAME) {
        }

        public ttintBorGetMetaDataReturn(BusinessObject bo) : base(bo) {
        }

        public int getTtintBorGetMetaData() {     
            // Unboxing to int throws on a null or on another boxed type.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetMetaData, null, true);   
        }
        public bool hasTtintBorGetMetaData() {    
            return hasMember(m_ttintBorGetMetaData);   
        }

        public void setTtintBorGetMetaData(int p_ttintBorGetMetaData) {      
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetMetaData, p_ttintBorGetMetaData, TAG_ttintBorGetMetaData, true);
        }

        public XmlDocument getOResponse() {
            // Passes TypeCode.Empty where the scalar members pass Int32 or String. The cast to
            // XmlDocument returns null for a null result and throws InvalidCastException for any
            // other non-XmlDocument object.
            return (XmlDocument)getPrimalMember(System.TypeCode.Empty, m_oResponse, null, true);
        }
        public bool hasOResponse() {    
            return hasMember(m_oResponse);   
        }

        public void setOResponse(XmlDocument p_oResponse) {      
            // Uses the same TypeCode.Empty and index 1 as getOResponse.
            setPrimalMember(System.TypeCode.Empty, m_oResponse, p_oResponse, TAG_oResponse, true);
        }

        public XmlDocument getOResult() {
            // Same TypeCode.Empty and XmlDocument cast as getOResponse, at index 2.
            return (XmlDocument)getPrimalMember(System.TypeCode.Empty, m_oResult, null, true);
        }
        public bool hasOResult() {    
            return hasMember(m_oResult);   
        }

        public void setOResult(XmlDocument p_oResult) {      
            // Uses index 2 and TypeCode.Empty, as getOResult does.
            setPrimalMember(System.TypeCode.Empty, m_oResult, p_oResult, TAG_oResult, true);
        }

        public static System.Type initializeClass() {  
            // Return the registered type name.
            return System.Type.GetType(_TYPE_NAME); 
        }      

#region Static constructor

        // -- Static constructor ---------------------------
        static ttintBorGetMetaDataReturn() {
            
            // Runs once, before any use of this class, with _TYPE_NAME already resolved.
            setNames(System.Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetMetaDataReturn"});
            
            //register type dependencies
            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            // Register typeinfo description
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);       
            
            // Register member tags
            registerTagName(_TYPE_NAME, TAG_ttintBorGetMetaData, m_ttintBorGetMetaData, -1, -1);
            // Each XmlDocument member is registered in the same way as the scalar ones, with only
            // its tag and index.
            registerTagName(_TYPE_NAME, TAG_oResponse, m_oResponse, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oResult, m_oResult, -1, -1);
        }
#endregion 

    }

    //---------------------------------------------------
    // BusinessObject: ttintBorGetBoByNameReturn 
    //---------------------------------------------------
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ttintBorGetBoByNameReturn : BusinessObject {

        // TAG_NAME
        public static string _TAG_NAME = "ttint.bor.get.bo.by.name";

        // TYPE_NAME      
        private static string _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetBoByNameReturn").AssemblyQualifiedName;

        // Member Tags
        private static string TAG_ttintBorGetBoByName = "ttint.bor.get.bo.by.name";
        /// <summary>
        /// This class and ttintBorGetMetaDataReturn have three members each; here indices 1 and 2
        /// are strings.
        /// </summary>
        private static string TAG_oBo = "o.bo";
        private static string TAG_oBoDescription = "o.bo.description";

        // Member IDs
        private static int m_ttintBorGetBoByName = 0;
        private static int m_oBo = 1;
        /// <summary>
        /// Indices 0 to 2, matching the s_memberCount of 3 below.
        /// </summary>
        private static int m_oBoDescription = 2;
     
        // Type Information
        private static int    s_memberCount  = 3;
        private static int    s_vectorCount  = 0;
        private static int    s_typeCount    = 0;       
        private static Type[] s_typeElements = new Type[s_typeCount];

        public ttintBorGetBoByNameReturn() : base(_TYPE_NAME) {
        }

        public ttintBorGetBoByNameReturn(BusinessObject bo) : base(bo) {
        }

        public int getTtintBorGetBoByName() {     
            // Unboxing to int throws on a null or on another boxed type.
            return (int)getPrimalMember(System.TypeCode.Int32, m_ttintBorGetBoByName, null, true);   
        }
        public bool hasTtintBorGetBoByName() {    
            return hasMember(m_ttintBorGetBoByName);   
        }

        public void setTtintBorGetBoByName(int p_ttintBorGetBoByName) {      
            setPrimalMember(System.TypeCode.Int32, m_ttintBorGetBoByName, p_ttintBorGetBoByName, TAG_ttintBorGetBoByName, true);
        }

        public string getOBo() {
            // A null result comes back as null through the string cast.
            return (string)getPrimalMember(System.TypeCode.String, m_oBo, null, true);
        }
        public bool hasOBo() {    
            return hasMember(m_oBo);   
        }

        public void setOBo(string p_oBo) {      
            // Uses the same TypeCode.String and index 1 as getOBo.
            setPrimalMember(System.TypeCode.String, m_oBo, p_oBo, TAG_oBo, true);
        }

        public string getOBoDescription() {
            // Same string cast rule as getOBo, at index 2.
            return (string)getPrimalMember(System.TypeCode.String, m_oBoDescription, null, true);
        }
        public bool hasOBoDescription() {    
            return hasMember(m_oBoDescription);   
        }

        public void setOBoDescription(string p_oBoDescription) {      
            // Uses index 2 with its own tag, the same pair registered for o.bo.description.
            setPrimalMember(System.TypeCode.String, m_oBoDescription, p_oBoDescription, TAG_oBoDescription, true);
        }

        /// <summary>
        /// Any static call runs the static constructor first, so the Type comes back with its
        /// registration already done.
        /// </summary>
        public static System.Type initializeClass() {  
            // Return the registered type name.
            return System.Type.GetType(_TYPE_NAME); 
        }      

#region Static constructor

        // -- Static constructor ---------------------------
        static ttintBorGetBoByNameReturn() {
            
            // Field initializers, including _TYPE_NAME, have all run before this line.
            setNames(System.Type.GetType(_TYPE_NAME), new string[] { _TAG_NAME, "ttintBorGetBoByNameReturn"});
            
            //register type dependencies
            setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);

            // Register typeinfo description
            initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);       
            
            // Register member tags
            registerTagName(_TYPE_NAME, TAG_ttintBorGetBoByName, m_ttintBorGetBoByName, -1, -1);
            registerTagName(_TYPE_NAME, TAG_oBo, m_oBo, -1, -1);
            // The last registration in this class; it covers index 2, the highest index below
            // s_memberCount.
            registerTagName(_TYPE_NAME, TAG_oBoDescription, m_oBoDescription, -1, -1);
        }
#endregion 

    }

}
