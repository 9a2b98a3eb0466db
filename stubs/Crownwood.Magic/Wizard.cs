// Stand-in for the UI library's wizard: pages stepped with Back and Next, Finish and Cancel
// buttons, a header with title, subtitle and picture, and the dialog form that hosts it.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
	public class WizardPage : TabPage
	{
		public string CaptionTitle { get; set; }
		public string SubTitle { get; set; }
		/// <summary>True hides the header while this page shows.</summary>
		public bool FullPage { get; set; }
	}

	public class WizardPageCollection : CollectionBase
	{
		internal event EventHandler Changed;

		public WizardPage this[int index] { get { return (WizardPage)List[index]; } }

		public WizardPage Add(WizardPage page)
		{
			List.Add(page);
			return page;
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
			{
				List.Add(page);
			}
		}

		public int IndexOf(WizardPage page)
		{
			return List.IndexOf(page);
		}

		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// Shows one page at a time. Changing SelectedIndex, by the buttons or by code (also inside
	/// an enter handler), raises WizardPageLeave for the old page, makes the new one current and
	/// then raises WizardPageEnter for it.
	/// </summary>
	public class WizardControl : UserControl
	{
		/// <summary>Default lets the control decide; Yes/Enable and No/Disable hold until set again.</summary>
		public enum Status { Default, Yes, No, Enable = Yes, Disable = No }

		public enum Profiles { Default, Install, Configure }

		public delegate void WizardPageHandler(WizardPage wp, WizardControl wc);

		public event WizardPageHandler WizardPageEnter;
		public event WizardPageHandler WizardPageLeave;
		internal event EventHandler CancelClick;
		internal event EventHandler FinishClick;
		internal event EventHandler PageShown;

		private WizardPageCollection m_pages = new WizardPageCollection();
		private int m_selectedIndex = -1;
		private WizardPage m_current;
		private Status m_next, m_back, m_cancel, m_finish;
		private Panel m_header = new Panel();
		private Label m_title = new Label();
		private Label m_subTitle = new Label();
		private PictureBox m_picture = new PictureBox();
		private Panel m_pageArea = new Panel();
		private Panel m_buttons = new Panel();
		private Button m_backButton = new Button();
		private Button m_nextButton = new Button();
		private Button m_finishButton = new Button();
		private Button m_cancelButton = new Button();

		public WizardControl()
		{
			m_header.Dock = DockStyle.Top;
			m_header.Height = 60;
			m_header.BackColor = SystemColors.Window;
			m_picture.Dock = DockStyle.Right;
			m_picture.Width = 64;
			m_picture.SizeMode = PictureBoxSizeMode.CenterImage;
			m_title.Font = new Font(Font, FontStyle.Bold);
			m_title.SetBounds(10, 8, 400, 20);
			m_subTitle.SetBounds(24, 30, 400, 26);
			m_header.Controls.AddRange(new Control[] { m_picture, m_title, m_subTitle });

			m_buttons.Dock = DockStyle.Bottom;
			m_buttons.Height = 40;
			SetButton(m_backButton, "< Back", new EventHandler(BackClicked));
			SetButton(m_nextButton, "Next >", new EventHandler(NextClicked));
			SetButton(m_finishButton, "Finish", new EventHandler(FinishClicked));
			SetButton(m_cancelButton, "Cancel", new EventHandler(CancelClicked));
			m_buttons.Layout += new LayoutEventHandler(PlaceButtons);

			m_pageArea.Dock = DockStyle.Fill;
			Controls.Add(m_pageArea);
			Controls.Add(m_header);
			Controls.Add(m_buttons);

			m_pages.Changed += new EventHandler(PagesChanged);
			UpdateButtons();
		}

		public WizardPageCollection WizardPages { get { return m_pages; } }
		public Profiles Profile { get; set; }
		public Image Picture { get { return m_picture.Image; } set { m_picture.Image = value; } }
		public string Title { get { return m_title.Text; } set { m_title.Text = value; } }
		public string ButtonNextText { get { return m_nextButton.Text; } set { m_nextButton.Text = value; } }
		public Status EnableNextButton { get { return m_next; } set { m_next = value; UpdateButtons(); } }
		public Status EnableBackButton { get { return m_back; } set { m_back = value; UpdateButtons(); } }
		public Status EnableCancelButton { get { return m_cancel; } set { m_cancel = value; UpdateButtons(); } }
		public Status EnableFinishButton { get { return m_finish; } set { m_finish = value; UpdateButtons(); } }

		/// <summary>The current page's index. Accepted before any page exists.</summary>
		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set
			{
				if (m_pages.Count == 0)
				{
					m_selectedIndex = value;
					return;
				}
				if (value < 0 || value >= m_pages.Count || (value == m_selectedIndex && Current != null))
				{
					return;
				}
				WizardPage old = Current;
				if (old != null && WizardPageLeave != null)
				{
					WizardPageLeave(old, this);
				}
				ShowPage(value);
				if (WizardPageEnter != null)
				{
					WizardPageEnter(m_pages[value], this);
				}
				UpdateButtons();
			}
		}

		// The page shown, null until pages exist.
		private WizardPage Current { get { return m_current; } }

		private void ShowPage(int index)
		{
			m_selectedIndex = index;
			WizardPage page = m_pages[index];
			m_current = page;
			foreach (WizardPage other in m_pages)
			{
				other.Visible = other == page;
			}
			m_header.Visible = !page.FullPage;
			m_subTitle.Text = page.SubTitle;
			UpdateButtons();
			if (PageShown != null)
			{
				PageShown(this, EventArgs.Empty);
			}
		}

		private void PagesChanged(object sender, EventArgs e)
		{
			foreach (WizardPage page in m_pages)
			{
				if (page.Parent != m_pageArea)
				{
					page.Dock = DockStyle.Fill;
					page.Visible = false;
					m_pageArea.Controls.Add(page);
				}
			}
			if (m_pages.Count > 0)
			{
				ShowPage(Math.Max(0, Math.Min(m_selectedIndex, m_pages.Count - 1)));
			}
		}

		private void UpdateButtons()
		{
			bool first = m_selectedIndex <= 0;
			bool last = m_selectedIndex >= m_pages.Count - 1;
			m_backButton.Enabled = Decide(m_back, !first);
			m_nextButton.Enabled = Decide(m_next, !last);
			m_finishButton.Enabled = Decide(m_finish, last);
			m_cancelButton.Enabled = Decide(m_cancel, true);
		}

		private static bool Decide(Status status, bool byDefault)
		{
			return status == Status.Default ? byDefault : status == Status.Yes;
		}

		private void SetButton(Button button, string text, EventHandler click)
		{
			button.Text = text;
			button.Size = new Size(75, 23);
			button.Click += click;
			m_buttons.Controls.Add(button);
		}

		private void PlaceButtons(object sender, LayoutEventArgs e)
		{
			int x = m_buttons.Width - 8;
			foreach (Button button in new Button[] { m_cancelButton, m_finishButton, m_nextButton, m_backButton })
			{
				x -= button.Width + (button == m_finishButton ? 12 : 4);
				button.Location = new Point(x, 8);
			}
		}

		private void BackClicked(object sender, EventArgs e)
		{
			SelectedIndex = m_selectedIndex - 1;
		}

		private void NextClicked(object sender, EventArgs e)
		{
			if (m_selectedIndex < m_pages.Count - 1)
			{
				SelectedIndex = m_selectedIndex + 1;
			}
		}

		private void FinishClicked(object sender, EventArgs e)
		{
			if (FinishClick != null)
			{
				FinishClick(sender, e);
			}
		}

		private void CancelClicked(object sender, EventArgs e)
		{
			if (CancelClick != null)
			{
				CancelClick(sender, e);
			}
		}

		internal string CurrentCaptionTitle { get { return Current == null ? null : Current.CaptionTitle; } }
	}
}

