/*
 * Stores, reads and deletes named values under one subkey of the application's per-user registry
 * key, created or opened by the constructor.
 */
using System.Data;
using Microsoft.Win32;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// Summary description for DataPersister.
	/// </summary>
	public class DataPersister
	{
        private RegistryKey m_key;

        public DataPersister(string groupName)
		{
            m_key = Application.UserAppDataRegistry.CreateSubKey(groupName);
		}

        public void SetValue(string name, object data)
        {
            m_key.SetValue(name, data);
        }

        public object GetValue(string name)
        {
            return m_key.GetValue(name);
        }

        public void DeleteAttribute(string name)
        {
            // DeleteValue throws when the name is absent.
            m_key.DeleteValue(name);
        }
	}
}
