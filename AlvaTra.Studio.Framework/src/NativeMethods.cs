using System;
using System.Windows.Forms;
using UtilityLibrary;
using System.Resources; 

using HWND = System.IntPtr;


namespace AlvaTra.Studio.Framework
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal class NativeMethods 
	{
    
	  [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true)]
	  private static extern short GetKeyState(int keyCode);

    private static int HIWORD(int n)
    {
      return (n >> 16) & 0xffff;
    }

    private static int LOWORD(int n)
    {
      return n & 0xffff;
    }

    // returns whether the key is currently pressed
    public static bool KeyDown(Keys key)
    {
      short result;
      // GetKeyState sets the sign bit of its short while the key is down; the short is
      // sign-extended to int, so the high word is 0xffff when pressed and 0 when not.
      result=GetKeyState((int)key);
      return(!(HIWORD(result)==0));
    }

    // as KeyDown, but returns whether toggled on or off 
    // eg numlock
    public static bool KeyOn(Keys key)
    {
      short result;
      // user32 exists on Windows only; elsewhere the toggle state comes from the toolkit, which
      // knows no Insert state.
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        return key != Keys.Insert && Control.IsKeyLocked(key);
      result=GetKeyState((int)key);
      // The low word carries the toggle bit in its lowest bit, e.g. for Num Lock.
      return(!(LOWORD(result)==0));
    }

	} 
}
