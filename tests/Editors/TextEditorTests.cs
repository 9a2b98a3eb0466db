/*
 * Drives the studio's plain text editor, reaching its private m_view and that view's richTextBox
 * by field name. Each test opens a fresh copy of the same three-line CRLF text and checks editing,
 * undo, the clipboard, saving, reloading after a change on disk, find and replace, go-to-line and
 * printing. Tests that run as several step delegates under EditorStudio.Run share their editor
 * through the static s_editor.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AlvaTra.Studio.Editor.TextEditor;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;
using Tests.Common;
using Xunit;

namespace Tests.Editors
{
	/// <summary>The text editor as the studio opens it.</summary>
	[Collection("WorkBench")]
	public class TextEditorTests
	{
		/// <summary>
		/// Each line ends with CRLF, so the editor counts a fourth, empty line after the last one;
		/// the third line starts with a tab.
		/// </summary>
		const string Text = "first line\r\nsecond Line\r\n\tthird line\r\n";

		static TextEditorMain Open(string path)
		{
			return (TextEditorMain)EditorStudio.Open(path);
		}

		static TextEditorView View(TextEditorMain editor)
		{
			return (TextEditorView)EditorStudio.Field(editor, "m_view");
		}

		static RichTextBox Box(TextEditorMain editor)
		{
			return (RichTextBox)EditorStudio.Field(View(editor), "richTextBox");
		}

		[Fact]
		public void OpenTypeUndoSaveAndClose()
		{
			EditorStudio.Run(() =>
			{
				string path = EditorStudio.Copy("notes.txt", text: Text);
				TextEditorMain editor = Open(path);
				RichTextBox box = Box(editor);
				Assert.Same(editor, EditorStudio.WorkBench.SelectedEditor);
				Assert.Equal(Text, box.Text);

				box.Select(0, 0);
				// Inserts "new " at the start, which marks the editor dirty and appends "*" to its
				// name.
				box.SelectedText = "new ";
				Assert.True(editor.Dirty);
				Assert.Equal("notes.txt*", editor.DisplayName);
				View(editor).Undo();
				Assert.Equal(Text, box.Text);
				// Undoing the only edit makes the editor clean again.
				Assert.False(editor.Dirty);
				View(editor).Redo();
				Assert.Equal("new " + Text, box.Text);

				// The clipboard: Cut, Paste, Copy; Delete without a selection takes the next character.
				TextEditorView view = View(editor);
				box.Select(0, 4);
				view.Cut();
				Assert.Equal(Text, box.Text);
				view.Paste();
				Assert.Equal("new " + Text, box.Text);
				// "new " is four characters, so selecting five from offset 4 copies "first".
				box.Select(4, 5);
				view.Copy();
				Assert.Equal("first", Clipboard.GetText());
				Assert.True(view.CanPaste());
				box.Select(0, 0);
				// With an empty selection at offset 0, Delete removes the 'n' of "new".
				view.Delete();
				Assert.Equal("ew " + Text, box.Text);
				view.Undo();
				Assert.Equal("new " + Text, box.Text);

				Assert.True(editor.Save());
				Assert.Equal("new " + Text, File.ReadAllText(path));
				// Save As onto its own file keeps the editor open
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
				// Save As is answered with OK and the file's own path, so the editor stays open
				// and the path becomes the first recent file.
				Tests.Projects.Dialogs.Answer(() => editor.SaveAs(), "OK", Tests.Projects.Dialogs.File(path));
				Assert.Contains(editor, EditorStudio.WorkBench.GetEditors().ToArray());
				Assert.Equal(path, new DataPersister("RecentFiles").GetValue("File1"));
				editor.Close();
				Assert.Empty(EditorStudio.WorkBench.GetEditors());
			});
		}

		[Fact]
		public void ClosingADirtyEditorAsksToSave()
		{
			EditorStudio.Run(() =>
			{
				string path = EditorStudio.Copy("notes.txt", text: Text);
				TextEditorMain editor = Open(path);
				Box(editor).SelectedText = "x";
				// Cancel on the save prompt keeps the editor open; Yes then saves the typed x
				// before closing.
				EditorStudio.Modal(() => editor.Close(), f => EditorStudio.Click(f, "button_Cancel"));
				Assert.Contains(editor, EditorStudio.WorkBench.GetEditors().ToArray());
				EditorStudio.Modal(() => editor.Close(), f => EditorStudio.Click(f, "button_Yes"));
				Assert.Equal("x" + Text, File.ReadAllText(path));
				Assert.Empty(EditorStudio.WorkBench.GetEditors());
			});
		}

		[Fact]
		public void AChangeOnDiskIsOfferedForReloadOnceWhileTheEditorHasTheFocus()
		{
			EditorStudio.Run(() =>
			{
				string path = EditorStudio.Copy("notes.txt", text: Text);
				TextEditorMain editor = Open(path);
				RichTextBox box = Box(editor);
				string question = "The file " + path + " has been changed, do you want to reload it?";
				// Answering "Yes" reloads the new contents and leaves the editor clean; the "No"
				// below keeps "version 2".
				var boxes = Tests.Projects.Dialogs.Answer(() => EditorStudio.ChangeOnDisk(box, path, "version 2\r\n"), "Yes");
				Assert.Equal(new[] { question }, boxes);
				Assert.Equal("version 2\r\n", box.Text);
				Assert.False(editor.Dirty);

				boxes = Tests.Projects.Dialogs.Answer(() => EditorStudio.ChangeOnDisk(box, path, "version 3\r\n"), "No");
				Assert.Equal(new[] { question }, boxes);
				Assert.Equal("version 2\r\n", box.Text);
				editor.Close();
			});
		}

		static TextEditorMain s_editor;

		[Fact]
		public void FindReplaceGotoLineAndF3()
		{
			EditorStudio.Run(() =>
			{
				s_editor = Open(EditorStudio.Copy("notes.txt", text: Text));
				RichTextBox box = Box(s_editor);
				EditorStudio.Focus(box);
				box.Select(0, 0);
				EditorStudio.Menu("Edit", "Replace...");
				FindAndReplaceDialog dialog = FindAndReplaceDialog.GetInstance();
				Assert.True(dialog.Visible);
				EditorStudio.Find(dialog, "m_FindString").Text = "line";
				dialog.ReplacePattern = "row";
				EditorStudio.Click(dialog, "btn_Find");
				// "line" first occurs at offset 6, in "first line".
				Assert.Equal(6, box.SelectionStart);
				EditorStudio.Click(dialog, "btn_Replace");
				Assert.StartsWith("first row\r\nsecond Line", box.Text);
				// The search ignores case, so after the replacement the next match selected is
				// "Line".
				Assert.Equal("Line", box.SelectedText);
				EditorStudio.Click(dialog, "btn_Close");
			}, () =>
			{
				// the editor has the keys again: F3 finds the next one
				EditorStudio.Press("", Keys.F3);
			}, () =>
			{
				RichTextBox box = Box(s_editor);
				// F3 repeats the search from the selection and finds the "line" of the third line.
				Assert.Equal("line", box.SelectedText);

				// Replace All replaces from the caret on, also with Search up checked.
				EditorStudio.Menu("Edit", "Replace...");
				box.Select(0, 0);
				FindAndReplaceDialog dialog = FindAndReplaceDialog.GetInstance();
				((CheckBox)EditorStudio.Find(dialog, "m_bSearchUp")).Checked = true;
				var boxes = ModalBoxes.Run(() => EditorStudio.Click(dialog, "btn_ReplaceAll"));
				// Even with Search up checked, Replace All starts at the caret at 0 and goes
				// forward, replacing the two matches left.
				Assert.Equal(new[] { "2 items replaced." }, boxes);
				Assert.Equal("first row\r\nsecond row\r\n\tthird row\r\n", box.Text);
				View(s_editor).Undo();
				// Each replacement made by Replace All is its own undo step, so two Undos restore
				// the text left by the single Replace.
				View(s_editor).Undo();
				Assert.Equal("first row\r\nsecond Line\r\n\tthird line\r\n", box.Text);
				EditorStudio.Click(dialog, "btn_Close");
			}, () =>
			{
				Assert.Equal(4, s_editor.TotalNumberOfLines);
				s_editor.GotoLine(3, 1);
				Assert.Equal("third", s_editor.SelectedText);
				EditorStudio.GoTo("3");
				Assert.Equal(3, s_editor.CurrentLineNumber);
			}, () =>
			{
				// what is typed next goes to that line
				EditorStudio.Press("x");
			}, () =>
			{
				Assert.Equal("first row\r\nsecond Line\r\nx\tthird line\r\n", Box(s_editor).Text);
				s_editor.Close(true);
			});
		}

		[Fact]
		public void PrintingTheFocusedEditorPrintsItsText()
		{
			EditorStudio.Run(() =>
			{
				s_editor = Open(EditorStudio.Copy("notes.txt", text: Text));
				EditorStudio.Focus(Box(s_editor));
			}, () =>
			{
				// a dialog before: the editor has the focus again after it
				EditorStudio.GoTo("2");
			}, () =>
			{
				var printable = (IPrintable)EditorStudio.WorkBench.GetFocusedControl();
				// A page height of 2.5 line heights fits two whole lines, so the text needs two
				// pages.
				int height = (int)(Box(s_editor).Font.GetHeight() * 2.5);
				Assert.Equal(2, EditorStudio.PrintedPages(printable.PrintDocument, new System.Drawing.Rectangle(50, 50, 700, height)));
				Assert.Equal(new[] { "Print" }, ModalBoxes.Run(() => EditorStudio.Menu("File", "Print...")));
				s_editor.Close();
			});
		}
	}
}
