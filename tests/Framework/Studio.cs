using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AlvaTra.Studio.Framework;
using AlvaTra.Studio.Framework.Commands;
using AlvaTra.Studio.Framework.Items;
using AlvaTra.Studio.Framework.Plugins;
using Xunit;

namespace Tests.Framework
{
	/// <summary>Tests that use the workbench and the framework's singletons run one at a time.</summary>
	[CollectionDefinition("WorkBench")]
	public class WorkBenchCollection { }

	/// <summary>
	/// Loads one configuration document into the command and item managers, as the studio does at
	/// start-up (once per process: the managers are singletons), and adds the Output pad.
	/// </summary>
	public static class Studio
	{
		static bool s_loaded;
		public static string Dir = Path.Combine(Path.GetTempPath(), "fwtests");

		public static void Load()
		{
			if (s_loaded)
				return;
			s_loaded = true;
			Directory.CreateDirectory(Dir);
			string red = Icon(Color.Red, "red.bmp"), blue = Icon(Color.Blue, "blue.bmp");
			var doc = new XmlDocument();
			doc.LoadXml(@"<StudioConfiguration>
  <Commands>
    <Command id='FwSave'><Label>&amp;Save</Label><ShortCut>Ctrl+S</ShortCut><Description>Saves</Description><Icon>" + red + @"</Icon></Command>
    <Command id='FwOdd'><Label>Odd</Label><ShortCut>Ctrl+Nothing</ShortCut></Command>
    <Command id='Output'><Label>&amp;Output</Label></Command>
  </Commands>
  <ContextMenus>
    <ContextMenu id='FwMenu'><MenuCommand command='FwSave'/><Separator/><MenuCommand command='Unknown'/></ContextMenu>
  </ContextMenus>
  <Items>
    <Item id='FwFile'><Class>AlvaTra.Studio.Framework.Items.FileItem</Class><Description>A file</Description>
      <ContextMenu menu='FwMenu'/><Icon>" + red + @"</Icon>
      <State name='CheckedIn'><Icon overlay='True'>" + blue + @"</Icon></State></Item>
  </Items>
</StudioConfiguration>");
			CommandManager.GetInstance().Initialize(doc, null);
			ItemManager.GetInstance().Initialize(doc, null);
			ProcessManager.GetInstance().Initialize("Output", "output.html");
		}

		/// <summary>A 16x16 bitmap file; a blue one is magenta (its transparent colour) but for the bottom right pixel.</summary>
		static string Icon(Color color, string name)
		{
			string path = Path.Combine(Dir, name);
			using (var b = new Bitmap(16, 16))
			{
				for (int x = 0; x < 16; x++)
					for (int y = 0; y < 16; y++)
						b.SetPixel(x, y, color == Color.Blue && (x < 15 || y < 15) ? Color.Magenta : color);
				b.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
			}
			return path;
		}

		public static Control Find(Control parent, string name)
		{
			foreach (Control c in parent.Controls)
			{
				Control found = c.Name == name ? c : Find(c, name);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	/// <summary>An editor plug-in the plug-in manager finds in Tests.dll beside the program.</summary>
	public class FwTestEditorPlugin : IEditorPlugin
	{
		public static string Created;
		public PluginType Type { get { return PluginType.Editor; } }
		public string Name { get { return "Framework test editor"; } }
		public bool Supports(string key) { return key.EndsWith(".fwtest"); }
		public IEditor CreateEditorInstance(string fileName) { Created = fileName; return null; }
	}
}
