/*
 * Starts a Java dialog class with javaw.exe from the Java home named in the local machine
 * registry, after merging this program's command-line arguments into the argument string. Each
 * failed registry or file lookup shows an error box and ends the program without starting Java.
 */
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
      bool javaArgs = true;
      // Arguments before the first "--" are prepended one at a time, so they land in reverse order
      // ahead of the class name, while later ones are appended in order. Example: a b -- c gives
      // "b a Class c".
      foreach(string s in args)
      {
	// The first "--" switches to appending. Every "--" is dropped, a later one too.
	if(s == "--")
	  javaArgs = false;
	else
	{
          if(javaArgs)
	    psi.Arguments = CommandLine.Quote(s) + " " + psi.Arguments;
          else
	    psi.Arguments = psi.Arguments + " " + CommandLine.Quote(s);
	}
      }

      // The JDK key is tried only when no JRE key exists.
      RegistryKey javaRootKey = Registry.LocalMachine.OpenSubKey(REG_JRE);
      if (javaRootKey == null)
      {
        javaRootKey = Registry.LocalMachine.OpenSubKey(REG_JDK);
        if(javaRootKey == null)
	{
          ShowError("Java not installed - Unable to locate JRE or JDK");
	  return;
	}
      }

      string subkeyName = (string)javaRootKey.GetValue("CurrentVersion");
      if(subkeyName == null)
      {
        ShowError("Java not installed - Unknown Java version");
	javaRootKey.Close();
	return;
      }

      // CurrentVersion names a subkey of the same root, so a value of "1.8" opens that root's
      // "1.8" subkey.
      RegistryKey subkey = javaRootKey.OpenSubKey(subkeyName);
      if (subkey == null)
      {
        ShowError("Java not installed - Unable to locate key for version " + subkeyName);
	javaRootKey.Close();
	return;
      }

      string javaHome = (string)subkey.GetValue("JavaHome");
      javaRootKey.Close();
      subkey.Close();

      if(javaHome == null || !Directory.Exists(javaHome))
      {
        ShowError("Java not installed - Unable to locate JavaHome directory");
	return;
      }

      psi.FileName = Path.Combine(javaHome, @"bin\javaw.exe");
      if(!File.Exists(psi.FileName))
      {
        ShowError("Java not installed - Unable to locate javaw.exe");
	return;
      }

      psi.CreateNoWindow = true;
      // With shell execution off, javaw.exe is started directly from the full path built above.
      psi.UseShellExecute = false;

      Process proc = Process.Start(psi);
    }

    private static void ShowError(string message)
    {
      MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
