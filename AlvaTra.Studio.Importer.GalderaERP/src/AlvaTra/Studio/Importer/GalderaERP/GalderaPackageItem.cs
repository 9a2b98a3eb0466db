/*
 * Wraps one GalderaPackage for display: ToString joins package code and description with " - ", so
 * code "tc" with description "Tools" shows as "tc - Tools"; GetPackage returns the wrapped object.
 */
namespace AlvaTra.Studio.Importer.GalderaERP
{
    class GalderaPackageItem
    {
        private com.solralio.importer.baanerp.baanpackage.GalderaPackage m_package;
        public GalderaPackageItem(com.solralio.importer.baanerp.baanpackage.GalderaPackage package)
        {
            m_package = package;
        }
        public override string ToString()
        {
            return m_package.getPackageCode() + " - " + m_package.getDescription();
        }
        public com.solralio.importer.baanerp.baanpackage.GalderaPackage GetPackage()
        {
            return m_package;
        }
    }
}
