/*
 * Launches a Java class under javaw.exe with the given command-line arguments, after finding the
 * Java install through the registry. Main builds the argument string first, then goes from the
 * JavaSoft registry key to a version subkey to its JavaHome directory. If any of these steps finds
 * nothing, it shows an error box and returns without starting a process.
 */
namespace LaunchTool
{
	using Microsoft.Win32;
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	
	class LaunchTool
	{
		const string Argument = @"com.galdera.owimpl.b3.dotnet.ServerDialog";
		const string REG_JRE = @"SOFTWARE\JavaSoft\Java Runtime Environment";
		const string REG_JDK = @"SOFTWARE\JavaSoft\Java Development Kit";
	
		[STAThread]
		static void Main(string [] args)
		{
			// Get the CLASSPATH environment variable
			String CLASSPATH = Environment.GetEnvironmentVariable("CLASSPATH");
			ProcessStartInfo psi = new ProcessStartInfo();
			psi.Arguments = Argument.Replace("%CLASSPATH%",CLASSPATH);
			// Arguments before "--" go in front of the class name as JVM options, and those after
			// it go behind as program arguments; for "x -- y" the result is "x <class> y", with
			// the "--" itself dropped.
			bool javaArgs = true;
			foreach(String arg in args)
			{
				if (arg == "--") {
					javaArgs = false;
				}
				else {
					if (javaArgs) {
						psi.Arguments = CommandLine.Quote(arg) + " " + psi.Arguments;
					} else {
						psi.Arguments += " " + CommandLine.Quote(arg);
					}
				}
			}
			
			// Open the Java key in the registry
			RegistryKey javaKey = Registry.LocalMachine.OpenSubKey(REG_JRE);
			// The JRE key is tried first, and the JDK key only when the JRE key is absent.
			if (javaKey == null) {
				javaKey = Registry.LocalMachine.OpenSubKey(REG_JDK);
				if (javaKey == null) {
					ShowError("Java not installed - Unable to locate JRE or JDK");
					return;
				}
			}
			
			// Retrieve the CurrentVersion from the registry
			String version = (String) javaKey.GetValue("CurrentVersion");
			if (version == null) {
				ShowError("Java not installed - Unknown Java version");
				javaKey.Close();
				return;
			}
			
			// Get the key corresponding with the CurrentVersion
			RegistryKey jSubKey = javaKey.OpenSubKey(version);
			if (jSubKey == null) {
				ShowError("Java not installed - Unable to locate key for version " + version);
				javaKey.Close();
				return;
			}

			String javaHome = (String)jSubKey.GetValue("JavaHome");

			// Flush and close keys			
			javaKey.Close();
			jSubKey.Close();

			// Check that the javaHome directory exists
			if (javaHome == null || !Directory.Exists(javaHome)) {
				ShowError("Java not installed - Unable to locate JavaHome directory");
			} else {

				// Open javaw.exe in the location specified
				psi.FileName = Path.Combine(javaHome, @"bin\javaw.exe");
				if (!File.Exists(psi.FileName)) {
					ShowError("Java not installed - Unable to locate javaw.exe");
				} else {

					// Don't create a new window
					psi.CreateNoWindow = true;
					psi.UseShellExecute = false;
					// Main returns without waiting, so the launcher ends while javaw keeps
					// running.
					Process program = Process.Start(psi);
				}
			}
		}
		
		/// <summary>
		/// Shows a modal box that blocks until the user dismisses it.
		/// </summary>
		static void ShowError(string message)
		{
			MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
