using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

namespace LaunchTool
{
  class LaunchTool
  {
    private const string Argument = "com.dravozo.java.eltator.EltatorDialog";
    private const string REG_JRE = @"SOFTWARE\JavaSoft\Java Runtime Environment";
    private const string REG_JDK = @"SOFTWARE\JavaSoft\Java Development Kit";

    [STAThread]
    static void Main(string[] args)
    {
      string cp = Environment.GetEnvironmentVariable("CLASSPATH");

      ProcessStartInfo psi = new ProcessStartInfo();
      psi.Arguments = Argument.Replace("%CLASSPATH%", cp);
      bool pass = true;
      foreach(string s in args)
      {
	// The first "--" switches to appending. Every "--" is dropped, a later one too.
	if(s == "--")
	  pass = false;
	else
	{
          // Arguments before "--" go in front of the class name and the rest go after it. Each one
          // is prepended, so "a b" ends up as "b a" before the class name.
          if(pass)
	    psi.Arguments = Quote(s) + " " + psi.Arguments;
          else
	    psi.Arguments = psi.Arguments + " " + Quote(s);
	}
      }

      // The runtime key is tried before the development kit key, so an installed JRE wins when
      // both exist.
      RegistryKey keyJRE = Registry.LocalMachine.OpenSubKey(REG_JRE);
      if (keyJRE == null)
      {
        keyJRE = Registry.LocalMachine.OpenSubKey(REG_JDK);
        if(keyJRE == null)
	{
          ShowError("Java not installed - Unable to locate JRE or JDK");
	  return;
	}
      }

      // CurrentVersion names the per-version subkey that holds JavaHome.
      string subkeyName = (string)keyJRE.GetValue("CurrentVersion");
      if(subkeyName == null)
      {
        ShowError("Java not installed - Unknown Java version");
	keyJRE.Close();
	return;
      }

      RegistryKey subkey = keyJRE.OpenSubKey(subkeyName);
      if (subkey == null)
      {
        ShowError("Java not installed - Unable to locate key for version " + subkeyName);
	keyJRE.Close();
	return;
      }

      string javaKey = (string)subkey.GetValue("JavaHome");
      keyJRE.Close();
      subkey.Close();

      if(javaKey == null || !Directory.Exists(javaKey))
      {
        ShowError("Java not installed - Unable to locate JavaHome directory");
	return;
      }

      psi.FileName = Path.Combine(javaKey, @"bin\javaw.exe");
      if(!File.Exists(psi.FileName))
      {
        ShowError("Java not installed - Unable to locate javaw.exe");
	return;
      }

      // With the shell bypassed, javaw starts without a console window.
      psi.CreateNoWindow = true;
      psi.UseShellExecute = false;

      Process proc = Process.Start(psi);
    }

    private static string Quote(string s)
    {
      if(s.Length > 0 && s.IndexOfAny(new char[] { ' ', '\t', '"' }) < 0)
        return s;
      System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
      int slashes = 0;
      foreach(char c in s)
      {
        if(c == '\\')
          slashes++;
        else
        {
          if(c == '"')
            sb.Append('\\', slashes + 1);
          slashes = 0;
        }
        sb.Append(c);
      }
      sb.Append('\\', slashes);
      return sb.Append('"').ToString();
    }

    private static void ShowError(string message)
    {
      MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
