/*
 * Drives the workbench's Window menu, Windows dialog, Ctrl+Tab switching and the Find in Files
 * dialog inside EditorStudio.Run. Each test opens copies of sample files and then works through
 * commands looked up from CommandManager. The Find test waits for the dialog's search thread
 * before it reads the results list, then opens one hit. Both tests read the selected editor from
 * the shared workbench to see where each action left it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;
using Crownwood.Magic.Menus;
using Xunit;

namespace Tests.Editors
{
	/// <summary>The Window menu over the open editors, and Edit ▸ Find in Files.</summary>
	[Collection("WorkBench")]
	public class WindowAndFindInFilesTests
	{
		[Fact]
		public void WindowMenuWindowsDialogAndCtrlTabSwitchEditors()
		{
			EditorStudio.Run(() =>
			{
				WorkBench workBench = EditorStudio.WorkBench;
				IEditor qcd = EditorStudio.Open(EditorStudio.Copy("sample.qcd"));
				IEditor dcd = EditorStudio.Open(EditorStudio.Copy("sample.dcd"));
				// The editor opened last becomes the selected one.
				Assert.Same(dcd, workBench.SelectedEditor);

				// Window ▸ 2 sample.qcd
				var items = (MenuCommand[])EditorStudio.Field(CommandManager.GetInstance().Get("Windows"), "m_windowsMenus");
				// The selected editor (dcd, opened last) is numbered first, so qcd is second.
				Assert.Equal("&1 sample.dcd", items[0].Text);
				Assert.Equal("&2 sample.qcd", items[1].Text);
				// With two editors open, only the first two window entries are shown and the rest
				// are hidden.
				Assert.True(items[0].Visible && items[1].Visible && !items[2].Visible);
				EditorStudio.Call(items[1], "OnClick");
				Assert.Same(qcd, workBench.SelectedEditor);

				// Window ▸ Windows...
				EditorStudio.Modal(() => EditorStudio.Call(items[10], "OnClick"), f =>
				{
					((WindowsDialog)f).SelectedEditor = dcd;
					// Closing with OK makes the workbench switch to the editor chosen in the
					// dialog.
					f.DialogResult = DialogResult.OK;
				});
				Assert.Same(dcd, workBench.SelectedEditor);

				// Ctrl+Tab goes back to the other editor.
				var ctrl = Message.Create(workBench.Handle, 0x0100, (IntPtr)17, IntPtr.Zero);
				// The first message goes through the message filter before the second reaches
				// ProcessCmdKey, so the Tab arrives after the workbench has seen the modifier.
				workBench.PreFilterMessage(ref ctrl);
				var tab = Message.Create(workBench.Handle, 0x0100, (IntPtr)9, IntPtr.Zero);
				// ProcessCmdKey returns true when it handled the key, and here that moves
				// selection back from dcd to qcd.
				Assert.True((bool)EditorStudio.Call(workBench, "ProcessCmdKey", tab, Keys.Control | Keys.Tab));
				Assert.Same(qcd, workBench.SelectedEditor);
			});
		}

		[Fact]
		public void FindInFilesListsTheHitsAndOpensOneAtItsLine()
		{
			EditorStudio.Run(() =>
			{
				string qcd = EditorStudio.Copy("sample.qcd");
				// notes.txt adds one hit on its second line beside the copied sample, so that two
				// files are searched.
				File.WriteAllText(Path.Combine(Path.GetDirectoryName(qcd), "notes.txt"), "no hit\r\ncount: CustomerCount\r\n");
				FindInFilesDialog dialog = FindInFilesDialog.GetInstance();
				EditorStudio.Modal(() => CommandManager.GetInstance().Get("FindInFiles").TriggerClick(), f =>
				{
					EditorStudio.Find(f, "comboBoxFindWhat").Text = "CustomerCount";
					EditorStudio.Find(f, "comboBoxLookIn").Text = Path.GetDirectoryName(qcd);
					EditorStudio.Find(f, "comboBoxFileTypes").Text = "*.*";
					EditorStudio.Click(f, "buttonFind");
				});
				// Pumps messages until the dialog's search thread field is cleared, then once more
				// so work queued as the search ended runs before the list is read.
				while (EditorStudio.Field(dialog, "m_findThread") != null)
					Application.DoEvents();
				Application.DoEvents();

				var results = (ListBox)EditorStudio.Field(dialog, "m_resultsView");
				Assert.Equal("Find all \"CustomerCount\"", results.Items[0].ToString());
				Assert.Equal(qcd + "(6,12): <Query>CustomerCount</Query>", results.Items[1].ToString());
				// Three hits across both files means that, with one in notes.txt, the copied
				// sample holds two. The last list entry is the summary.
				Assert.Equal("Total found: 3    Matching files: 2    Total files searched: 2", results.Items[results.Items.Count - 1].ToString());

				results.SelectedIndex = 1;
				EditorStudio.Call(results, "OnDoubleClick", EventArgs.Empty);
				IEditor editor = EditorStudio.WorkBench.SelectedEditor;
				Assert.Equal(qcd, editor.FileName);
				Assert.Equal(6, ((ISearch)editor).CurrentLineNumber);
			});
		}
	}
}
