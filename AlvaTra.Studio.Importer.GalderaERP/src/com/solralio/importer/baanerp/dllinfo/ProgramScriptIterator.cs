using System.Runtime.InteropServices;

using OpenWorld.Adapter.Boi;

namespace com.solralio.importer.baanerp.dllinfo
{
	/// <summary>
	/// Generated from IDL iterator
	/// </summary>

	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ProgramScriptIterator
	{
		// implementation
		private Iterator m_impl = null;

		/// <summary>
		/// Generated from IDL method
		/// </summary>
		public ProgramScriptIterator(Iterator pImpl) 
		{
			// The wrapped iterator is not checked; a null here makes every later call throw.
			m_impl = pImpl;
		}

		/// <summary>
		/// Generated from IDL method
		/// </summary>
		public bool hasMoreElements()
		{
			return m_impl.hasMoreElements();
		}

		/// <summary>
		/// Generated from IDL method
		/// </summary>
		public ProgramScript nextElement()
		{
			// Wraps each raw element as a ProgramScript, creating a new wrapper on every call.
			return (ProgramScript) new ProgramScript(m_impl.nextElement());
		}

		/// <summary>
		/// Generated from IDL method
		/// </summary>
		public void setFetchSize(int iSize)
		{
			// Passed straight to the wrapped iterator, which decides how many rows are fetched per
			// batch.
			m_impl.setFetchSize(iSize);
		}
	}
}
