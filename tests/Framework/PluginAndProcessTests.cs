/*
 * Tests the plug-in manager's discovery of editor plug-ins beside the test assembly, and the
 * process manager's run, output, exit and stop handling. The process tests launch /bin/sh through
 * the shared Run helper. Run hooks the start and complete events, waits for completion while
 * pumping messages, and unhooks the events afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Plugins;
using Xunit;

namespace Tests.Framework
{
	[Collection("WorkBench")]
	public class PluginAndProcessTests
	{
		public PluginAndProcessTests() { Studio.Load(); }

		[Fact]
		public void PluginManagerFindsThePluginsBesideTheProgram()
		{
			PluginManager plugins = PluginManager.GetInstance();
			Assert.Equal(Path.GetDirectoryName(typeof(PluginAndProcessTests).Assembly.Location), plugins.GetPluginDirectory());

			// Created is static, so it is reset before the test can see whether the plug-in was
			// asked for an editor.
			FwTestEditorPlugin.Created = null;
			// A key that FwTestEditorPlugin.Supports rejects must not reach CreateEditorInstance.
			Assert.Null(plugins.GetEditor("notes.other"));
			Assert.Null(FwTestEditorPlugin.Created);
			plugins.GetEditor("notes.fwtest");
			Assert.Equal("notes.fwtest", FwTestEditorPlugin.Created);
		}

		[Fact]
		public void ProcessOutputGoesToTheOutputPadAndItsExitIsReported()
		{
			TextBox pad = OutputPad();
			ProcessManager.GetInstance().ClearOutput();
			// Exit code 3 is reported as failure, and both standard output and standard error are
			// written to the pad.
			bool? success = Run("/bin/sh", "-c \"echo to-out; echo to-err 1>&2; exit 3\"");
			Assert.False(success);
			Assert.Contains("to-out", pad.Text);
			Assert.Contains("to-err", pad.Text);

			Assert.True(Run("/bin/sh", "-c \"exit 0\""));
			Assert.False(WorkBench.GetInstance().CompileBusy);
			ProcessManager.GetInstance().ClearOutput();
			Assert.Equal("", pad.Text);

			// A program that cannot be started still raises the complete event, as a failure, with
			// a message in the pad.
			Assert.False(Run("/no/such/program", ""));
			Assert.Contains("Cannot start /no/such/program", pad.Text);
		}

		[Fact]
		public void StopEndsTheRunningProcess()
		{
			var watch = Stopwatch.StartNew();
			bool? success = Run("/bin/sh", "-c \"sleep 30; echo late\"", true);
			Assert.False(success);
			// The process would sleep 30 seconds, so finishing within 10 shows Stop ended it.
			Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10));
		}

		static TextBox OutputPad()
		{
			WorkBench.GetInstance().ShowPad("Output");
			return (TextBox)Studio.Find(WorkBench.GetInstance(), "outputPad");
		}

		/// <summary>Runs a command through the process manager and waits for its completion.</summary>
		static bool? Run(string command, string arguments, bool stop = false)
		{
			ProcessManager manager = ProcessManager.GetInstance();
			bool? result = null;
			bool started = false;
			ProcessManager.ProcessStartHandler onStart = id => started = true;
			ProcessManager.ProcessCompleteHandler onComplete = (id, ok) => result = ok;
			manager.OnProcessStart += onStart;
			manager.OnProcessComplete += onComplete;
			try
			{
				manager.Execute(command, arguments, null);
				// The start event has to be raised before Execute returns.
				Assert.True(started);
				if (stop)
					manager.Stop();
				var watch = Stopwatch.StartNew();
				// Polls for up to 20 seconds while pumping messages, and returns null if the
				// complete event never comes.
				while (result == null && watch.Elapsed < TimeSpan.FromSeconds(20))
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				return result;
			}
			finally
			{
				// Removes the handlers so that later runs on the singleton manager do not write to
				// this call's locals.
				manager.OnProcessStart -= onStart;
				manager.OnProcessComplete -= onComplete;
			}
		}
	}
}
