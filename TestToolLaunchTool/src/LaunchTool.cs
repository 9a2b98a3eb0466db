/*
 * Starts a Java program with javaw.exe, finding the Java home through the registry under HKLM,
 * with the runtime key tried first and the development kit key as fallback. Arguments before a
 * "--" go ahead of the classpath and class name so the JVM reads them, and those after it are
 * appended for the program. Any lookup failure shows a message box and exits without launching.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LaunchTool
{
    class LaunchTool
    {
        private const string Argument  = "-classpath \"%CLASSPATH%\";..\\java\\jh.jar com.solralio.ow.test.boi.TestTool";
        private const string REG_JRE   = "SOFTWARE\\JavaSoft\\Java Runtime Environment";
        private const string REG_JDK   = "SOFTWARE\\JavaSoft\\Java Development Kit";

        [STAThread]
        private static void Main(string[] args)
        {
            string _CP = Environment.GetEnvironmentVariable("CLASSPATH");

            ProcessStartInfo _PSI = new ProcessStartInfo();

            // If CLASSPATH is unset, Replace gets null and deletes the placeholder, leaving ""
            // before ..\java\jh.jar.
            _PSI.Arguments = LaunchTool.Argument.Replace("%CLASSPATH%",_CP);
            
            bool   _First = true;

            foreach (string Arg in args)
            {
                if (Arg == "--")
                {
                    _First = false;

                    continue;
                }

                // Each argument before "--" is prepended in turn, so their order reverses: a b --
                // c gives "b a -classpath ... TestTool c". Without "--", every argument is
                // prepended.
                if(_First) _PSI.Arguments  =  CommandLine.Quote(Arg) + " " + _PSI.Arguments;
                else       _PSI.Arguments +=  " " + CommandLine.Quote(Arg);
            }


            RegistryKey _JavaKey = Registry.LocalMachine.OpenSubKey(LaunchTool.REG_JRE);

            if (_JavaKey == null)
            {
                _JavaKey = Registry.LocalMachine.OpenSubKey(LaunchTool.REG_JDK);

                if (_JavaKey == null)
                {
                    ShowError("Java not installed - Unable to locate JRE or JDK");

                    return;
                }
            }

            // CurrentVersion names the subkey of this same key that holds JavaHome.
            string _VersionKey = (string)_JavaKey.GetValue("CurrentVersion");


            if (_VersionKey == null)
            {
                ShowError("Java not installed - Unknown Java version");

                _JavaKey.Close();

                return;
            }

            RegistryKey _VersionSubKey  = _JavaKey.OpenSubKey(_VersionKey);

            if (_VersionSubKey == null)
            {
                ShowError("Java not installed - Unable to locate key for version " + _VersionKey);

                _JavaKey.Close();

                return;
            }

            string _JavaHome = (string)_VersionSubKey.GetValue("JavaHome");

            // Both keys are closed only here; the earlier failure paths close only _JavaKey
            // because the subkey was not yet open.
            _JavaKey.Close();
            _VersionSubKey.Close();
            
            if(_JavaHome == null || !Directory.Exists(_JavaHome))
            {
                ShowError("Java not installed - Unable to locate JavaHome directory");

                return;
            }

            _PSI.FileName = Path.Combine(_JavaHome, "bin\\javaw.exe");

            if (File.Exists(_PSI.FileName) == false)
            {
                ShowError("Java not installed - Unable to locate javaw.exe");

                return;
            }

			// No WorkingDirectory is set, so the relative ..\java\jh.jar resolves against the
			// launcher's current directory.
			_PSI.CreateNoWindow=true;
            _PSI.UseShellExecute = false;			

            // The launcher does not wait, and it returns once the process has started.
            Process _Process = Process.Start(_PSI);
		}

        private static void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
	}
}
