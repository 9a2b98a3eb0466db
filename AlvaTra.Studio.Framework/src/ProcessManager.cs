using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// Runs one outside process at a time (the build) and streams what it writes, standard output
	/// and standard error, into the Output pad. OnProcessStart and OnProcessComplete are raised
	/// on the pad's thread, so their handlers may touch the user interface.
	/// </summary>
	public class ProcessManager
	{
		#region Delegates and Events

		public delegate void ProcessStartHandler(object processIdentifier);
		public delegate void ProcessCompleteHandler(object processIdentifier, bool success);

		public event ProcessStartHandler OnProcessStart;
		public event ProcessCompleteHandler OnProcessComplete;

		#endregion

		#region Constructors

		private ProcessManager()
		{
			m_output.Name = "outputPad";
			m_output.Multiline = true;
			m_output.ReadOnly = true;
			m_output.WordWrap = false;
			m_output.ScrollBars = ScrollBars.Both;
			m_output.BackColor = SystemColors.Window;
			m_output.Font = new Font(FontFamily.GenericMonospace, 9f);
			// The handle ties the pad to this thread, so output from the process's threads can be
			// posted to it.
			IntPtr handle = m_output.Handle;
		}

		public static ProcessManager GetInstance()
		{
			if (s_processManager == null)
			{
				s_processManager = new ProcessManager();
			}
			return s_processManager;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds the output control as the pad of the given command, docked at the bottom.
		/// </summary>
		public void Initialize(string padCommandId, string helpTopic)
		{
			WorkBench.GetInstance().AddPad(padCommandId, m_output, DockingState.DockBottom, true, helpTopic, null);
		}

		/// <summary>
		/// Starts the command and returns at once. The environment entries are added to the
		/// process's environment. A command that cannot be started is reported in the pad and
		/// completes as failed.
		/// </summary>
		public void Execute(string command, string arguments, IDictionary environment)
		{
			Process process = new Process();
			process.StartInfo.FileName = command;
			process.StartInfo.Arguments = arguments;
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.CreateNoWindow = true;
			process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.RedirectStandardError = true;
			if (environment != null)
			{
				foreach (DictionaryEntry entry in environment)
				{
					process.StartInfo.EnvironmentVariables[(string)entry.Key] = (string)entry.Value;
				}
			}
			process.OutputDataReceived += new DataReceivedEventHandler(OnDataReceived);
			process.ErrorDataReceived += new DataReceivedEventHandler(OnDataReceived);
			process.Exited += new EventHandler(OnExited);

			m_process = process;
			WorkBench.GetInstance().CompileBusy = true;
			if (OnProcessStart != null)
			{
				OnProcessStart(process);
			}

			try
			{
				process.Start();
			}
			catch (Exception e)
			{
				AppendLine("Cannot start " + command + ": " + e.Message);
				Complete(process, false);
				return;
			}
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			// Only now, so that OnExited's wait covers both streams even when the process ends at once.
			process.EnableRaisingEvents = true;
		}

		/// <summary>
		/// Ends the running process; its completion is reported as failed.
		/// </summary>
		public void Stop()
		{
			Process process = m_process;
			if (process != null)
			{
				try
				{
					if (!process.HasExited)
					{
						m_stopped = process;
						process.Kill();
					}
				}
				catch (Exception)
				{
					// It ended by itself meanwhile.
				}
			}
		}

		public void ClearOutput()
		{
			m_output.Clear();
		}

		private void OnDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
			{
				m_output.BeginInvoke(new MethodInvoker(delegate { AppendLine(e.Data); }));
			}
		}

		private void OnExited(object sender, EventArgs e)
		{
			Process process = (Process)sender;
			// Waits until both output streams are read to their end, so every line is posted
			// before the completion; not after Stop, as a child of the stopped process may
			// still hold them open.
			if (m_stopped != process)
			{
				process.WaitForExit();
			}
			bool success = process.ExitCode == 0;
			m_output.BeginInvoke(new MethodInvoker(delegate { Complete(process, success); }));
		}

		private void AppendLine(string line)
		{
			m_output.AppendText(line + Environment.NewLine);
		}

		private void Complete(Process process, bool success)
		{
			if (m_process == process)
			{
				m_process = null;
			}
			process.Dispose();
			WorkBench.GetInstance().CompileBusy = false;
			if (OnProcessComplete != null)
			{
				OnProcessComplete(process, success);
			}
		}

		#endregion

		#region Class Data
		static ProcessManager s_processManager;
		TextBox m_output = new TextBox();
		Process m_process;
		Process m_stopped;
		#endregion
	}
}
