namespace com.solralio.importer.baanerp.baanpackage {
using OpenWorld.Adapter.Boi;
using System.Runtime.InteropServices;

/** <summary>
 *
 * @usage An Iterator that is returned by the Adapter.
 *
 * @date 26 February 2004
 *
 * </summary>
 */
[ClassInterface( ClassInterfaceType.AutoDual )]
public class GalderaPackageIterator {
   /// <summary>
   /// Wraps the untyped adapter iterator and casts each element to an GalderaPackage view.
   /// </summary>
   private Iterator m_impl;

   public GalderaPackageIterator( Iterator pImpl ) {
       m_impl = pImpl;
   }

   public bool hasMoreElements() {
       return m_impl.hasMoreElements();
   }

   public GalderaPackage nextElement() {
       // Every element is wrapped with no type check, so a non-package element gives a view with
       // unset members.
       return new GalderaPackage( m_impl.nextElement() );
   }

   /// <summary>
   /// The fetch size is passed through to the adapter iterator unchanged.
   /// </summary>
   public void setFetchSize( int iSize ) {
       m_impl.setFetchSize( iSize );
   }
};
};
