/*
 * Drives the QCD/DCD editor inside the running studio through EditorStudio, with each test body
 * passed to EditorStudio.Run. Some bodies are split into several delegates, where a step that
 * presses keys or opens a dialog is followed by a step that checks the result. The static helpers
 * reach the editor's private parts by field name: m_views holds the text view at index 0 and the
 * tree view at index 1, and m_tabControl switches between them. Multi-step tests share their
 * editor through the static s_editor. ModalBoxes.Run returns the texts of the message boxes shown
 * during a call, so tests can assert how many appeared and what they said.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using AlvaTra.Studio.Editor.QcdDcdEditor;
using AlvaTra.Studio.Editor.QcdDcdEditor.ASCIIView;
using AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Properties;
using ICSharpCode.TextEditor;
using Tests.Common;
using Xunit;

namespace Tests.Editors
{
	/// <summary>The QCD/DCD editor as the studio opens it, in its text view and its tree view.</summary>
	[Collection("WorkBench")]
	public class QcdDcdEditorTests
	{
		/// <summary>
		/// Casts whatever editor the studio opens for the path, so the cast throws if the path does
		/// not open in the QCD/DCD editor.
		/// </summary>
		static QcdDcdEditorMain Open(string path)
		{
			return (QcdDcdEditorMain)EditorStudio.Open(path);
		}

		static ASCIIViewer TextView(QcdDcdEditorMain editor)
		{
			// Index 0 of m_views is the text view only while the highlighting files are present;
			// without them the tree view takes index 0, as the last tests show.
			return (ASCIIViewer)((ArrayList)EditorStudio.Field(editor, "m_views"))[0];
		}

		static BOIDefinitionViewer TreeView(QcdDcdEditorMain editor)
		{
			return (BOIDefinitionViewer)((ArrayList)EditorStudio.Field(editor, "m_views"))[1];
		}

		static TextAreaControl TextArea(QcdDcdEditorMain editor)
		{
			// The text view's control is an ICSharpCode TextAreaControl, which gives the tests the
			// Document, the caret and the TextAreaPainter that receives keystrokes.
			return (TextAreaControl)TextView(editor).ViewControl;
		}

		static Crownwood.Magic.Controls.TabControl Tabs(QcdDcdEditorMain editor)
		{
			// Tab 0 shows the text view and tab 1 the tree view; changing SelectedIndex runs the
			// editor's switch between them, which may show boxes or be refused.
			return (Crownwood.Magic.Controls.TabControl)EditorStudio.Field(editor, "m_tabControl");
		}

		/// <summary>Shows the tree view with the first node of type T selected and focused.</summary>
		static T SelectNode<T>(QcdDcdEditorMain editor) where T : BOIViewerNode
		{
			// The tree tab is selected first so that the tree is built and shown before a node is
			// picked from it.
			Tabs(editor).SelectedIndex = 1;
			BOIDefinitionViewer tree = TreeView(editor);
			// If no node of type T exists, Find returns null and the tree's selection is cleared.
			T node = Find<T>(((TreeView)tree.ViewControl).Nodes);
			tree.SelectedNode = node;
			// Focus plus DoEvents lets pending window messages run, so commands triggered next act
			// on the tree view and its selected node.
			tree.ViewControl.Focus();
			Application.DoEvents();
			return node;
		}

		/// <summary>
		/// Searches depth first in document order: each node is tested before its children, and
		/// siblings are tested in order.
		/// </summary>
		static T Find<T>(TreeNodeCollection nodes) where T : BOIViewerNode
		{
			foreach (TreeNode n in nodes)
			{
				// A node of type T is returned at once; only when it is not a T are its children
				// searched.
				T found = n as T ?? Find<T>(n.Nodes);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void OpenEditUndoRedoSaveAndClose()
		{
			EditorStudio.Run(() =>
			{
				string path = EditorStudio.Copy("sample.qcd");
				string original = File.ReadAllText(path);
				QcdDcdEditorMain editor = null;
				// Opening must raise no message box at all, so the collected list of box texts
				// must be empty.
				Assert.Empty(ModalBoxes.Run(() => editor = Open(path)));
				Assert.Same(editor, EditorStudio.WorkBench.SelectedEditor);
				Assert.Equal(original, TextView(editor).GetFileContents());
				Assert.False(editor.CanUndo());

				// With nothing to undo, Edit ▸ Undo is disabled and Undo changes nothing.
				TextAreaControl text = TextArea(editor);
				// The text area gets the focus so that the Undo command's update state reflects
				// this editor.
				EditorStudio.Focus(text.TextAreaPainter);
				ICommand undo = CommandManager.GetInstance().Get("Undo");
				undo.TriggerUpdate();
				Assert.False(undo.Enabled);
				editor.Undo();
				Assert.Equal(original, text.Document.TextContent);
				Assert.False(editor.Dirty);

				// With the caret at offset 0, the typed x becomes the first character, which the
				// Redo check expects as "x" + original.
				text.Document.Caret.Offset = 0;
				EditorStudio.Type(text.TextAreaPainter, "x");
				Assert.True(editor.Dirty);
				// A dirty editor shows a trailing "*" after its name.
				Assert.EndsWith("*", editor.DisplayName);
				Assert.True(editor.CanUndo());
				editor.Undo();
				Assert.Equal(original, text.Document.TextContent);
				Assert.True(editor.CanRedo());
				editor.Redo();
				Assert.Equal("x" + original, text.Document.TextContent);

				// The document text is replaced directly rather than typed, and saving then writes
				// it to disk and leaves no undo history.
				text.Document.TextContent = original.Replace("CustomerManager", "ClientManager");
				Assert.Empty(ModalBoxes.Run(() => Assert.True(editor.Save())));
				Assert.Equal(original.Replace("CustomerManager", "ClientManager"), File.ReadAllText(path));
				Assert.False(editor.Dirty);
				Assert.False(editor.CanUndo());
				editor.Close();
				Assert.DoesNotContain(editor, EditorStudio.WorkBench.GetEditors().ToArray());
			});
		}

		[Fact]
		public void NewSaveAllThroughTheSaveDialogAndCloseAll()
		{
			EditorStudio.Run(() =>
			{
				// File ▸ New names the file in the current folder; Save All asks where to save it.
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
				// An unmodified text editor is opened as well, so Close All at the end must close
				// it too, and no editor may remain.
				IEditor text = EditorStudio.Open(EditorStudio.Copy("notes.txt", text: "text"));
				// The plugin manager picks the editor by the file name's extension, and New fills
				// it with an empty QCD root.
				var editor = (QcdDcdEditorMain)AlvaTra.Studio.Framework.Plugins.PluginManager.GetInstance().GetEditor("QCDFile1.qcd");
				editor.New();
				Assert.Equal("<QCD />", TextView(editor).GetFileContents());
				Assert.Equal("QCDFile1.qcd*", editor.DisplayName);
				// sample.dcd is copied only to learn the folder that copies go to; the new file is
				// saved there as orders.qcd.
				string path = Path.Combine(Path.GetDirectoryName(EditorStudio.Copy("sample.dcd")), "orders.qcd");
				// The new file has no path yet, so Save All shows a save dialog whose combo box
				// suggests QCDFile1.qcd; the full path is typed over it.
				EditorStudio.Modal(() => CommandManager.GetInstance().Get("SaveAll").TriggerClick(), f =>
				{
					EditorStudio.Find<ComboBox>(f, c => c.Text == "QCDFile1.qcd").Text = path;
					EditorStudio.Find<Button>(f, b => b.Text == "Save").PerformClick();
				});
				Assert.Equal("<QCD />", File.ReadAllText(path));
				// After saving, the tree view holds the chosen path and the display name loses its
				// "*".
				Assert.Equal(path, TreeView(editor).FileName);
				Assert.Equal("orders.qcd", editor.DisplayName);

				TextView(editor).ViewControl.Focus();
				// A typed space makes the editor dirty again, so Close All asks about it;
				// answering No discards the space and the file keeps "<QCD />".
				EditorStudio.Type(TextArea(editor).TextAreaPainter, " ");
				EditorStudio.Modal(() => CommandManager.GetInstance().Get("CloseAllDocuments").TriggerClick(), f => EditorStudio.Click(f, "button_No"));
				Assert.Empty(EditorStudio.WorkBench.GetEditors());
				Assert.Equal("<QCD />", File.ReadAllText(path));
			});
		}

		/// <summary>
		/// Holds the editor between the separate step delegates of one test; each test that uses it
		/// assigns it in its first step.
		/// </summary>
		static QcdDcdEditorMain s_editor;

		[Fact]
		public void LinePositionAndGotoLineCountCrLfLinesFromOne()
		{
			EditorStudio.Run(() =>
			{
				QcdDcdEditorMain editor = s_editor = Open(EditorStudio.Copy("sample.qcd"));
				ASCIIViewer view = TextView(editor);
				Assert.Equal(41, editor.TotalNumberOfLines);
				// The line is counted from one and the column from zero but shown from one:
				// GotoLine(3, 2) shows "Line: 3 Col: 3", and the character at the caret is 'C'.
				editor.GotoLine(3, 2);
				Assert.Equal(3, editor.CurrentLineNumber);
				Assert.Equal("Line:     3  Col:   3", view.LinePositionInfo);
				Assert.Equal('C', TextArea(editor).Document.GetCharAt(TextArea(editor).Document.Caret.Offset));

				// The text area keeps the focus so that the Go To dialog in the next step applies
				// to this editor.
				TextArea(editor).TextAreaPainter.Focus();
			}, () =>
			{
				// Edit ▸ Go To asks for the line of the focused editor.
				EditorStudio.GoTo("8");
				Assert.Equal(8, s_editor.CurrentLineNumber);
			}, () =>
			{
				// what is typed next goes to that line
				EditorStudio.Press("bx");
			}, () =>
			{
				TextAreaControl text = TextArea(s_editor);
				Assert.StartsWith("bx", text.Document.TextContent.Split('\n')[7]);
				s_editor.Close(true);
			});
		}

		[Fact]
		public void TypingTheEndOfAStartTagInsertsItsEndTag()
		{
			EditorStudio.Run(() =>
			{
				s_editor = Open(EditorStudio.Copy("sample.qcd"));
				TextAreaControl text = TextArea(s_editor);
				text.TextAreaPainter.Focus();
				// The caret is placed just before the root's end tag, so the typed tag lands
				// inside the root element.
				text.Document.Caret.Offset = text.Document.TextContent.IndexOf("</QCD>");
				// Letters that are the menus' mnemonics (t, b) go into the text too.
				EditorStudio.Press("<Tab>");
			}, () =>
			{
				TextAreaControl text = TextArea(s_editor);
				int at = text.Document.TextContent.IndexOf("<Tab>");
				// Typing the '>' of "<Tab>" inserts "</Tab>" after the caret, and the caret stays
				// between the tags, at at + 5.
				Assert.Equal("<Tab></Tab></QCD>\r\n", text.Document.TextContent.Substring(at));
				Assert.Equal(at + 5, text.Document.Caret.Offset);
				// the end of a comment is no start tag
				text.Document.Caret.Offset = 0;
				// Typed at offset 0, before the XML declaration; the next step checks that no end
				// tag follows "-->".
				EditorStudio.Press("<!-- x -->");
			}, () =>
			{
				Assert.StartsWith("<!-- x --><?xml", TextArea(s_editor).Document.TextContent);
				s_editor.Close(true);
			});
		}

		[Fact]
		public void AnEditOfAFileChangedOnDiskIsUndoneAndTheFileReloaded()
		{
			EditorStudio.Run(() =>
			{
				string path = EditorStudio.Copy("sample.qcd");
				QcdDcdEditorMain editor = Open(path);
				string changed = File.ReadAllText(path).Replace("Customer queries", "Changed outside");
				// The file is rewritten behind the editor's back, so the editor's copy is now
				// older than the disk.
				File.WriteAllText(path, changed);
				TextAreaControl text = TextArea(editor);
				// The first keystroke after the change shows a box about more recent changes;
				// instead of inserting the x, the editor takes the changed text and stays clean.
				var boxes = ModalBoxes.Run(() => EditorStudio.Type(text.TextAreaPainter, "x"));
				Assert.Contains(boxes, b => b.Contains("more recent changes"));
				Assert.Equal(changed, text.Document.TextContent);
				Assert.False(editor.Dirty);

				// a reload that fails (the file is gone) refuses the edit; once the file is back, edits mark the editor again
				File.Delete(path);
				boxes = ModalBoxes.Run(() => EditorStudio.Type(text.TextAreaPainter, "x"));
				Assert.Contains(boxes, b => b.Contains("more recent changes"));
				File.WriteAllText(path, changed);
				// Boxes shown by this keystroke are collected and ignored; only the dirty state
				// after it matters.
				ModalBoxes.Run(() => EditorStudio.Type(text.TextAreaPainter, "x"));
				Assert.True(editor.Dirty);
				// Close(true) is used where the editor may be dirty, and no save prompt is
				// answered around it.
				editor.Close(true);
			});
		}

		[Fact]
		public void AChangeOnDiskIsOfferedForReloadOnceWhileTheEditorHasTheFocus()
		{
			EditorStudio.Run(() =>
			{
				string path = EditorStudio.Copy("sample.qcd");
				QcdDcdEditorMain editor = Open(path);
				TextAreaControl text = TextArea(editor);
				string original = File.ReadAllText(path);
				string changed = original.Replace("Customer queries", "Changed outside");
				string question = "The file " + path + " has been changed, do you want to reload it?";
				// Answer runs the action, answers the question with "Yes" and returns the texts it
				// saw; exactly one question means the change is offered once.
				var boxes = Tests.Projects.Dialogs.Answer(() => EditorStudio.ChangeOnDisk(text.TextAreaPainter, path, changed), "Yes");
				Assert.Equal(new[] { question }, boxes);
				Assert.Equal(changed, text.Document.TextContent);
				Assert.False(editor.Dirty);

				// Answering "No" keeps the text from the first reload even though the disk now
				// holds the original.
				boxes = Tests.Projects.Dialogs.Answer(() => EditorStudio.ChangeOnDisk(text.TextAreaPainter, path, original), "No");
				Assert.Equal(new[] { question }, boxes);
				Assert.Equal(changed, text.Document.TextContent);
				editor.Close();
			});
		}

		[Fact]
		public void FindReplaceAndReplaceAllAreUndoable()
		{
			EditorStudio.Run(() =>
			{
				QcdDcdEditorMain editor = Open(EditorStudio.Copy("sample.qcd"));
				TextAreaControl text = TextArea(editor);
				string original = text.Document.TextContent;
				// The caret is put at the start and the text area focused, with messages
				// processed, so the Replace command opens for this editor.
				text.Document.Caret.Offset = 0;
				text.TextAreaPainter.Focus();
				Application.DoEvents();
				CommandManager.GetInstance().Get("Replace").TriggerClick();
				FindAndReplaceDialog dialog = FindAndReplaceDialog.GetInstance();
				Assert.True(dialog.Visible);
				EditorStudio.Find(dialog, "m_FindString").Text = "customer";
				dialog.ReplacePattern = "Client";
				// The caret is put back at 0 after the dialog opens, so the first match found is
				// the first occurrence in the file.
				text.Document.Caret.Offset = 0;

				Assert.Empty(ModalBoxes.Run(() => ((Button)EditorStudio.Find(dialog, "btn_Find")).PerformClick()));
				// The search ignores case: "customer" selects "Customer".
				Assert.Equal("Customer", text.Document.SelectedText);
				int first = text.Document.SelectionCollection[0].Offset;
				((Button)EditorStudio.Find(dialog, "btn_Replace")).PerformClick();
				// Replace changes the selected match and selects the next one, so the selection is
				// again "Customer", at a later offset.
				Assert.Equal("Client", text.Document.TextContent.Substring(first, 6));
				Assert.Equal("Customer", text.Document.SelectedText);
				// One Undo restores the whole file, so a single Replace is one undo step.
				editor.Undo();
				Assert.Equal(original, text.Document.TextContent);

				var boxes = ModalBoxes.Run(() => ((Button)EditorStudio.Find(dialog, "btn_ReplaceAll")).PerformClick());
				// Replace All reports its count in a single box; the loop below undoes until
				// nothing is left, since one Undo may not reverse it all.
				Assert.Equal(new[] { "16 items replaced." }, boxes);
				Assert.DoesNotContain("ustomer", text.Document.TextContent);
				while (editor.CanUndo())
					editor.Undo();
				Assert.Equal(original, text.Document.TextContent);

				EditorStudio.Find(dialog, "m_FindString").Text = "nowhere";
				boxes = ModalBoxes.Run(() => ((Button)EditorStudio.Find(dialog, "btn_Find")).PerformClick());
				Assert.Equal(new[] { "Search string not found!" }, boxes);
				editor.Close(true);
			});
		}

		[Fact]
		public void TextClipboardCopyCutPasteDeleteSelectAll()
		{
			EditorStudio.Run(() =>
			{
				QcdDcdEditorMain editor = Open(EditorStudio.Copy("sample.qcd"));
				TextAreaControl text = TextArea(editor);
				string original = text.Document.TextContent;
				// With the clipboard empty, the editor reports that nothing can be pasted.
				Clipboard.Clear();
				Assert.False(editor.CanPaste());
				editor.SelectAll();
				Assert.Equal(original, text.Document.SelectedText);
				// Selects the first five characters, "<?xml".
				text.Document.SetSelection(new ICSharpCode.TextEditor.Document.DefaultSelection(text.Document, 0, 5));
				editor.Copy();
				Assert.Equal("<?xml", Clipboard.GetText());
				editor.Cut();
				Assert.Equal(original.Substring(5), text.Document.TextContent);
				// After the cut the caret is at 0; the first paste restores the original with the
				// caret at 5, and the second inserts "<?xml" there, giving "<?xml" + original.
				editor.Paste();
				editor.Paste();
				Assert.Equal("<?xml" + original, text.Document.TextContent);
				text.Document.SetSelection(new ICSharpCode.TextEditor.Document.DefaultSelection(text.Document, 0, 5));
				// Deleting the selected five characters removes the second "<?xml" and leaves the
				// original.
				editor.Delete();
				Assert.Equal(original, text.Document.TextContent);
				editor.Close(true);
			});
		}

		[Fact]
		public void TreeAddDeletePropertyChangeWithUndoAndRedo()
		{
			EditorStudio.Run(() =>
			{
				string path = EditorStudio.Copy("sample.qcd");
				QcdDcdEditorMain editor = Open(path);
				BOIDefinitionViewer tree = TreeView(editor);
				ManagerDefNode manager = SelectNode<ManagerDefNode>(editor);
				// The Type property is edited through the property grid, whose own undo stack is
				// used here rather than the editor's.
				EditorStudio.EditProperty("Type", "Renamed");
				Assert.Contains("Type=\"Renamed\"", tree.GetFileContents());
				PropertiesManager grid = EditorStudio.Grid;
				Assert.True(grid.CanUndo());
				grid.Undo();
				Assert.Contains("Type=\"CustomerManager\"", tree.GetFileContents());
				grid.Redo();
				Assert.Contains("Type=\"Renamed\"", tree.GetFileContents());
				// The rename is undone before the add, so CustomerManager is still there for the
				// delete below.
				grid.Undo();

				ManagerDefContainerNode managers = SelectNode<ManagerDefContainerNode>(editor);
				int count = managers.Nodes.Count;

				// The new manager gets the default Type "Untitled" and makes the editor dirty;
				// editor Undo and Redo remove and restore it.
				CommandManager.GetInstance().Get("AddManagerDef").TriggerClick();
				Assert.Equal(count + 1, managers.Nodes.Count);
				Assert.Contains("<ManagerDef Type=\"Untitled\" />", tree.GetFileContents());
				Assert.True(editor.Dirty);
				editor.Undo();
				Assert.Equal(count, managers.Nodes.Count);
				Assert.DoesNotContain("Untitled", tree.GetFileContents());
				editor.Redo();
				Assert.Equal(count + 1, managers.Nodes.Count);
				Assert.Contains("Untitled", tree.GetFileContents());

				// The first manager, CustomerManager, is deleted and brought back by Undo.
				tree.Delete((BOIViewerNode)managers.Nodes[0]);
				Assert.DoesNotContain("CustomerManager", tree.GetFileContents());
				editor.Undo();
				Assert.Contains("CustomerManager", tree.GetFileContents());

				// Back in the text view, the tree's edits are the text, and they pass the schema check.
				Assert.Empty(ModalBoxes.Run(() => Tabs(editor).SelectedIndex = 0));
				Assert.Contains("Untitled", TextView(editor).GetFileContents());
				editor.Close(true);
			});
		}

		[Fact]
		public void QueryDialogsAddSqlAndDllQueries()
		{
			EditorStudio.Run(() =>
			{
				QcdDcdEditorMain editor = Open(EditorStudio.Copy("sample.qcd"));
				BOIDefinitionViewer tree = TreeView(editor);
				SelectNode<QueryDefContainerNode>(editor);
				EditorStudio.Modal(() => CommandManager.GetInstance().Get("AddSQLQueryDef").TriggerClick(), f =>
				{
					EditorStudio.Find(f, "queryName").Text = "FindOrders";
					// The ":Customer" parameter in the query text becomes an
					// <Element>Customer</Element> in the saved query.
					EditorStudio.Find(f, "queryText").Text = "select Id from Orders where Customer = :Customer";
					((Button)EditorStudio.Find(f, "okButton")).PerformClick();
				});
				Assert.Contains("<QueryDef Type=\"FindOrders\" Language=\"GalderaSQL\">", tree.GetFileContents());
				Assert.Contains("<Element>Customer</Element>", tree.GetFileContents());

				// The container is selected again before the second dialog command.
				SelectNode<QueryDefContainerNode>(editor);
				EditorStudio.Modal(() => CommandManager.GetInstance().Get("AddDLLQueryDef").TriggerClick(), f =>
				{
					EditorStudio.Find(f, "queryName").Text = "Total";
					EditorStudio.Find(f, "dllName").Text = "orders.dll";
					EditorStudio.Find(f, "methodName").Text = "Sum";
					((Button)EditorStudio.Find(f, "okButton")).PerformClick();
				});
				Assert.Contains("<DLL>orders.dll</DLL>", tree.GetFileContents());
				editor.Close(true);
			});
		}

		/// <summary>
		/// Gives the tree the focus and processes messages before the command, so the command acts
		/// on the tree's current selection.
		/// </summary>
		static void Add(QcdDcdEditorMain editor, string command)
		{
			TreeView(editor).ViewControl.Focus();
			Application.DoEvents();
			CommandManager.GetInstance().Get(command).TriggerClick();
		}

		[Fact]
		public void EveryKindOfNodeAddedPassesTheSchemaCheck()
		{
			EditorStudio.Run(() =>
			{
				QcdDcdEditorMain editor = Open(EditorStudio.Copy("sample.qcd"));
				SelectNode<ManagerDefNode>(editor);
				// Adds that follow one another without a new selection act on whatever node the
				// previous command left selected.
				Add(editor, "AddQuery");
				SelectNode<LayoutDefContainerNode>(editor);
				Add(editor, "AddLayoutDef");
				Add(editor, "AddLayout");
				SelectNode<ElementDefContainerNode>(editor);
				Add(editor, "AddSimpleDataDef");
				SelectNode<ElementDefContainerNode>(editor);
				Add(editor, "AddComplexDataDef");
				Add(editor, "AddAttribute");
				// Looks for a GroupNode among the children of the selected node's parent and their
				// subtrees, then selects it for AddGroup and AddElement.
				TreeView(editor).SelectedNode = Find<GroupNode>(((BOIViewerNode)TreeView(editor).SelectedNode.Parent).Nodes);
				Add(editor, "AddGroup");
				Add(editor, "AddElement");
				SelectNode<AttributeDefContainerNode>(editor);
				Add(editor, "AddAttributeDef");
				SelectNode<QueryDefContainerNode>(editor);
				// The DLL query dialog is filled and confirmed; its new query's ParametersNode is
				// then looked for under the selected node.
				EditorStudio.Modal(() => Add(editor, "AddQueryByDLLQueryDef"), f =>
				{
					EditorStudio.Find(f, "queryName").Text = "ByDll";
					EditorStudio.Find(f, "dllName").Text = "orders.dll";
					EditorStudio.Find(f, "methodName").Text = "Orders";
					EditorStudio.Click(f, "okButton");
				});
				TreeView(editor).SelectedNode = Find<ParametersNode>(TreeView(editor).SelectedNode.Nodes);
				Add(editor, "AddParameter");

				string text = TreeView(editor).GetFileContents();
				// Each kind of added node must appear with its default values in the tree's XML.
				foreach (string added in new[] { "<Query>newQuery</Query>", "<LayoutDef Type=\"untitled\">", "<Layout Reference=\"True\">newLayout</Layout>",
					"<ElementDef Type=\"untitled\" Model=\"Data\" Datatype=\"i4\" />", "<Attribute>newAttribute</Attribute>",
					"<Element>newElementReference</Element>", "<AttributeDef Name=\"untitled\" Datatype=\"i4\" />", "Language=\"QueryByDLL\"",
					"<Element Scope=\"In\">newParameter</Element>" })
					Assert.Contains(added, text);
				// Moving to the text tab must raise no box and must not be refused, so every added
				// node passes the schema check.
				Assert.Empty(ModalBoxes.Run(() => Tabs(editor).SelectedIndex = 0));
				Assert.Equal(0, Tabs(editor).SelectedIndex);
				editor.Close(true);
			});
		}

		[Fact]
		public void TreeCopyPastesOnlyWhereTheNodeMayGo()
		{
			EditorStudio.Run(() =>
			{
				QcdDcdEditorMain editor = Open(EditorStudio.Copy("sample.qcd"));
				BOIDefinitionViewer tree = TreeView(editor);
				SelectNode<ManagerDefNode>(editor);
				// Copy in the tree puts the selected node's XML on the clipboard as text.
				editor.Copy();
				Assert.StartsWith("<ManagerDef Type=\"CustomerManager\"", Clipboard.GetText());

				SelectNode<LayoutDefContainerNode>(editor);
				// A manager definition may not go under the layout definitions, so Paste there
				// does nothing and the editor stays clean.
				Assert.False(editor.CanPaste());
				editor.Paste();
				Assert.False(editor.Dirty);

				ManagerDefContainerNode managers = SelectNode<ManagerDefContainerNode>(editor);
				Assert.True(editor.CanPaste());
				editor.Paste();
				// Under the manager container the paste succeeds, giving the original manager plus
				// the copy.
				Assert.Equal(2, managers.Nodes.Count);
				Assert.True(editor.Dirty);
				editor.Close(true);
			});
		}

		[Fact]
		public void SchemaChecksRefuseABrokenFileAndKeepTheTextView()
		{
			EditorStudio.Run(() =>
			{
				// The broken copy differs from the sample only in the Model value, which the
				// schema check refuses.
				string broken = File.ReadAllText(Path.Combine(EditorStudio.Data, "sample.dcd")).Replace("Model=\"Data\"", "Model=\"Nothing\"");
				QcdDcdEditorMain editor = null;
				// Opening the broken file shows a single box naming QCD/DCD and still opens the
				// editor in its text view.
				var boxes = ModalBoxes.Run(() => editor = Open(EditorStudio.Copy("sample.dcd", "broken.dcd", broken)));
				Assert.Single(boxes);
				Assert.Contains("QCD/DCD", boxes[0]);

				// Switching to the tree is refused with one box, and the text tab stays selected.
				boxes = ModalBoxes.Run(() => Tabs(editor).SelectedIndex = 1);
				Assert.Single(boxes);
				Assert.Equal(0, Tabs(editor).SelectedIndex);

				// With valid text back in the document, the same switch shows no box and succeeds.
				TextArea(editor).Document.TextContent = File.ReadAllText(Path.Combine(EditorStudio.Data, "sample.dcd"));
				Assert.Empty(ModalBoxes.Run(() => Tabs(editor).SelectedIndex = 1));
				Assert.Equal(1, Tabs(editor).SelectedIndex);
				editor.Close(true);
			});
		}

		[Fact]
		public void WithoutTheHighlightingFilesOnlyTheTreeViewIsShown()
		{
			EditorStudio.Run(() =>
			{
				string mode = Path.Combine(EditorStudio.Bin, "Mode.xsd");
				// Mode.xsd is moved aside only while the editor opens; the finally block restores
				// it even when an assertion fails, so later tests find it.
				File.Move(mode, mode + ".away");
				QcdDcdEditorMain editor = null;
				try
				{
					var boxes = ModalBoxes.Run(() => editor = Open(EditorStudio.Copy("sample.dcd")));
					Assert.Single(boxes);
				}
				finally
				{
					File.Move(mode + ".away", mode);
				}
				// Without the text view the tree view is the first view, and the editor has no
				// document to print.
				Assert.IsType<BOIDefinitionViewer>(((ArrayList)EditorStudio.Field(editor, "m_views"))[0]);
				Assert.Null(editor.PrintDocument);
				editor.Close(true);
			});
		}

		[Fact]
		public void PrintingTheFocusedEditorPrintsItsText()
		{
			EditorStudio.Run(() =>
			{
				s_editor = Open(EditorStudio.Copy("sample.qcd"));
				TextArea(s_editor).TextAreaPainter.Focus();
				Application.DoEvents();
			}, () =>
			{
				// a dialog before: the editor has the focus again after it
				EditorStudio.GoTo("2");
			}, () =>
			{
				// File ▸ Print prints the focused control's document: 41 lines, 30 to a page.
				var printable = (IPrintable)EditorStudio.WorkBench.GetFocusedControl();
				// A page height of 30.5 line heights fits 30 whole lines but not 31, so the 41
				// lines need two pages: 30 and 11.
				int height = (int)(TextArea(s_editor).Font.GetHeight() * 30.5);
				Assert.Equal(2, EditorStudio.PrintedPages(printable.PrintDocument, new System.Drawing.Rectangle(50, 50, 700, height)));
				// Printing from the menu shows one modal box, whose text is "Print".
				Assert.Equal(new[] { "Print" }, ModalBoxes.Run(() => EditorStudio.Menu("File", "Print...")));
				s_editor.Close();
			});
		}
	}
}
