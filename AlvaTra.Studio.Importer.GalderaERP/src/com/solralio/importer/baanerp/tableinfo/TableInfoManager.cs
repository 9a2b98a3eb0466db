/*
 * Exposes two calls into the DLL ottstptableinfo, gettables and gettableinfo. Each method places
 * its query object in the object array, passes no string arguments, and lets the base class run
 * the call described by the static spec. The returned object is wrapped as TablesMethod or
 * TableInfoMethod, or null is returned when the base call yields nothing. The static constructor
 * attaches the input and output parameter specs to each call spec, and getBusinessObjectTypes runs
 * both result types' initializeClass first.
 */
namespace com.solralio.importer.baanerp.tableinfo {
    using System;
    using OpenWorld.Adapter.Boi;

    /// <summary>
    /// This is the Manager for TableInfo BusinessObject. 
    /// The input and output parameter types/order of each business method are defined in GalderaSQL/Galdera DLL specifications (s_bsq_*/s_bdc_* static variables).
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class TableInfoManager : BusinessObjectManager {
        /// <summary>
        /// Names the DLL and function used by getTables, together with TablesMethod as the type the
        /// result belongs to.
        /// </summary>
        private static BusinessObjectManager.GalderaDllCallSpec s_bdc_getTables = new BusinessObjectManager.GalderaDllCallSpec(
            "ottstptableinfo", "gettables", "i4", null
            , System.Type.GetType("com.solralio.importer.baanerp.tableinfo.TablesMethod")
        );

        /// <summary>
        /// The caller supplies only the INPUT object, through ios, and the OUTPUT entry has no
        /// matching caller argument.
        /// </summary>
        private static BusinessObjectManager.GalderaDllCallParameterSpec[] s_bdc_getTablesParameterSpec = new BusinessObjectManager.GalderaDllCallParameterSpec[] {
            new BusinessObjectManager.GalderaDllCallParameterSpec(true, ScopeValue.INPUT, "TablesQuery", "TablesQuery", null), 
            new BusinessObjectManager.GalderaDllCallParameterSpec(true, ScopeValue.OUTPUT, "Tables", "Tables", null)
        };

        /// <summary>
        /// Has the same shape as the gettables spec, but for gettableinfo and the result type
        /// TableInfoMethod.
        /// </summary>
        private static BusinessObjectManager.GalderaDllCallSpec s_bdc_getTableInfo = new BusinessObjectManager.GalderaDllCallSpec(
            "ottstptableinfo", "gettableinfo", "i4", null
            , System.Type.GetType("com.solralio.importer.baanerp.tableinfo.TableInfoMethod")
        );

        /// <summary>
        /// Pairs a TableInfoQuery input with a TableInfo output, in the same layout as the
        /// getTables parameters.
        /// </summary>
        private static BusinessObjectManager.GalderaDllCallParameterSpec[] s_bdc_getTableInfoParameterSpec = new BusinessObjectManager.GalderaDllCallParameterSpec[] {
            new BusinessObjectManager.GalderaDllCallParameterSpec(true, ScopeValue.INPUT, "TableInfoQuery", "TableInfoQuery", null), 
            new BusinessObjectManager.GalderaDllCallParameterSpec(true, ScopeValue.OUTPUT, "TableInfo", "TableInfo", null)
        };

        /// <summary>
        /// This function is used to perform initializeClass() on every type inside the Business Object
        /// </summary>
        private static System.Type[] s_businessObjectTypes = new System.Type[] {
            System.Type.GetType("com.solralio.importer.baanerp.tableinfo.TablesMethod"), 
            System.Type.GetType("com.solralio.importer.baanerp.tableinfo.TableInfoMethod")
        };

        public TableInfoManager() {
        }

        public TablesMethod getTables(TablesQuery p_TablesQuery) {
            // This array is empty because every parameter of this call is an object, passed
            // through ios instead.
            string[] vars = new String[0];
            BusinessObject[] ios = new BusinessObject[1];
            ios[0] = p_TablesQuery;
            BusinessObject businessObject = galderaDllCallBusinessObject(s_bdc_getTables, vars, ios);

            if(businessObject == null) {
                return null;
            }
            // Reached only when the base call returned an object, which is then wrapped as a
            // TablesMethod.
            return new TablesMethod(businessObject);
        }

        public TableInfoMethod getTableInfo(TableInfoQuery p_TableInfoQuery) {
            string[] vars = new String[0];
            BusinessObject[] ios = new BusinessObject[1];
            ios[0] = p_TableInfoQuery;
            // If the base call yields no object, null is returned rather than an empty
            // TableInfoMethod.
            BusinessObject businessObject = galderaDllCallBusinessObject(s_bdc_getTableInfo, vars, ios);

            if(businessObject == null) {
                return null;
            }
            return new TableInfoMethod(businessObject);
        }

        /// <summary>
        /// Both initializeClass calls run the result types' static constructors, so the types are
        /// registered before the array is returned.
        /// </summary>
        protected override System.Type[] getBusinessObjectTypes() {
            TablesMethod.initializeClass();
            TableInfoMethod.initializeClass();
            return s_businessObjectTypes;
        }

                /// <summary>
                /// All field initializers, including the type array declared after the specs, have
                /// run before this body links each call spec to its parameter specs.
                /// </summary>
                static TableInfoManager() {
            s_bdc_getTables.setParameters(s_bdc_getTablesParameterSpec);
            s_bdc_getTableInfo.setParameters(s_bdc_getTableInfoParameterSpec);
        }
    }
}
