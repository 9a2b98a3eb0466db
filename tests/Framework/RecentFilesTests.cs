/*
 * Checks that RecentFilesCommand keeps the most recently opened file first, holds no duplicates,
 * and drops files that no longer exist. It updates both its menu and the stored File1, File2, …
 * entries. The test clears those entries before it starts.
 */
using System.IO;
using System.Windows.Forms;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using Crownwood.Magic.Menus;
using Xunit;

namespace Tests.Framework
{
	[Collection("WorkBench")]
	public class RecentFilesTests
	{
		[Fact]
		public void RecentFilesAreMostRecentFirstAndMissingFilesDropOut()
		{
			var stored = new DataPersister("RecentFiles");
			// Deletes File1, File2, … up to the first missing one, so entries from earlier runs do
			// not show up in the list.
			for (int i = 1; stored.GetValue("File" + i) != null; i++)
				stored.DeleteAttribute("File" + i);
			string dir = Path.Combine(Path.GetTempPath(), "fwrecent");
			Directory.CreateDirectory(dir);
			string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt"), c = Path.Combine(dir, "c.txt");
			foreach (string f in new[] { a, b, c })
				File.WriteAllText(f, "");

			var command = new RecentFilesCommand("RecentFiles", "Recent &Files", Shortcut.None, "", -1);
			MenuCommand menu = command.CreateMenuItems()[0];
			command.UpdateRecentFilesRegistry(a);
			command.UpdateRecentFilesRegistry(b);
			command.UpdateRecentFilesRegistry(c);
			command.UpdateRecentFilesRegistry(a);
			// Opening a again moves it to the front rather than adding a second entry: a, b, c, a
			// gives a, c, b.
			Assert.Equal(new[] { a, c, b }, Menu(command, menu));

			File.Delete(c);
			// Updating with a file that has been deleted removes it, so two entries remain and
			// File3 is no longer stored.
			command.UpdateRecentFilesRegistry(c);
			Assert.Equal(new[] { a, b }, Menu(command, menu));
			Assert.Null(stored.GetValue("File3"));
		}

		static string[] Menu(RecentFilesCommand command, MenuCommand menu)
		{
			// Rebuilds the submenu. Each entry's text carries its 1-based number, and its Tag
			// holds the path.
			command.RecentFiles_Update(menu, null);
			var paths = new string[menu.MenuCommands.Count];
			for (int i = 0; i < paths.Length; i++)
			{
				Assert.StartsWith("&" + (i + 1) + " ", menu.MenuCommands[i].Text);
				paths[i] = (string)menu.MenuCommands[i].Tag;
			}
			return paths;
		}
	}
}
