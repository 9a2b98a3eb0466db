/*
 * Defines eight COM-visible BusinessObject subclasses, each a typed wrapper over a record with two
 * members: an Int32 at index 0 and a second value at index 1. The second value is an Int32 in
 * seven classes and a String in the sync-view class. Each class's static constructor registers
 * with the BusinessObject base before any instance exists: its assembly-qualified type name, tag
 * name, member count, dependencies and the tag-to-index map. The runtime runs that constructor
 * before the first instance is built or static method is called. After that, the get, has and set
 * methods pass a fixed member index and TypeCode to the base class, which holds the values.
 */
using OpenWorld.Adapter.Boi;
using AlvaTra.Studio.Importer.Bor.ImporterBOI;
using System;
using System.Runtime.InteropServices;

namespace AlvaTra.Studio.Importer.Bor
{
    namespace ImporterBOI {
        /// <summary>
        /// AutoDual makes COM generate a class interface with both dispatch and vtable binding for
        /// the public methods below, so COM callers can bind to them directly; with this setting,
        /// adding, removing or reordering public members changes that interface's layout.
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorGetComponentsReturn : BusinessObject {
        
            /// <summary>
            /// Holds the type's tag name; it is the only public static field and holds the same
            /// text as the first member's tag, TAG_ttintBorGetComponents.
            /// </summary>
            public static string _TAG_NAME;
            /// <summary>
            /// Holds the assembly-qualified name of this class. It is the key passed to the
            /// base-class registry calls and to the parameterless base constructor, so every
            /// instance is tied to the type info registered below.
            /// </summary>
            private static string _TYPE_NAME;
            private static string TAG_ttintBorGetComponents;
            private static string TAG_oComponentsTree;
        
            /// <summary>
            /// Member slot indices; the getters, setters and has-checks address members only by
            /// these numbers. The static constructor assigns the same values again after these
            /// initializers, so its values are the ones in effect.
            /// </summary>
            private static int m_ttintBorGetComponents = 0;
            private static int m_oComponentsTree = 1;
            /// <summary>
            /// Number of members registered for the type. It must equal the number of
            /// registerTagName calls, here two, for indices 0 and 1.
            /// </summary>
            private static int s_memberCount = 2;
            /// <summary>
            /// Neither member is registered as a vector, so this count is zero.
            /// </summary>
            private static int s_vectorCount = (int) 0;
            /// <summary>
            /// Sizes s_typeElements. Zero means the type declares no element types as dependencies,
            /// which fits because both members are primitive.
            /// </summary>
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            /// <summary>
            /// The runtime completes the static constructor before this runs, so _TYPE_NAME is
            /// already set when it reaches the base constructor.
            /// </summary>
            public ttintBorGetComponentsReturn() : base(_TYPE_NAME) {
            }

            /// <summary>
            /// Wraps an existing BusinessObject so its members can be read through this class's
            /// typed accessors; what the base copies or shares from bo is decided by the base
            /// class.
            /// </summary>
            public ttintBorGetComponentsReturn(BusinessObject bo) : base(bo) {
            }
        
            /// <summary>
            /// Reads slot 0 as Int32 and unboxes it; the int return type cannot express "absent",
            /// so check hasTtintBorGetComponents first when the member may be unset.
            /// </summary>
            public int getTtintBorGetComponents() {
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorGetComponents, (string) null, true));
            }
        
            /// <summary>
            /// Asks the base whether slot 0 currently holds a value, without reading or converting
            /// it.
            /// </summary>
            public bool hasTtintBorGetComponents() {
                return base.hasMember(m_ttintBorGetComponents);
            }
        
