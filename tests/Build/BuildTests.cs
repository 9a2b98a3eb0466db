/*
 * Runs Project ▸ Build and Cancel Build against a throwaway environment. The constructor makes a
 * JAVA_HOME whose bin links this machine's javac and java, replaces the studio's ant folder with a
 * link to ../ant, and opens a Java project. It also subscribes to ProcessManager's completion
 * event, and Dispose undoes each of these steps. Run calls a handler through Modal, which collects
 * the dialog texts. It then polls until the completion callback sets m_success. Output reads the
 * text of ProcessManager's private output control.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using Xunit;
using static Tests.SourceControl.StudioHost;

namespace Tests.Build
{
	/// <summary>
	/// Project ▸ Build and Cancel Build, called behind the licence gate through their handlers, on a Java
	/// project (Build also on a .NET project): the studio's installation folder (the test runner's) gets the
	/// bundled-Ant stand-in, JAVA_HOME a folder whose bin holds javac.exe (this machine's javac) and java.
	/// </summary>
	[Collection("WorkBench")]
	public class BuildTests : IDisposable
	{
		/// <summary>
		/// The ant folder beside the running executable. The constructor makes it a link to ../ant,
		/// and one test swaps it for a fake Ant.
		/// </summary>
		static readonly string Ant = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ant");
		const string AssemblyFolders = @"SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\SSAIntegrationAssemblies";
		readonly string m_javaHome = NewFolder();
		string m_project;
		/// <summary>
		/// Stays null until OnProcessComplete fires. The tests that expect no build to start assert
		/// it is still null.
		/// </summary>
		bool? m_success;

		public BuildTests()
		{
			Load();
			Directory.CreateDirectory(Path.Combine(m_javaHome, "bin"));
			// javac is linked under the name javac.exe. rm -rf removes whatever a previous test
			// left at the ant path before it is linked again.
			Shell("ln -s /usr/bin/javac '" + m_javaHome + "/bin/javac.exe'; ln -s /usr/bin/java '" + m_javaHome + "/bin/java'; rm -rf '"
				+ Ant + "'; ln -s ../ant '" + Ant + "'");
			Environment.SetEnvironmentVariable("JAVA_HOME", m_javaHome);
			m_project = OpenProject("Hello", "Hello.java", "class Hello {\n}\n");
			// ProcessManager is one shared instance, so Dispose removes this handler; otherwise a
			// later build would set m_success on a finished test object.
			ProcessManager.GetInstance().OnProcessComplete += Completed;
		}

		public void Dispose()
		{
			ProcessManager.GetInstance().OnProcessComplete -= Completed;
			Environment.SetEnvironmentVariable("JAVA_HOME", null);
			// With false, DeleteSubKey does not throw when the key is missing, which is the case
			// in every test but the .NET one.
			Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(AssemblyFolders, false);
			Manager.DoClose(true);
			Environment.CurrentDirectory = Bin;
			Shell("rm -rf '" + Ant + "' '" + m_javaHome + "' '" + Path.GetDirectoryName(m_project) + "'");
		}

		void Completed(object process, bool success)
		{
			m_success = success;
		}

		static void Shell(string command)
		{
			// The command is wrapped in double quotes for sh -c, which is why the paths inside it
			// are single-quoted. The call blocks until sh exits.
			Process.Start("sh", "-c \"" + command + "\"").WaitForExit();
		}

		static string Output
		{
			get { return ((Control)Field(ProcessManager.GetInstance(), "m_output")).Text; }
		}

		/// <summary>Runs the handler (answering its dialogs), then waits for the build to end; the dialogs' texts.</summary>
		System.Collections.Generic.List<string> Run(string handler, bool wait = true)
		{
			// The handler is invoked by reflection with a single null argument.
			var texts = Modal(() => Call(Manager, handler, new object[] { null }));
			// Up to 1200 waits of 50 ms, about a minute, pumping messages so the build's
			// completion can arrive. With wait false, the method returns right after the handler.
			for (int i = 0; wait && m_success == null && i < 1200; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			return texts;
		}

		[Fact]
		public void BuildRunsTheBundledAntOnTheProjectFile()
		{
			Assert.Empty(Run("Build"));
			Assert.True(m_success);
			Assert.Contains("compile:", Output);
			Assert.Contains("BUILD SUCCESSFUL", Output);
			Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(m_project), "obj", "Hello.class")));
		}

		[Fact]
		public void BuildCompilesADotNetProjectAgainstTheRuntimeAndReportsItsErrors()
		{
			// libpath is taken from the registry key, which names bin/, the runtime's folder.
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(AssemblyFolders).SetValue("", Bin);
			// The Java project's folder is removed after the .NET project opens, since Dispose
			// only removes the folder of the current m_project.
			string java = m_project;
			m_project = OpenProject("DotNet", ".ownp", "Orders", new[] {
				"Order.cs", "public class Order : OpenWorld.Adapter.Boi.BusinessObject\n{\n\tpublic Order(OpenWorld.Adapter.Boi.BusinessObject bo) : base(bo)\n\t{\n\t}\n}\n",
				"Lines.cs", "class Lines\n{\n}\n" });
			Shell("rm -rf '" + Path.GetDirectoryName(java) + "'");
			Assert.Empty(Run("Build"));
			Assert.True(m_success, Output);
			Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(m_project), "obj", "Orders.dll")));

			File.WriteAllText(Path.Combine(Path.GetDirectoryName(m_project), "Lines.cs"), "class Lines\n{\n\tint count = ;\n}\n");
			// Reset so that the next Run waits for the second build's result instead of stopping
			// at once on the first build's true.
			m_success = null;
			Assert.Empty(Run("Build"));
			Assert.False(m_success);
			Assert.Matches(@"Lines\.cs\(3,\d+\): error CS\d+", Output);
			Assert.Contains("BUILD FAILED", Output);
		}

		[Fact]
		public void CancelBuildStopsIt()
		{
			// Not waited for, so Cancel Build reaches the build while it is still running. The
			// second Run then waits for its completion.
			Run("Build", false);
			Run("CancelBuild");
			Assert.False(m_success);
			Assert.DoesNotContain("BUILD SUCCESSFUL", Output);
			// The obj folder never appears, so the cancel stopped the build before anything was
			// compiled.
			Assert.False(Directory.Exists(Path.Combine(Path.GetDirectoryName(m_project), "obj")));
		}

		[Theory]
		[InlineData(null, "Cannot perform a build. JAVA_HOME environment variable is not set.")]
		[InlineData("/tmp", "Cannot perform a build. JAVA_HOME environment variable points to wrong location (/tmp).")]
		public void BuildNeedsAJavaSdkInJavaHome(string javaHome, string message)
		{
			Environment.SetEnvironmentVariable("JAVA_HOME", javaHome);
			// No build starts, so Run does not wait. The dialog's text is the only result, and
			// m_success remains null.
			Assert.Equal(new[] { message }, Run("Build", false));
			Assert.Null(m_success);
		}

		[Fact]
		public void BuildNeedsTheBundledAnt161()
		{
			// Swaps the link for a real folder whose antstudio.bat reports version 1.5.4, which
			// the studio then refuses.
			Shell("rm '" + Ant + "'; mkdir -p '" + Ant + "/bin'; printf '#!/bin/sh\\necho Apache Ant version 1.5.4\\n' > '" + Ant
				+ "/bin/antstudio.bat'; chmod +x '" + Ant + "/bin/antstudio.bat'");
			Assert.Equal(new[] { "Failed to locate ANT version 1.6.1. It should be in directory " + Ant }, Run("Build", false));
			Assert.Null(m_success);
		}
	}
}
