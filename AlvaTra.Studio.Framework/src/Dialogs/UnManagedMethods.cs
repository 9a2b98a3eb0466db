using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AlvaTra.Studio.Framework.Dialogs
{
	/// <summary>
	/// The shell functions that turn the folder browser's item lists (PIDLs) into paths and free
	/// them. They exist on Windows only.
	/// </summary>
	internal class UnManagedMethods
	{
		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		internal static extern bool SHGetPathFromIDList(IntPtr pidl, StringBuilder path);

		[DllImport("shell32.dll")]
		private static extern int SHGetMalloc(out IMalloc malloc);

		/// <summary>
		/// Frees a PIDL with the shell's allocator.
		/// </summary>
		internal static void SHMemFree(IntPtr pidl)
		{
			if (pidl == IntPtr.Zero)
			{
				return;
			}
			IMalloc malloc;
			if (SHGetMalloc(out malloc) == 0)
			{
				malloc.Free(pidl);
				Marshal.ReleaseComObject(malloc);
			}
		}
	}
}
