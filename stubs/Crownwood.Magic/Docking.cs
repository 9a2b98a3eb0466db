// Stand-in for the UI library's docking: pads (contents) dock at the sides of a form around an
// inner control, show and hide, float in tool windows, and save their layout to a file.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Crownwood.Magic.Common;

namespace Crownwood.Magic.Docking
{
	public enum State { Floating, DockTop, DockBottom, DockLeft, DockRight }

	public class Restore { }

	public class RestoreContent : Restore
	{
		private Content m_content;

		public RestoreContent(Content content)
		{
			m_content = content;
		}

		public Content Content { get { return m_content; } }
	}

	/// <summary>Where a content goes when it is shown.</summary>
	public class RestoreContentState : RestoreContent
	{
		private State m_state;

		public RestoreContentState(State state, Content content) : base(content)
		{
			m_state = state;
		}

		public State State { get { return m_state; } }
	}

	/// <summary>A pad: a control with a title that the manager docks, floats, shows and hides.</summary>
	public class Content
	{
		private DockingManager m_manager;
		private string m_title = "";
		private string m_fullTitle = "";
		private Control m_control;
		private ImageList m_imageList;
		private int m_imageIndex = -1;
		private Restore m_defaultRestore;
		private Restore m_dockingRestore;
		internal State m_state = State.DockLeft;
		internal bool m_visible;

		public Content(DockingManager manager)
		{
			m_manager = manager;
		}

		public string Title { get { return m_title; } set { m_title = value; } }

		public string FullTitle
		{
			get { return m_fullTitle; }
			set
			{
				m_fullTitle = value;
				if (m_manager != null)
				{
					m_manager.TitleChanged(this);
				}
			}
		}

