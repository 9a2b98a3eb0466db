namespace AlvaTra.Studio.Importer.Bor.ImporterBOI {
    using System;
    using System.Xml;
    using OpenWorld.Adapter.Boi;

    /// <summary>
    /// This is the Manager for the functions of the Business Object Repository library ottintbor
    /// that the BOR importer calls.
    /// The input and output parameter types/order of each business method are defined in Galdera DLL specifications (s_bdc_* static variables).
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ttintborManager : BusinessObjectManager {
        /// <summary>
        /// Calls ttint.bor.list.objects in ottintbor, with return type "i4". The result is read
        /// as a ttintBorListObjectsReturn.
        /// </summary>
        private static BusinessObjectManager.GalderaDllCallSpec s_bdc_ttintBorListObjects = new BusinessObjectManager.GalderaDllCallSpec(
            "ottintbor", "ttint.bor.list.objects", "i4", null
            , System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorListObjectsReturn")
        );

        /// <summary>
        /// One XML request in, the response and the result XML out.
        /// </summary>
        private static BusinessObjectManager.GalderaDllCallParameterSpec[] s_bdc_ttintBorListObjectsParameterSpec = new BusinessObjectManager.GalderaDllCallParameterSpec[] {
            new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.IN, "i.request", "xml.node", null), 
            new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.OUT, "o.response", "xml.node", null), 
            new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.OUT, "o.result", "xml.node", null)
        };

        /// <summary>
        /// Calls ttint.bor.get.meta.data in the same ottintbor, with the same i4 return type.
        /// </summary>
        private static BusinessObjectManager.GalderaDllCallSpec s_bdc_ttintBorGetMetaData = new BusinessObjectManager.GalderaDllCallSpec(
            "ottintbor", "ttint.bor.get.meta.data", "i4", null
            , System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetMetaDataReturn")
        );

        private static BusinessObjectManager.GalderaDllCallParameterSpec[] s_bdc_ttintBorGetMetaDataParameterSpec = new BusinessObjectManager.GalderaDllCallParameterSpec[] {
            new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.IN, "i.request", "xml.node", null), 
            new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.OUT, "o.response", "xml.node", null), 
            new BusinessObjectManager.GalderaDllCallParameterSpec(false, ScopeValue.OUT, "o.result", "xml.node", null)
        };

        /// <summary>
        /// This function is used to perform initializeClass() on every type inside the Business Object
        /// </summary>
        private static System.Type[] s_businessObjectTypes = new System.Type[] {
            System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorListObjectsReturn"), 
            System.Type.GetType("AlvaTra.Studio.Importer.Bor.ImporterBOI.ttintBorGetMetaDataReturn")
        };

        public ttintborManager() {
        }

        /// <summary>
        /// Returns null when the call gives no object back.
        /// </summary>
        public ttintBorListObjectsReturn ttintBorListObjects(XmlDocument p_iRequest) {
            string[] vars = new String[1];
            vars[0] = XMLNode2String(p_iRequest);
            BusinessObject[] ios = new BusinessObject[0];
            BusinessObject businessObject = galderaDllCallBusinessObject(s_bdc_ttintBorListObjects, vars, ios);

            if(businessObject == null) {
                return null;
            }
            return new ttintBorListObjectsReturn(businessObject);
        }

        /// <summary>
        /// Returns null when the call gives no object back.
        /// </summary>
        public ttintBorGetMetaDataReturn ttintBorGetMetaData(XmlDocument p_iRequest) {
            string[] vars = new String[1];
            vars[0] = XMLNode2String(p_iRequest);
            BusinessObject[] ios = new BusinessObject[0];
            BusinessObject businessObject = galderaDllCallBusinessObject(s_bdc_ttintBorGetMetaData, vars, ios);

            if(businessObject == null) {
                return null;
            }
            return new ttintBorGetMetaDataReturn(businessObject);
        }

        /// <summary>
        /// Initializes both return types before the manager uses its type list.
        /// </summary>
        protected override System.Type[] getBusinessObjectTypes() {
            ttintBorListObjectsReturn.initializeClass();
            ttintBorGetMetaDataReturn.initializeClass();
            return s_businessObjectTypes;
        }

                static ttintborManager() {
            s_bdc_ttintBorListObjects.setParameters(s_bdc_ttintBorListObjectsParameterSpec);
            s_bdc_ttintBorGetMetaData.setParameters(s_bdc_ttintBorGetMetaDataParameterSpec);
        }
    }
}
