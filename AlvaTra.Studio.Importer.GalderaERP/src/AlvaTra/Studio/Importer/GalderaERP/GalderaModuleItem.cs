/*
 * Wraps one Modules record for display: ToString joins its module value and description as "module
 * - description", and GetModule returns the wrapped record itself.
 */
namespace AlvaTra.Studio.Importer.GalderaERP
{
    class GalderaModuleItem
    {
        private com.solralio.importer.baanerp.baanmodule.Modules m_module;
        public GalderaModuleItem(com.solralio.importer.baanerp.baanmodule.Modules module)
        {
            m_module = module;
        }
        public override string ToString()
        {
            return m_module.getModule() + " - " + m_module.getDescription();
        }
        public com.solralio.importer.baanerp.baanmodule.Modules GetModule()
        {
            return m_module;
        }
    }
}