		public Control Control { get { return m_control; } set { m_control = value; } }
		/// <summary>
		/// The image list and index are only stored in this stub and never drawn on a tab, caption
		/// or floating window; the library shows that image beside the pad's title.
		/// </summary>
		public ImageList ImageList { get { return m_imageList; } set { m_imageList = value; } }
		public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; } }

		public Restore DefaultRestore
		{
			get { return m_defaultRestore; }
			set { m_defaultRestore = value; TakeState(value); }
		}

		public Restore DockingRestore
		{
			get { return m_dockingRestore; }
			set { m_dockingRestore = value; TakeState(value); }
		}

		public bool Visible { get { return m_visible; } }

		/// <summary>Makes this content the one shown in its host.</summary>
		public void BringToFront()
		{
			if (m_manager != null && m_visible)
			{
				m_manager.BringToFront(this);
			}
		}

		private void TakeState(Restore restore)
		{
			RestoreContentState rcs = restore as RestoreContentState;
			if (rcs != null)
			{
				m_state = rcs.State;
			}
		}
	}

	public class ManagerContentCollection : CollectionBase
	{
		public Content Add(Content content)
		{
			List.Add(content);
			return content;
		}

		public Content this[int index] { get { return (Content)List[index]; } }

		/// <summary>The content with this title, or null.</summary>
		public Content this[string title]
		{
			get
			{
				foreach (Content content in List)
				{
					if (content.Title == title)
					{
						return content;
					}
				}
				return null;
			}
		}
	}

	/// <summary>
	/// Docks contents at the sides of a container between the inner control (which fills the
	/// rest) and the outer control (which stays outside every pad). Contents of one side share
	/// one host with a tab each, a caption with a hide button and a splitter against the inner
	/// area; floating contents get a tool window.
	/// </summary>
	public class DockingManager
	{
		public delegate void SaveCustomConfigHandler(XmlTextWriter xmlOut);
		public delegate void LoadCustomConfigHandler(XmlTextReader xmlIn);

		public event SaveCustomConfigHandler SaveCustomConfig;
		public event LoadCustomConfigHandler LoadCustomConfig;

		private ContainerControl m_container;
		private Control m_innerControl;
		private Control m_outerControl;
		private ManagerContentCollection m_contents = new ManagerContentCollection();
		private Hashtable m_hosts = new Hashtable();      // State -> DockHost
		private Hashtable m_floats = new Hashtable();     // Content -> Form
		private Hashtable m_sizes = new Hashtable();      // State -> width or height

		/// <summary>
		/// The VisualStyle argument is ignored, so every pad looks the same here; in the library it
		/// picks between the IDE and the Plain look of the docking windows.
		/// </summary>
		public DockingManager(ContainerControl container, VisualStyle vs)
		{
			m_container = container;
		}

		public Control InnerControl { get { return m_innerControl; } set { m_innerControl = value; } }
		public Control OuterControl { get { return m_outerControl; } set { m_outerControl = value; } }
		public ManagerContentCollection Contents { get { return m_contents; } }

		/// <summary>Shows a hidden content at its side. False when it was already shown.</summary>
		public bool ShowContent(Content content)
		{
			if (content.m_visible)
			{
				return false;
			}
			content.m_visible = true;
			if (content.m_state == State.Floating)
			{
				Form form = new Form();
				form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				form.ShowInTaskbar = false;
				form.Text = content.FullTitle;
				form.Size = new Size(250, 200);
				form.StartPosition = FormStartPosition.CenterParent;
				form.Owner = m_container as Form;
				content.Control.Dock = DockStyle.Fill;
				form.Controls.Add(content.Control);
				form.Closing += delegate(object s, System.ComponentModel.CancelEventArgs e)
				{
					e.Cancel = true;
					HideContent(content);
				};
				m_floats[content] = form;
				Form owner = m_container as Form;
				if (owner != null && !owner.Visible)
				{
					// Shown after its owner, so it stays above it.
					EventHandler showOnce = null;
					showOnce = delegate
					{
						owner.VisibleChanged -= showOnce;
						if (m_floats[content] == form)
						{
							form.Show();
						}
					};
					owner.VisibleChanged += showOnce;
				}
				else
				{
					form.Show();
				}
			}
			else
			{
				GetHost(content.m_state).Add(content);
			}
			return true;
		}

		/// <summary>Takes a shown content out of view. False when it was already hidden.</summary>
		public bool HideContent(Content content)
		{
			if (!content.m_visible)
			{
				return false;
			}
			content.m_visible = false;
			Form form = (Form)m_floats[content];
			if (form != null)
			{
				m_floats.Remove(content);
				form.Controls.Remove(content.Control);
				form.Hide();
				form.Dispose();
			}
			else
			{
				DockHost host = (DockHost)m_hosts[content.m_state];
				if (host != null)
				{
					host.Remove(content);
				}
			}
			return true;
		}

		internal void BringToFront(Content content)
		{
			Form form = (Form)m_floats[content];
			if (form != null)
			{
				form.Activate();
			}
			else
			{
				DockHost host = (DockHost)m_hosts[content.m_state];
				if (host != null)
				{
					host.Select(content);
				}
			}
		}

		internal void TitleChanged(Content content)
		{
			Form form = (Form)m_floats[content];
			if (form != null)
			{
				form.Text = content.FullTitle;
			}
			DockHost host = (DockHost)m_hosts[content.m_state];
			if (host != null)
			{
				host.TitleChanged(content);
			}
		}

		private DockHost GetHost(State state)
		{
			DockHost host = (DockHost)m_hosts[state];
			if (host == null)
			{
				object size = m_sizes[state];
				host = new DockHost(this, state, size == null ? 0 : (int)size);
				m_hosts[state] = host;
				// Between the inner and the outer control in the z-order: docked after the outer
				// control and before the inner one, which fills what is left.
				m_container.Controls.Add(host);
				m_container.Controls.Add(host.Splitter);
				if (m_innerControl != null && m_innerControl.Parent == m_container)
				{
					int inner = m_container.Controls.GetChildIndex(m_innerControl);
					m_container.Controls.SetChildIndex(host.Splitter, inner + 1);
					m_container.Controls.SetChildIndex(host, inner + 2);
				}
			}
			return host;
		}

		public void SaveConfigToFile(string filename)
		{
			XmlTextWriter xmlOut = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
			try
			{
				xmlOut.Formatting = Formatting.Indented;
				xmlOut.WriteStartDocument();
				xmlOut.WriteStartElement("DockingConfig");
				foreach (DockHost host in m_hosts.Values)
				{
					m_sizes[host.State] = host.Extent;
				}
				foreach (DictionaryEntry entry in m_sizes)
				{
					xmlOut.WriteStartElement("Host");
					xmlOut.WriteAttributeString("State", entry.Key.ToString());
					xmlOut.WriteAttributeString("Size", entry.Value.ToString());
					xmlOut.WriteEndElement();
				}
				foreach (Content content in m_contents)
				{
					xmlOut.WriteStartElement("Content");
					xmlOut.WriteAttributeString("Title", content.Title);
					xmlOut.WriteAttributeString("State", content.m_state.ToString());
					xmlOut.WriteAttributeString("Visible", content.Visible.ToString());
					xmlOut.WriteEndElement();
				}
				xmlOut.WriteStartElement("CustomToSave");
				if (SaveCustomConfig != null)
				{
					SaveCustomConfig(xmlOut);
				}
				xmlOut.WriteEndElement();
				xmlOut.WriteEndElement();
				xmlOut.WriteEndDocument();
			}
			finally
			{
				xmlOut.Close();
			}
		}

		/// <summary>
		/// Restores sides, sizes and visibility saved by SaveConfigToFile. Throws when the file is
		/// missing or is not a layout file; nothing is changed then.
		/// </summary>
		public void LoadConfigFromFile(string filename)
		{
			Hashtable states = new Hashtable();
			Hashtable visible = new Hashtable();
			XmlTextReader xmlIn = new XmlTextReader(filename);
			try
			{
				xmlIn.WhitespaceHandling = WhitespaceHandling.None;
				xmlIn.MoveToContent();
				if (xmlIn.Name != "DockingConfig")
				{
					throw new XmlException("Not a docking layout file: " + filename);
				}
				while (xmlIn.Read())
				{
					if (xmlIn.NodeType != XmlNodeType.Element)
					{
						continue;
					}
					switch (xmlIn.Name)
					{
						case "Host":
							m_sizes[Enum.Parse(typeof(State), xmlIn.GetAttribute("State"))] =
								Int32.Parse(xmlIn.GetAttribute("Size"));
							break;
						case "Content":
							string title = xmlIn.GetAttribute("Title");
							states[title] = Enum.Parse(typeof(State), xmlIn.GetAttribute("State"));
							visible[title] = Boolean.Parse(xmlIn.GetAttribute("Visible"));
							break;
						case "CustomToSave":
							if (!xmlIn.IsEmptyElement && xmlIn.Read() && xmlIn.NodeType == XmlNodeType.Element &&
								LoadCustomConfig != null)
							{
								LoadCustomConfig(xmlIn);
							}
							break;
					}
				}
			}
			finally
			{
				xmlIn.Close();
			}

			foreach (Content content in m_contents)
			{
				if (states.Contains(content.Title))
				{
					HideContent(content);
					content.m_state = (State)states[content.Title];
					if ((bool)visible[content.Title])
					{
						ShowContent(content);
					}
				}
			}
			foreach (DockHost host in m_hosts.Values)
			{
				object size = m_sizes[host.State];
				if (size != null)
				{
					host.Extent = (int)size;
				}
			}
		}

		/// <summary>The panel of one side: a caption with a hide button, and a tab per content.</summary>
		private class DockHost : Panel
		{
			/// <summary>
			/// Here the user can only hide a pad from this panel, never drag it to another side or
			/// out into a floating window as the library allows. A pad's side or floating state
			/// comes only from DefaultRestore, DockingRestore or a loaded layout file.
			/// </summary>
			private DockingManager m_manager;
			private State m_state;
			private Label m_caption = new Label();
			private System.Windows.Forms.TabControl m_tabs = new System.Windows.Forms.TabControl();
			internal Splitter Splitter = new Splitter();

			internal DockHost(DockingManager manager, State state, int extent)
			{
				m_manager = manager;
				m_state = state;
				DockStyle dock = state == State.DockTop ? DockStyle.Top : state == State.DockBottom ? DockStyle.Bottom :
					state == State.DockRight ? DockStyle.Right : DockStyle.Left;
				Dock = dock;
				Splitter.Dock = dock;
				Extent = extent > 0 ? extent : (dock == DockStyle.Left || dock == DockStyle.Right ? 200 : 150);

				Label hide = new Label();
				hide.Text = "X";
				hide.TextAlign = ContentAlignment.MiddleCenter;
				hide.Dock = DockStyle.Right;
				hide.Width = 18;
				hide.ForeColor = SystemColors.InactiveCaptionText;
				hide.Click += new EventHandler(HideClick);

				Panel header = new Panel();
				header.Dock = DockStyle.Top;
				header.Height = 18;
				header.BackColor = SystemColors.InactiveCaption;
				m_caption.Dock = DockStyle.Fill;
				m_caption.ForeColor = SystemColors.InactiveCaptionText;
				m_caption.TextAlign = ContentAlignment.MiddleLeft;
				header.Controls.Add(m_caption);
				header.Controls.Add(hide);

				m_tabs.Dock = DockStyle.Fill;
				m_tabs.Alignment = TabAlignment.Bottom;
				m_tabs.SelectedIndexChanged += new EventHandler(TabChanged);
				Controls.Add(m_tabs);
				Controls.Add(header);
			}

			internal State State { get { return m_state; } }

			internal int Extent
			{
				get { return Dock == DockStyle.Left || Dock == DockStyle.Right ? Width : Height; }
				set
				{
					if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = value;
					else Height = value;
				}
			}

			internal void Add(Content content)
			{
				System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage(content.FullTitle);
				page.Tag = content;
				content.Control.Dock = DockStyle.Fill;
				page.Controls.Add(content.Control);
				m_tabs.TabPages.Add(page);
				m_tabs.SelectedTab = page;
				Visible = true;
				Splitter.Visible = true;
				UpdateCaption();
			}

			internal void Remove(Content content)
			{
				System.Windows.Forms.TabPage page = Find(content);
				if (page != null)
				{
					page.Controls.Remove(content.Control);
					m_tabs.TabPages.Remove(page);
					page.Dispose();
				}
				if (m_tabs.TabPages.Count == 0)
				{
					Visible = false;
					Splitter.Visible = false;
				}
				UpdateCaption();
			}

			internal void Select(Content content)
			{
				System.Windows.Forms.TabPage page = Find(content);
				if (page != null)
				{
					m_tabs.SelectedTab = page;
				}
				UpdateCaption();
			}

			internal void TitleChanged(Content content)
			{
				System.Windows.Forms.TabPage page = Find(content);
				if (page != null)
				{
					page.Text = content.FullTitle;
				}
				UpdateCaption();
			}

			private System.Windows.Forms.TabPage Find(Content content)
			{
				foreach (System.Windows.Forms.TabPage page in m_tabs.TabPages)
				{
					if (page.Tag == content)
					{
						return page;
					}
				}
				return null;
			}

			private void UpdateCaption()
			{
				Content content = m_tabs.SelectedTab == null ? null : (Content)m_tabs.SelectedTab.Tag;
				m_caption.Text = content == null ? "" : content.FullTitle;
			}

			private void TabChanged(object sender, EventArgs e)
			{
				UpdateCaption();
			}

			private void HideClick(object sender, EventArgs e)
			{
				if (m_tabs.SelectedTab != null)
				{
					m_manager.HideContent((Content)m_tabs.SelectedTab.Tag);
				}
			}
		}
	}
}
