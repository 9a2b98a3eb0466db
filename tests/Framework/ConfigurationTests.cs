/*
 * Checks what the command and item managers build from the configuration that Studio.Load reads:
 * labels, shortcuts, icons, menus, item states with overlaid icons, and focused commands.
 * Studio.Load runs once per process, so every test here shares the same singletons. Any command
 * state a test changes is put back before it ends.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Items;
using Crownwood.Magic.Menus;
using Xunit;

namespace Tests.Framework
{
	[Collection("WorkBench")]
	public class ConfigurationTests
	{
		public ConfigurationTests() { Studio.Load(); }

		[Fact]
		public void CommandsComeFromTheConfigurationWithShortcutIconAndState()
		{
			ICommand save = CommandManager.GetInstance().Get("FwSave");
			Assert.Equal("&Save", save.Label);
			// FwSave has an icon in the configuration, so it gets an index in the image list.
			Assert.True(save.ImageIndex >= 0);
			MenuCommand item = save.CreateMenuItems()[0];
			Assert.Equal(Shortcut.CtrlS, item.Shortcut);
			Assert.Equal("Saves", item.Description);

			// A menu item made earlier follows later changes to the command's Enabled and Label.
			// The values are restored afterwards because the CommandManager singleton is shared
			// with the other tests.
			save.Enabled = false;
			save.Label = "Save &As";
			Assert.False(item.Enabled);
			Assert.Equal("Save &As", item.Text);
			save.Enabled = true;
			save.Label = "&Save";

			// FwOdd's shortcut text "Ctrl+Nothing" does not parse, so its menu item has no
			// shortcut.
			Assert.Equal(Shortcut.None, CommandManager.GetInstance().Get("FwOdd").CreateMenuItems()[0].Shortcut);
			Assert.Null(CommandManager.GetInstance().Get("Unknown"));
		}

		[Fact]
		public void MenusAreBuiltFromFoldersCommandsAndSeparators()
		{
			var doc = new XmlDocument();
			doc.LoadXml("<MainMenu><MenuFolder name='&amp;File'><MenuCommand command='FwSave'/><Separator/>" +
				"<MenuCommand command='Unknown'/><MenuFolder name='Sub'/></MenuFolder></MainMenu>");
			var menus = new MenuCommandCollection();
			WorkBench.AddMenus(menus, doc.DocumentElement);

			Assert.Equal(1, menus.Count);
			MenuCommandCollection file = menus[0].MenuCommands;
			// The command with id Unknown is left out. The separator shows as "-", and the empty
			// folder "Sub" is still added.
			Assert.Equal(new[] { "&Save", "-", "Sub" }, new[] { file[0].Text, file[1].Text, file[2].Text });
		}

		[Fact]
		public void ItemsHaveTheirClassStatesAndOverlaidIcons()
		{
			IItem item = ItemManager.GetInstance().Get("FwFile");
			Assert.IsType<FileItem>(item);
			Assert.Equal("A file", item.Description);

			int normal = item.GetImageIndex("default"), checkedIn = item.GetImageIndex("CheckedIn");
			Assert.NotEqual(normal, checkedIn);
			// A state the item does not define falls back to the default icon.
			Assert.Equal(normal, item.GetImageIndex("NoSuchState"));

			// The state's icon is drawn over the default one, its top left colour left out.
			var image = (Bitmap)ItemManager.GetInstance().GetImageList(new Size(16, 16)).Images[checkedIn];
			// The blue icon is magenta except its bottom right pixel, so leaving out its top left
			// colour lets the red default show everywhere else.
			Assert.Equal(Color.Red.ToArgb(), image.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(15, 15).ToArgb());
		}

		[Fact]
		public void FocusedCommandRunsTheHandlerOfTheFocusedControl()
		{
			var command = new FocusedCommand("FwFocused", "Focused", Shortcut.None, "", -1);
			var form = new Form();
			var first = new Target(); var second = new Target();
			form.Controls.AddRange(new Control[] { first, second });
			// Both controls subscribe, but only the handler whose target has focus is expected to
			// run.
			command.Click += first.Handle;
			command.Click += second.Handle;
			form.Show();
			try
			{
				second.Focus();
				// Lets the focus change be processed before the command fires.
				Application.DoEvents();
				command.TriggerClick();
				Assert.Equal(0, first.Clicks);
				Assert.Equal(1, second.Clicks);
			}
			finally { form.Close(); }
		}

		/// <summary>
		/// A TextBox, so it can take focus inside the form.
		/// </summary>
		class Target : TextBox
		{
			public int Clicks;
			public void Handle(ICommand c) { Clicks++; }
		}
	}
}