namespace Crownwood.Magic.Forms
{
	using Crownwood.Magic.Controls;

	/// <summary>
	/// A dialog filled by a wizard control, which exists before a subclass builds its pages.
	/// Finish closes it with OK, Cancel (through OnCancelClick) with Cancel.
	/// </summary>
	public class WizardDialog : Form
	{
		public enum TitleModes { None, Steps }

		protected WizardControl wizardControl;
		private TitleModes m_titleMode;
		private string m_baseText;

		public WizardDialog()
		{
			wizardControl = new WizardControl();
			wizardControl.Dock = DockStyle.Fill;
			wizardControl.CancelClick += new EventHandler(OnCancelClick);
			wizardControl.FinishClick += new EventHandler(OnFinishClick);
			wizardControl.PageShown += new EventHandler(OnPageShown);
			Controls.Add(wizardControl);
		}

		/// <summary>Steps shows the current page's caption title after the dialog's own text.</summary>
		public TitleModes TitleMode { get { return m_titleMode; } set { m_titleMode = value; OnPageShown(this, EventArgs.Empty); } }

		protected virtual void OnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected virtual void OnFinishClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!m_settingText)
			{
				m_baseText = Text;
				OnPageShown(this, EventArgs.Empty);
			}
		}

		private bool m_settingText;

		private void OnPageShown(object sender, EventArgs e)
		{
			string step = wizardControl.CurrentCaptionTitle;
			if (m_titleMode != TitleModes.Steps || m_baseText == null || step == null || step.Length == 0)
			{
				return;
			}
			m_settingText = true;
			Text = m_baseText + " - " + step;
			m_settingText = false;
		}
	}
}
