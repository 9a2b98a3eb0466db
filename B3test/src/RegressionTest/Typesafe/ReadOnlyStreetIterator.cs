/*
 * Wraps a library Iterator so callers receive each element already wrapped as a ReadOnlyStreet.
 * hasMoreElements and setFetchSize pass straight through, and AutoDual exposes the class to COM.
 */
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe
{
[ClassInterface(ClassInterfaceType.AutoDual)]
public class ReadOnlyStreetIterator
{
    private Iterator m_impl;

	public ReadOnlyStreetIterator(Iterator pImpl)
	{
        m_impl = pImpl;
	}

	public bool hasMoreElements()
	{
        return m_impl.hasMoreElements();
	}

	public ReadOnlyStreet nextElement()
	{
        return new ReadOnlyStreet( m_impl.nextElement());
	}

	public void setFetchSize(int iSize)
	{
		m_impl.setFetchSize(iSize);
	}
}
}
