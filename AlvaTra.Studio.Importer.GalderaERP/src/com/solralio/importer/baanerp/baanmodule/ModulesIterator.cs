/*
 * Wraps a generic Iterator so each element it yields comes back as a Modules object, with all
 * three methods passing straight through to the one wrapped iterator.
 */
using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.baanmodule {
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ModulesIterator {
        
        private Iterator m_impl;

        public ModulesIterator(Iterator pImpl) {
            m_impl = pImpl;
        }

        public bool hasMoreElements() {
            return m_impl.hasMoreElements();
        }
   
        public Modules nextElement() {
            // A new Modules wrapper is built on every call.
            return new Modules(m_impl.nextElement());
        }

        public void setFetchSize(int iSize) {
            m_impl.setFetchSize( iSize );
        }

    }
}
