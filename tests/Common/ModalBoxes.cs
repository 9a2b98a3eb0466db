using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.Common
{
	/// <summary>
	/// Runs code that may show modal message boxes on the calling thread, and closes each box as it
	/// appears, keeping its text (Mono's message box form holds it in msgbox_text).
	/// </summary>
	public static class ModalBoxes
	{
		public static List<string> Run(Action action)
		{
			var texts = new List<string>();
			var timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				var open = new List<Form>();
				foreach (Form f in Application.OpenForms)
					open.Add(f);
				foreach (Form f in open)
				{
					if (!f.Modal)
						continue;
					FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
					f.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}
	}
}
