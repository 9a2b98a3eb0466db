using System;
using System.Drawing;
using System.Windows.Forms;

using AlvaTra.Studio.Framework.Plugins;

namespace AlvaTra.Studio.Framework.Dialogs
{
	/// <summary>
	/// The "Find Results" pad. The Find in Files thread reports to it; every report is carried to
	/// the pad's own thread. Double-clicking a hit opens its file at the line and column.
	/// </summary>
	public class FindResultsView : ListBox
	{
		#region Constructors

		public FindResultsView()
		{
			IntegralHeight = false;
			HorizontalScrollbar = true;
			Font = new Font(FontFamily.GenericMonospace, 9f);
			DoubleClick += new EventHandler(OnResultDoubleClick);
		}

		#endregion

		#region Methods

		public void DisplayStart(string findWhat)
		{
			Post(delegate
			{
				Items.Clear();
				Items.Add("Find all \"" + findWhat + "\"");
			});
		}

		/// <summary>
		/// lineNumber counts from 1, column from 0.
		/// </summary>
		public void DisplayResult(string fileName, int lineNumber, int column, string lineText)
		{
			Post(delegate
			{
				Items.Add(new Result(fileName, lineNumber, column, lineText));
			});
		}

		public void DisplayFinished(int totalFound, int matchingFiles, int filesSearched)
		{
			Post(delegate
			{
				Items.Add("Total found: " + totalFound + "    Matching files: " + matchingFiles +
					"    Total files searched: " + filesSearched);
			});
		}

		public void DisplayStopped()
		{
			Post(delegate
			{
				Items.Add("Find was stopped in progress.");
			});
		}

		private void Post(MethodInvoker action)
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(action);
			}
			else
			{
				action();
			}
		}

		private void OnResultDoubleClick(object sender, EventArgs e)
		{
			Result result = SelectedItem as Result;
			if (result == null)
			{
				return;
			}
			IWorkBench workBench = WorkBench.GetInstance();
			if (!workBench.Activate(result.FileName))
			{
				IEditor editor = PluginManager.GetInstance().GetEditor(result.FileName);
				if (editor == null)
				{
					return;
				}
				editor.FileName = result.FileName;
				editor.Open();
			}
			ISearch search = workBench.SelectedEditor as ISearch;
			if (search != null)
			{
				search.GotoLine(result.LineNumber, result.Column);
			}
		}

		#endregion

		/// <summary>
		/// One hit, shown as "file(line,column): text" with a column counted from 1.
		/// </summary>
		private class Result
		{
			public Result(string fileName, int lineNumber, int column, string lineText)
			{
				FileName = fileName;
				LineNumber = lineNumber;
				Column = column;
				m_text = fileName + "(" + lineNumber + "," + (column + 1) + "): " + lineText.Trim();
			}

			public readonly string FileName;
			public readonly int LineNumber;
			public readonly int Column;
			private string m_text;

			public override string ToString() { return m_text; }
		}
	}
}
