/*
 * Static helpers: one selects the save dialog filter that matches an extension, the other runs a
 * hidden process and returns its console output.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

using AlvaTra.Studio.Framework.Dialogs;

namespace AlvaTra.Studio.Framework
{
	public class Utilities
	{
		#region Class Methods

		/// <summary>
		/// Filter strings alternate description and pattern, so "Text|*.txt|All|*.*" gives two
		/// filters, with the patterns at odd positions. For ".TXT" the search string is "*.txt",
		/// which matches filter 0 and is stored as FilterIndex 1, because that property counts from
		/// 1. With no match, the loop ends at the filter count, which selects the last filter.
		/// </summary>
		public static void SetDialogFilterIndex(SaveFileDialog dialog,string fileExtension)
		{
			// By default ... use first filter
			int newIndex = 1;

			// Create search string
			string searchString = "*" + fileExtension.ToLower();

			// What is the dialog filter string?
			string existingFilter = dialog.Filter;

			// Split by ...
			string[] filterArray = existingFilter.Split('|');
			if (filterArray.Length > 0)
			{
				// Calcuate number of filters
				int filters = filterArray.Length/2;
	
				// Walk each one at a time ...
				newIndex = 0;
				for (; newIndex<filters;newIndex++)
				{
					// Odd entries are the patterns
					string compareWith = filterArray[(newIndex*2)+1];

					// Matches the extension we want to use?
					if (compareWith.Equals(searchString) == true)
					{
						// Remember we start at '1' not '0'
						newIndex++;
						break;
					}
				}
			}

			// Remember which one to select as default
			dialog.FilterIndex = newIndex;
		}

		public static string Execute(string command, string args, IDictionary envVars)
		{
			string output = null;

			Process executeObject = new Process();
			
			executeObject.StartInfo.FileName = command;
			executeObject.StartInfo.Arguments = args;
			executeObject.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			executeObject.StartInfo.UseShellExecute = false;
			executeObject.StartInfo.CreateNoWindow = true;
			executeObject.StartInfo.RedirectStandardError = true;
			executeObject.StartInfo.RedirectStandardOutput = true;

			// Each given variable replaces any inherited one of the same name; removing it first
			// keeps Add from failing on a duplicate key.
			if (envVars != null)
			{
				IDictionaryEnumerator en = envVars.GetEnumerator();
				while(en.MoveNext())
				{
					if (executeObject.StartInfo.EnvironmentVariables.ContainsKey((string)en.Key) == true)
					{
						executeObject.StartInfo.EnvironmentVariables.Remove((string)en.Key);
					}
					executeObject.StartInfo.EnvironmentVariables.Add((string)en.Key,(string)en.Value);
				}
			}


			try
			{
				executeObject.Start();
				StreamReader stdout = executeObject.StandardOutput;
				StreamReader stderr = executeObject.StandardError;
				// Stderr is drained in the background while stdout is read, so a full stderr pipe
				// cannot stall the child. The result holds all stdout lines, then all stderr
				// lines, each ending in CRLF. It stays null when there is no output or when Start
				// fails.
				System.Threading.Tasks.Task<string> stderrText = stderr.ReadToEndAsync();
				string line;
				while((line = stdout.ReadLine()) != null)
				{
					output += line + "\r\n";
				}
				executeObject.WaitForExit();
				StringReader stderrLines = new StringReader(stderrText.Result);
				while((line = stderrLines.ReadLine()) != null)
				{
					output += line + "\r\n";
				}
				stdout.Close();
				stderr.Close();
			}
			catch (Exception e)
			{
				ErrorDialog.Show("Failed to start requested process: " + e.Message,null,MessageBoxIcon.Error,e);
			}
	
			return output;
		}



		#endregion
	}
}