            /// <summary>
            /// Stores the value in slot 0 and passes its tag, so the stored member carries the same
            /// tag that registerTagName tied to index 0.
            /// </summary>
            public void setTtintBorGetComponents(int p_ttintBorGetComponents) {
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorGetComponents, p_ttintBorGetComponents, TAG_ttintBorGetComponents, true);
            }
        
            /// <summary>
            /// Same pattern as the slot 0 getter, but for index 1 and Int32.
            /// </summary>
            public int getOComponentsTree() {
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_oComponentsTree, (string) null, true));
            }
        
            public bool hasOComponentsTree() {
                return base.hasMember(m_oComponentsTree);
            }
        
            /// <summary>
            /// Writes slot 1 under the tag "o.components.tree", which the static constructor maps
            /// to index 1.
            /// </summary>
            public void setOComponentsTree(int p_oComponentsTree) {
                base.setPrimalMember(System.TypeCode.Int32, m_oComponentsTree, p_oComponentsTree, TAG_oComponentsTree, true);
            }
        
            /// <summary>
            /// Calling this static method makes the runtime run the static constructor first, so it
            /// can be used to force registration; it then resolves and returns the Type named by
            /// _TYPE_NAME.
            /// </summary>
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            /// <summary>
            /// The registration steps run in a fixed order: names first, then dependencies, then
            /// type info with counts, then each member's tag. The two tag registrations come last
            /// and use the indices assigned just above.
            /// </summary>
            static ttintBorGetComponentsReturn() {
                _TAG_NAME="ttint.bor.get.components";
                // The literal must match this class's namespace and name exactly. Type.GetType
                // without an assembly name searches the calling assembly and the core library; a
                // mismatch returns null. Reading AssemblyQualifiedName then throws, which surfaces
                // as a TypeInitializationException and leaves the class unusable.
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetComponentsReturn").AssemblyQualifiedName;
                TAG_ttintBorGetComponents = "ttint.bor.get.components";
                TAG_oComponentsTree = "o.components.tree";
                m_ttintBorGetComponents = 0;
                m_oComponentsTree = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                // The array length comes from s_typeCount, so here it is zero-length, not null.
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                // Links the Type to two names: the dotted tag name and the plain class name.
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorGetComponentsReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                // Registers member count 2 and vector count 0 for this type name. The member
                // indices registered next must stay below that count.
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                // Ties the tag to index 0; with the next call, a member carrying
                // "o.components.tree" resolves to index 1, the slot getOComponentsTree reads.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorGetComponents, m_ttintBorGetComponents, -1, -1);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oComponentsTree, m_oComponentsTree, -1, -1);
            }
        }
        /// <summary>
        /// Same layout and registration sequence as ttintBorGetComponentsReturn. Its index 1 member
        /// uses the same tag, "o.components.tree", and the same Int32 type, so the two classes
        /// differ only in their type name and first tag.
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorGetBosByNameReturn : BusinessObject {
        
            public static string _TAG_NAME;
            private static string _TYPE_NAME;
            private static string TAG_ttintBorGetBosByName;
            private static string TAG_oComponentsTree;
        
            private static int m_ttintBorGetBosByName = 0;
            private static int m_oComponentsTree = 1;
            private static int s_memberCount = 2;
            private static int s_vectorCount = (int) 0;
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            /// <summary>
            /// The static constructor has already set _TYPE_NAME before this runs, so the instance
            /// is bound to this class's registered type info.
            /// </summary>
            public ttintBorGetBosByNameReturn() : base(_TYPE_NAME) {
            }

            public ttintBorGetBosByNameReturn(BusinessObject bo) : base(bo) {
            }
        
            public int getTtintBorGetBosByName() {
                // Unboxes slot 0 as int; call hasTtintBorGetBosByName first when the member may
                // not be present.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorGetBosByName, (string) null, true));
            }
        
            public bool hasTtintBorGetBosByName() {
                return base.hasMember(m_ttintBorGetBosByName);
            }
        
            public void setTtintBorGetBosByName(int p_ttintBorGetBosByName) {
                // Writes slot 0 under the tag that the static constructor also uses as _TAG_NAME.
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorGetBosByName, p_ttintBorGetBosByName, TAG_ttintBorGetBosByName, true);
            }
        
            public int getOComponentsTree() {
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_oComponentsTree, (string) null, true));
            }
        
            public bool hasOComponentsTree() {
                return base.hasMember(m_oComponentsTree);
            }
        
            public void setOComponentsTree(int p_oComponentsTree) {
                base.setPrimalMember(System.TypeCode.Int32, m_oComponentsTree, p_oComponentsTree, TAG_oComponentsTree, true);
            }
        
            /// <summary>
            /// Triggers this class's static constructor if it has not run yet, then returns the
            /// Type.
            /// </summary>
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            static ttintBorGetBosByNameReturn() {
                _TAG_NAME="ttint.bor.get.bos.by.name";
                // This literal must keep tracking the class's full name; renaming the class alone
                // makes Type.GetType return null here.
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetBosByNameReturn").AssemblyQualifiedName;
                TAG_ttintBorGetBosByName = "ttint.bor.get.bos.by.name";
                TAG_oComponentsTree = "o.components.tree";
                m_ttintBorGetBosByName = 0;
                m_oComponentsTree = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorGetBosByNameReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                // The first member's tag repeats the type tag. The second call maps the shared
                // "o.components.tree" tag to index 1 for this type name only, because each
                // registration is keyed by _TYPE_NAME.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorGetBosByName, m_ttintBorGetBosByName, -1, -1);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oComponentsTree, m_oComponentsTree, -1, -1);
            }
        }
        /// <summary>
        /// Another two-member wrapper registered the same way. Slot 1 is the Int32 member tagged
        /// "o.subs.template.tree".
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorGetSubsTemplateReturn : BusinessObject {
        
            public static string _TAG_NAME;
            private static string _TYPE_NAME;
            private static string TAG_ttintBorGetSubsTemplate;
            private static string TAG_oSubsTemplateTree;
        
            private static int m_ttintBorGetSubsTemplate = 0;
            private static int m_oSubsTemplateTree = 1;
            private static int s_memberCount = 2;
            private static int s_vectorCount = (int) 0;
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            /// <summary>
            /// The runtime runs the static constructor before this line, so _TYPE_NAME is not null
            /// here.
            /// </summary>
            public ttintBorGetSubsTemplateReturn() : base(_TYPE_NAME) {
            }

            public ttintBorGetSubsTemplateReturn(BusinessObject bo) : base(bo) {
            }
        
            public int getTtintBorGetSubsTemplate() {
                // Slot 0 is read as Int32; the int return type has no absent value, so pair it
                // with hasTtintBorGetSubsTemplate when unsure.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorGetSubsTemplate, (string) null, true));
            }
        
            public bool hasTtintBorGetSubsTemplate() {
                return base.hasMember(m_ttintBorGetSubsTemplate);
            }
        
            public void setTtintBorGetSubsTemplate(int p_ttintBorGetSubsTemplate) {
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorGetSubsTemplate, p_ttintBorGetSubsTemplate, TAG_ttintBorGetSubsTemplate, true);
            }
        
            public int getOSubsTemplateTree() {
                // Reads the index 1 member as Int32, the same type that setOSubsTemplateTree
                // writes.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_oSubsTemplateTree, (string) null, true));
            }
        
            public bool hasOSubsTemplateTree() {
                return base.hasMember(m_oSubsTemplateTree);
            }
        
            public void setOSubsTemplateTree(int p_oSubsTemplateTree) {
                base.setPrimalMember(System.TypeCode.Int32, m_oSubsTemplateTree, p_oSubsTemplateTree, TAG_oSubsTemplateTree, true);
            }
        
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            static ttintBorGetSubsTemplateReturn() {
                _TAG_NAME="ttint.bor.get.subs.template";
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetSubsTemplateReturn").AssemblyQualifiedName;
                TAG_ttintBorGetSubsTemplate = "ttint.bor.get.subs.template";
                TAG_oSubsTemplateTree = "o.subs.template.tree";
                m_ttintBorGetSubsTemplate = 0;
                m_oSubsTemplateTree = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                // Zero-length, because s_typeCount is 0 in this class too.
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorGetSubsTemplateReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                // Registers slot 0 under the same text as the type tag and slot 1 under
                // "o.subs.template.tree"; member count 2 covers both.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorGetSubsTemplate, m_ttintBorGetSubsTemplate, -1, -1);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oSubsTemplateTree, m_oSubsTemplateTree, -1, -1);
            }
        }
        /// <summary>
        /// Two-member wrapper whose slot 1 Int32 is tagged "o.publ.method.tree". Registration and
        /// accessors follow the same pattern as the classes above.
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorGetPublicMethodsByNameReturn : BusinessObject {
        
            public static string _TAG_NAME;
            private static string _TYPE_NAME;
            private static string TAG_ttintBorGetPublicMethodsByName;
            private static string TAG_oPublMethodTree;
        
            private static int m_ttintBorGetPublicMethodsByName = 0;
            private static int m_oPublMethodTree = 1;
            private static int s_memberCount = 2;
            private static int s_vectorCount = (int) 0;
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            /// <summary>
            /// Passes the assembly-qualified name set by the static constructor to the base.
            /// </summary>
            public ttintBorGetPublicMethodsByNameReturn() : base(_TYPE_NAME) {
            }

            public ttintBorGetPublicMethodsByNameReturn(BusinessObject bo) : base(bo) {
            }
        
            public int getTtintBorGetPublicMethodsByName() {
                // Unboxes slot 0; check hasTtintBorGetPublicMethodsByName first when the member
                // may not have been set.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorGetPublicMethodsByName, (string) null, true));
            }
        
            public bool hasTtintBorGetPublicMethodsByName() {
                return base.hasMember(m_ttintBorGetPublicMethodsByName);
            }
        
            public void setTtintBorGetPublicMethodsByName(int p_ttintBorGetPublicMethodsByName) {
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorGetPublicMethodsByName, p_ttintBorGetPublicMethodsByName, TAG_ttintBorGetPublicMethodsByName, true);
            }
        
            public int getOPublMethodTree() {
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_oPublMethodTree, (string) null, true));
            }
        
            public bool hasOPublMethodTree() {
                return base.hasMember(m_oPublMethodTree);
            }
        
            public void setOPublMethodTree(int p_oPublMethodTree) {
                // Writes slot 1 with its tag so it matches the registerTagName mapping for index
                // 1.
                base.setPrimalMember(System.TypeCode.Int32, m_oPublMethodTree, p_oPublMethodTree, TAG_oPublMethodTree, true);
            }
        
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            static ttintBorGetPublicMethodsByNameReturn() {
                _TAG_NAME="ttint.bor.get.public.methods.by.name";
                // Must match the declared namespace and class name, or type initialization fails
                // before any instance exists.
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetPublicMethodsByNameReturn").AssemblyQualifiedName;
                TAG_ttintBorGetPublicMethodsByName = "ttint.bor.get.public.methods.by.name";
                TAG_oPublMethodTree = "o.publ.method.tree";
                m_ttintBorGetPublicMethodsByName = 0;
                m_oPublMethodTree = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorGetPublicMethodsByNameReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                // The two registrations cover indices 0 and 1, matching s_memberCount of 2.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorGetPublicMethodsByName, m_ttintBorGetPublicMethodsByName, -1, -1);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oPublMethodTree, m_oPublMethodTree, -1, -1);
            }
        }
        /// <summary>
        /// Same shape as ttintBorGetComponentsReturn, registered under its own type name and tag.
        /// Slot 1 again uses the shared "o.components.tree" tag.
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorGetComponentsByNameReturn : BusinessObject {
        
            public static string _TAG_NAME;
            private static string _TYPE_NAME;
            private static string TAG_ttintBorGetComponentsByName;
            private static string TAG_oComponentsTree;
        
            private static int m_ttintBorGetComponentsByName = 0;
            private static int m_oComponentsTree = 1;
            private static int s_memberCount = 2;
            private static int s_vectorCount = (int) 0;
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            public ttintBorGetComponentsByNameReturn() : base(_TYPE_NAME) {
            }

            /// <summary>
            /// Gives typed access to an existing BusinessObject's members through index 0 and 1.
            /// </summary>
            public ttintBorGetComponentsByNameReturn(BusinessObject bo) : base(bo) {
            }
        
            public int getTtintBorGetComponentsByName() {
                // Slot 0 is cast to int, so check hasTtintBorGetComponentsByName before calling it
                // when the member may be unset.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorGetComponentsByName, (string) null, true));
            }
        
            public bool hasTtintBorGetComponentsByName() {
                return base.hasMember(m_ttintBorGetComponentsByName);
            }
        
            public void setTtintBorGetComponentsByName(int p_ttintBorGetComponentsByName) {
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorGetComponentsByName, p_ttintBorGetComponentsByName, TAG_ttintBorGetComponentsByName, true);
            }
        
            public int getOComponentsTree() {
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_oComponentsTree, (string) null, true));
            }
        
            public bool hasOComponentsTree() {
                return base.hasMember(m_oComponentsTree);
            }
        
            public void setOComponentsTree(int p_oComponentsTree) {
                base.setPrimalMember(System.TypeCode.Int32, m_oComponentsTree, p_oComponentsTree, TAG_oComponentsTree, true);
            }
        
            /// <summary>
            /// Forces the static constructor and returns the Type resolved from _TYPE_NAME.
            /// </summary>
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            static ttintBorGetComponentsByNameReturn() {
                _TAG_NAME="ttint.bor.get.components.by.name";
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetComponentsByNameReturn").AssemblyQualifiedName;
                TAG_ttintBorGetComponentsByName = "ttint.bor.get.components.by.name";
                TAG_oComponentsTree = "o.components.tree";
                m_ttintBorGetComponentsByName = 0;
                m_oComponentsTree = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorGetComponentsByNameReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorGetComponentsByName, m_ttintBorGetComponentsByName, -1, -1);
                // Maps "o.components.tree" to index 1 for this type, separately from the two other
                // classes that register the same tag.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oComponentsTree, m_oComponentsTree, -1, -1);
            }
        }
        /// <summary>
        /// This is the only class here whose slot 1 is a String rather than an Int32. Slot 0 is
        /// still the Int32 member tagged with the type's own tag.
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorSyncViewExistsByNameReturn : BusinessObject {
        
            public static string _TAG_NAME;
            private static string _TYPE_NAME;
            private static string TAG_ttintBorSyncViewExistsByName;
            private static string TAG_oSyncviewDesc;
        
            private static int m_ttintBorSyncViewExistsByName = 0;
            private static int m_oSyncviewDesc = 1;
            private static int s_memberCount = 2;
            private static int s_vectorCount = (int) 0;
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            /// <summary>
            /// Bound to the registration that the static constructor makes under _TYPE_NAME.
            /// </summary>
            public ttintBorSyncViewExistsByNameReturn() : base(_TYPE_NAME) {
            }

            public ttintBorSyncViewExistsByNameReturn(BusinessObject bo) : base(bo) {
            }
        
            public int getTtintBorSyncViewExistsByName() {
                // Unboxes slot 0; check hasTtintBorGetSyncViewExistsByName first when it may be
                // unset.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorSyncViewExistsByName, (string) null, true));
            }
        
            public bool hasTtintBorSyncViewExistsByName() {
                return base.hasMember(m_ttintBorSyncViewExistsByName);
            }
        
            public void setTtintBorSyncViewExistsByName(int p_ttintBorSyncViewExistsByName) {
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorSyncViewExistsByName, p_ttintBorSyncViewExistsByName, TAG_ttintBorSyncViewExistsByName, true);
            }
        
            public string getOSyncviewDesc() {
                // Reads slot 1 with TypeCode.String. A reference cast lets a null result pass
                // through as null instead of throwing, unlike the int getters.
                return (string) (base.getPrimalMember(System.TypeCode.String, m_oSyncviewDesc, (string) null, true));
            }
        
            public bool hasOSyncviewDesc() {
                return base.hasMember(m_oSyncviewDesc);
            }
        
            public void setOSyncviewDesc(string p_oSyncviewDesc) {
                // Stores the text under "o.syncview.desc" at index 1, using TypeCode.String to
                // match the getter.
                base.setPrimalMember(System.TypeCode.String, m_oSyncviewDesc, p_oSyncviewDesc, TAG_oSyncviewDesc, true);
            }
        
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            static ttintBorSyncViewExistsByNameReturn() {
                _TAG_NAME="ttint.bor.sync.view.exists.by.name";
                // Resolves this class's own full name; a mismatch here makes the whole class fail
                // to initialize.
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorSyncViewExistsByNameReturn").AssemblyQualifiedName;
                TAG_ttintBorSyncViewExistsByName = "ttint.bor.sync.view.exists.by.name";
                TAG_oSyncviewDesc = "o.syncview.desc";
                m_ttintBorSyncViewExistsByName = 0;
                m_oSyncviewDesc = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorSyncViewExistsByNameReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorSyncViewExistsByName, m_ttintBorSyncViewExistsByName, -1, -1);
                // Ties "o.syncview.desc" to index 1, the slot read by getOSyncviewDesc.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oSyncviewDesc, m_oSyncviewDesc, -1, -1);
            }
        }
        /// <summary>
        /// Two-member wrapper whose slot 1 is an Int32 tagged "o.views". It is registered in the
        /// same order as the other classes.
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorGetSynchronizationViewsByNameReturn : BusinessObject {
        
            public static string _TAG_NAME;
            private static string _TYPE_NAME;
            private static string TAG_ttintBorGetSynchronizationViewsByName;
            private static string TAG_oViews;
        
            private static int m_ttintBorGetSynchronizationViewsByName = 0;
            private static int m_oViews = 1;
            private static int s_memberCount = 2;
            private static int s_vectorCount = (int) 0;
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            /// <summary>
            /// The static constructor has already run, so _TYPE_NAME is available to the base
            /// constructor.
            /// </summary>
            public ttintBorGetSynchronizationViewsByNameReturn() : base(_TYPE_NAME) {
            }

            public ttintBorGetSynchronizationViewsByNameReturn(BusinessObject bo) : base(bo) {
            }
        
            public int getTtintBorGetSynchronizationViewsByName() {
                // Unboxes slot 0; check hasTtintBorGetSynchronizationViewsByName first when it may
                // be absent.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorGetSynchronizationViewsByName, (string) null, true));
            }
        
            public bool hasTtintBorGetSynchronizationViewsByName() {
                return base.hasMember(m_ttintBorGetSynchronizationViewsByName);
            }
        
            public void setTtintBorGetSynchronizationViewsByName(int p_ttintBorGetSynchronizationViewsByName) {
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorGetSynchronizationViewsByName, p_ttintBorGetSynchronizationViewsByName, TAG_ttintBorGetSynchronizationViewsByName, true);
            }
        
            public int getOViews() {
                // Reads index 1 as Int32; call hasOViews first when the member may be unset,
                // because the cast to int cannot yield null.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_oViews, (string) null, true));
            }
        
            public bool hasOViews() {
                return base.hasMember(m_oViews);
            }
        
            public void setOViews(int p_oViews) {
                base.setPrimalMember(System.TypeCode.Int32, m_oViews, p_oViews, TAG_oViews, true);
            }
        
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            static ttintBorGetSynchronizationViewsByNameReturn() {
                _TAG_NAME="ttint.bor.get.synchronization.views.by.name";
                // The string must stay in step with the class name for Type.GetType to resolve it.
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetSynchronizationViewsByNameReturn").AssemblyQualifiedName;
                TAG_ttintBorGetSynchronizationViewsByName = "ttint.bor.get.synchronization.views.by.name";
                TAG_oViews = "o.views";
                m_ttintBorGetSynchronizationViewsByName = 0;
                m_oViews = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorGetSynchronizationViewsByNameReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorGetSynchronizationViewsByName, m_ttintBorGetSynchronizationViewsByName, -1, -1);
                // Maps "o.views" to index 1 for this type; member count 2 and vector count 0 were
                // registered just before.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oViews, m_oViews, -1, -1);
            }
        }
        /// <summary>
        /// Final two-member wrapper. Slot 1 is an Int32 tagged "o.prot.method.tree", and
        /// registration and accessors work as in the other seven classes.
        /// </summary>
        [ClassInterface (ClassInterfaceType.AutoDual)] 
        public class ttintBorGetProtectedMethodsReturn : BusinessObject {
        
            public static string _TAG_NAME;
            private static string _TYPE_NAME;
            private static string TAG_ttintBorGetProtectedMethods;
            private static string TAG_oProtMethodTree;
        
            private static int m_ttintBorGetProtectedMethods = 0;
            private static int m_oProtMethodTree = 1;
            private static int s_memberCount = 2;
            private static int s_vectorCount = (int) 0;
            private static int s_typeCount = (int) 0;
            private static Type[] s_typeElements;
        
            /// <summary>
            /// Relies on the static constructor having set _TYPE_NAME, which the runtime guarantees
            /// before the first instance.
            /// </summary>
            public ttintBorGetProtectedMethodsReturn() : base(_TYPE_NAME) {
            }

            public ttintBorGetProtectedMethodsReturn(BusinessObject bo) : base(bo) {
            }
        
            public int getTtintBorGetProtectedMethods() {
                // Unboxes slot 0 as int; check hasTtintBorGetProtectedMethods first when the
                // member may be unset.
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_ttintBorGetProtectedMethods, (string) null, true));
            }
        
            public bool hasTtintBorGetProtectedMethods() {
                return base.hasMember(m_ttintBorGetProtectedMethods);
            }
        
            public void setTtintBorGetProtectedMethods(int p_ttintBorGetProtectedMethods) {
                base.setPrimalMember(System.TypeCode.Int32, m_ttintBorGetProtectedMethods, p_ttintBorGetProtectedMethods, TAG_ttintBorGetProtectedMethods, true);
            }

            public int getOProtMethodTree() {
                return (int) (base.getPrimalMember(System.TypeCode.Int32, m_oProtMethodTree, (string) null, true));
            }
        
            public bool hasOProtMethodTree() {
                return base.hasMember(m_oProtMethodTree);
            }
        
            public void setOProtMethodTree(int p_oProtMethodTree) {
                // Writes slot 1 under "o.prot.method.tree", the tag that the static constructor
                // maps to index 1.
                base.setPrimalMember(System.TypeCode.Int32, m_oProtMethodTree, p_oProtMethodTree, TAG_oProtMethodTree, true);
            }
        
            public static System.Type initializeClass() {
                return System.Type.GetType(_TYPE_NAME);
            }
        
            /// <summary>
            /// Registers names, dependencies, type info and tags in the same order as the other
            /// classes. Changing the counts or indices here requires matching changes to the
            /// accessors above.
            /// </summary>
            static ttintBorGetProtectedMethodsReturn() {
                _TAG_NAME="ttint.bor.get.protected.methods";
                // A mismatch between this literal and the class's real full name makes
                // Type.GetType return null, and initialization then throws.
                _TYPE_NAME = System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetProtectedMethodsReturn").AssemblyQualifiedName;
                TAG_ttintBorGetProtectedMethods = "ttint.bor.get.protected.methods";
                TAG_oProtMethodTree = "o.prot.method.tree";
                m_ttintBorGetProtectedMethods = 0;
                m_oProtMethodTree = 1;
                s_memberCount = 2;
                s_vectorCount = 0;
                s_typeCount = 0;
                s_typeElements = new System.Type[s_typeCount];
                System.Type thisType = System.Type.GetType(_TYPE_NAME);
                BusinessObject.setNames(thisType, new string[] {_TAG_NAME, "ttintBorGetProtectedMethodsReturn"});
                BusinessObject.setDependencies(System.Type.GetType(_TYPE_NAME), s_typeElements);
                BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);
                BusinessObject.registerTagName(_TYPE_NAME, TAG_ttintBorGetProtectedMethods, m_ttintBorGetProtectedMethods, -1, -1);
                // The last registration, mapping the index 1 tag. After it, both members of this
                // type are addressable by tag.
                BusinessObject.registerTagName(_TYPE_NAME, TAG_oProtMethodTree, m_oProtMethodTree, -1, -1);
            }
        }
    }
}
