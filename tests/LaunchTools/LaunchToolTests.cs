using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Tests.Common;
using Xunit;

namespace Tests.LaunchTools
{
	/// <summary>
	/// Starts each LaunchTool through its Main, with a Java home registered in Mono's registry (tests/run
	/// points MONO_REGISTRY_PATH at a fresh folder) whose bin holds the javaw.exe stand-in, and a small
	/// Java class of the launched name that records what it was started with.
	/// </summary>
	public class LaunchToolTests : IDisposable
	{
		const string Jre = @"SOFTWARE\JavaSoft\Java Runtime Environment";
		static readonly string Bin = Path.GetDirectoryName(typeof(LaunchToolTests).Assembly.Location);
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "launchtool-" + Guid.NewGuid().ToString("N"));

		public LaunchToolTests()
		{
			Directory.CreateDirectory(Path.Combine(m_dir, "jh", "bin"));
			File.WriteAllBytes(Path.Combine(m_dir, "jh", "bin", "javaw.exe"), File.ReadAllBytes(Path.Combine(Bin, "..", "stubs", "javaw", "javaw.exe")));
			Process.Start("chmod", "+x " + Path.Combine(m_dir, "jh", "bin", "javaw.exe")).WaitForExit();
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\JavaSoft", false);
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\JavaSoft", false);
			Directory.Delete(m_dir, true);
		}

		static void RunMain(string exe, params string[] args)
		{
			MethodInfo main = Assembly.LoadFrom(Path.Combine(Bin, exe)).GetType("LaunchTool.LaunchTool")
				.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
			main.Invoke(null, new object[] { args });
		}

		void Register(string root, string version, string javaHome)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(root))
			{
				if (version != null)
					key.SetValue("CurrentVersion", version);
			}
			if (javaHome != null)
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(root + @"\" + version))
					key.SetValue("JavaHome", javaHome);
		}

		[Theory]
		[InlineData("EltatorLaunchTool.exe", "com.dravozo.java.eltator.EltatorDialog")]
		[InlineData("TestToolLaunchTool.exe", "com.solralio.ow.test.boi.TestTool")]
		[InlineData("ServerDialogLaunchTool.exe", "com.galdera.owimpl.b3.dotnet.ServerDialog")]
		public void StartsItsJavaClassWithTheArguments(string exe, string javaClass)
		{
			// The launched class writes its name, the -D option the launcher passed to the JVM and its
			// arguments to the file LAUNCH_OUT names.
			int dot = javaClass.LastIndexOf('.');
			string src = Path.Combine(m_dir, "src", javaClass.Substring(dot + 1) + ".java");
			Directory.CreateDirectory(Path.GetDirectoryName(src));
			File.WriteAllText(src, "package " + javaClass.Substring(0, dot) + "; public class " + javaClass.Substring(dot + 1) +
				" { public static void main(String[] a) throws Exception { java.nio.file.Files.write(java.nio.file.Paths.get(System.getenv(\"LAUNCH_OUT\"))," +
				" (" + javaClass.Substring(dot + 1) + ".class.getName() + \" \" + System.getProperty(\"tool\") + \" \" + String.join(\",\", a)).getBytes()); } }");
			string classes = Path.Combine(m_dir, "classes");
			Process javac = Process.Start(new ProcessStartInfo("javac", "-d " + classes + " " + src) { UseShellExecute = false });
			javac.WaitForExit();
			Assert.Equal(0, javac.ExitCode);

			string output = Path.Combine(m_dir, "out.txt");
			Environment.SetEnvironmentVariable("LAUNCH_OUT", output);
			// TestToolLaunchTool appends ";..\java\jh.jar" to CLASSPATH; a trailing ':' keeps the own entry whole under Mono.
			Environment.SetEnvironmentVariable("CLASSPATH", classes + ":");
			Register(Jre, "1.8", Path.Combine(m_dir, "jh"));

			// An argument with a space reaches the class whole.
			RunMain(exe, "-Dtool=yes", "--", "first", "second one");

			for (int i = 0; i < 300 && !File.Exists(output); i++)
				System.Threading.Thread.Sleep(100);
			System.Threading.Thread.Sleep(200);
			Assert.Equal(javaClass + " yes first,second one", File.ReadAllText(output));
		}

		[Fact]
		public void EachMissingPieceOfTheJavaInstallationIsReported()
		{
			foreach (string exe in new[] { "EltatorLaunchTool.exe", "TestToolLaunchTool.exe", "ServerDialogLaunchTool.exe" })
			{
				Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\JavaSoft", false);
				Assert.Equal(new[] { "Java not installed - Unable to locate JRE or JDK" }, ModalBoxes.Run(() => RunMain(exe)));

				// Only the development kit key: it is used, and its version is missing.
				Register(@"SOFTWARE\JavaSoft\Java Development Kit", null, null);
				Assert.Equal(new[] { "Java not installed - Unknown Java version" }, ModalBoxes.Run(() => RunMain(exe)));

				Register(Jre, "1.8", null);
				Assert.Equal(new[] { "Java not installed - Unable to locate key for version 1.8" }, ModalBoxes.Run(() => RunMain(exe)));

				Register(Jre, "1.8", Path.Combine(m_dir, "nowhere"));
				Assert.Equal(new[] { "Java not installed - Unable to locate JavaHome directory" }, ModalBoxes.Run(() => RunMain(exe)));

				Register(Jre, "1.8", m_dir);
				Assert.Equal(new[] { "Java not installed - Unable to locate javaw.exe" }, ModalBoxes.Run(() => RunMain(exe)));
			}
		}
	}
}
