using System;
using System.Drawing;
using System.Windows.Forms;

namespace XConsoleControl {
	/// <summary>
	/// The questionnaire's bars and grid: the caption bar shows the host's question tabs, its
	/// actions, layout and Close; the grid shows the current tab's questions, one a row.
	/// </summary>
	public partial class QuestionnairePage {
		private Question currentQuestion;

		public QuestionnairePage() {
			questions = new Questions();
			questionTabs = new QuestionTabs();

			infoView = new CellHighlightGridView();
			infoView.Dock = DockStyle.Fill;
			infoView.VirtualMode = true;
			infoView.AllowUserToAddRows = false;
			infoView.AllowUserToDeleteRows = false;
			infoView.AllowUserToResizeRows = false;
			infoView.RowHeadersVisible = false;
			infoView.ColumnHeadersVisible = false;
			infoView.MultiSelect = false;
			infoView.SelectionMode = DataGridViewSelectionMode.CellSelect;
			infoView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			infoView.BackgroundColor = SystemColors.Window;
			infoView.BorderStyle = BorderStyle.None;
			infoView.DefaultCellStyle.DataSourceNullValue = null;
			infoView.Columns.Add(new DataGridViewTextBoxColumn { ReadOnly = true, FillWeight = 40 });
			infoView.Columns.Add(new DataGridViewTextBoxColumn { FillWeight = 60 });
			infoView.CellValueNeeded += infoView_CellValueNeeded;
			infoView.CellValuePushed += infoView_CellValuePushed;
			infoView.CellContentClick += infoView_CellContentClick;
			infoView.RowEnter += infoView_RowEnter;
			Controls.Add(infoView);

			queNavigationCaptionBar_ActionBar = new ActionMenuHost();
			queNavigationCaptionBar_ActionBar.Dock = DockStyle.Top;
			queNavigationCaptionBar_ActionBar.Height = 32;
			queNavigationCaptionBar_ActionBar.BackColor = ResourceHolder.Settings.ActionBarBkColor;
			queNavigationCaptionBar_ActionBar.Resize += queNavigationCaptionBar_ActionBar_Resize;
			Controls.Add(queNavigationCaptionBar_ActionBar);
		}

		/// <summary>
		/// Once in the console (the host has subscribed by then), the page builds its caption bar and
		/// selects the first tab unless the host selected one.
		/// </summary>
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			if (Parent != null) {
				RefreshCaptionBar();
				if (currentQuestionTabId == null && questionTabs.Count > 0) {
					SelectQuestionTab(questionTabs[0].Id, 0);
				}
			}
		}

		/// <summary>
		/// Close and the host's actions show at once when the caption bar is built.
		/// </summary>
		public new bool EnableClose {
			get { return enableClose; }
			set {
				enableClose = value;
				if (Parent != null) {
					RefreshCaptionBar();
				}
			}
		}

		public new bool FullScreen {
			get { return fullScreen; }
			set {
				fullScreen = value;
				if (Parent != null) {
					RefreshCaptionBar();
				}
			}
		}

		/// <summary>
		/// Asks the host for its actions first, then shows the tabs (Tag = the tab's id, Id = its
		/// index), the Tabs button for those that do not fit, the actions (hidden in full screen),
		/// layout and Close.
		/// </summary>
		private void RefreshCaptionBar() {
			if (QuestionnaireToolBarPopulate != null) {
				QuestionnaireToolBarPopulate();
			}
			Strings strings = ResourceHolder.Strings;
			ButtonCollection buttons = new ButtonCollection();
			for (int i = 0; i < questionTabs.Count; i++) {
				ActionBarButtonEventArgs tabButton = new ActionBarButtonEventArgs();
				tabButton.Text = questionTabs[i].Text;
				tabButton.Tag = questionTabs[i].Id;
				tabButton.Id = i;
				tabButton.Command = "SelectTab";
				tabButton.Selected = questionTabs[i].Id == currentQuestionTabId;
				buttons.Add(tabButton);
			}
			buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(strings.Tabs, UiResourceKeys.Tabs), Command = "ShowMenuTabs", Visible = false });
			foreach (ActionBarButtonEventArgs actionButton in CreateActionButtons(fullScreen ? null : actions)) {
				buttons.Add(actionButton);
			}
			buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(strings.Expand, UiResourceKeys.Expand), Command = "ActionLayout", Selected = fullScreen });
			if (enableClose) {
				buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(strings.TipClose, UiResourceKeys.TipClose), Command = "ActionClose" });
			}
			queNavigationCaptionBar_ActionBar.Buttons = buttons;
			FitQuestionTabs();
		}

		private void queNavigationCaptionBar_ActionBar_Resize(object sender, EventArgs e) {
			FitQuestionTabs();
		}

		/// <summary>
		/// Shows the tabs while the bar holds them all; else hides tabs from the last one until the
		/// rest fits with the Tabs button, which opens every tab as a menu.
		/// </summary>
		private void FitQuestionTabs() {
			ActionMenuHost bar = queNavigationCaptionBar_ActionBar;
			ActionBarButtonEventArgs menuButton = null;
			foreach (ActionBarButtonEventArgs button in bar.Buttons) {
				if (button.Command == "SelectTab") {
					button.Visible = true;
				} else if (button.Command == "ShowMenuTabs") {
					menuButton = button;
					button.Visible = false;
				}
			}
			using (Graphics g = bar.CreateGraphics()) {
				for (int i = bar.Buttons.Count - 1; i >= 0 && !CaptionBarFits(g); i--) {
					if (bar.Buttons[i].Command == "SelectTab") {
						menuButton.Visible = true;
						bar.Buttons[i].Visible = false;
					}
				}
			}
			bar.Invalidate();
		}

		private bool CaptionBarFits(Graphics g) {
			ActionMenuHost bar = queNavigationCaptionBar_ActionBar;
			bar.LayoutButtons(g);
			for (int i = bar.Buttons.Count - 1; i >= 0; i--) {
				if (bar.Buttons[i].Visible) {
					return bar.Buttons[i].Left + bar.Buttons[i].Width <= bar.Width;
				}
			}
			return true;
		}

		/// <summary>
		/// Selects the tab of that id as a click of its button would.
		/// </summary>
		internal void SelectQuestionTab(string tabId) {
			int buttonId = -1;
			for (int i = 0; i < questionTabs.Count; i++) {
				if (questionTabs[i].Id == tabId) {
					buttonId = i;
				}
			}
			SelectQuestionTab(tabId, buttonId);
		}

		/// <summary>
		/// Shows the page's Questions, one a row; when the rows already are these questions, they
		/// show their current values again.
		/// </summary>
		internal void RepaintQuestions() {
			bool sameQuestions = infoView.Rows.Count == questions.Count;
			for (int i = 0; sameQuestions && i < questions.Count; i++) {
				sameQuestions = infoView.Rows[i].Tag == questions[i];
			}
			if (!sameQuestions) {
				infoView.Rows.Clear();
				foreach (Question question in questions) {
					infoView.Rows.Add(CreateQuestionRow(question));
				}
			}
			infoView.Invalidate();
		}

		/// <summary>
		/// The type of the question's Value as its ValueType says: "String" (the default),
		/// "Integer", "Double", "Date" or "Boolean", in any case.
		/// </summary>
		private static Type QuestionValueType(Question question) {
			switch ((question.ValueType ?? "").ToLowerInvariant()) {
				case "integer":
					return typeof(int);
				case "double":
					return typeof(double);
				case "date":
					return typeof(DateTime);
				case "boolean":
					return typeof(bool);
				default:
					return typeof(string);
			}
		}

		/// <summary>
		/// The question's row: its title, and its value as a check box for a Boolean, else as text
		/// (numbers to the right), in the question's colours.
		/// </summary>
		private static DataGridViewRow CreateQuestionRow(Question question) {
			Type valueType = QuestionValueType(question);
			DataGridViewCell valueCell = valueType == typeof(bool) ? (DataGridViewCell)new DataGridViewCheckBoxCell() : new DataGridViewTextBoxCell { ValueType = typeof(string) };
			if (valueType == typeof(int) || valueType == typeof(double)) {
				valueCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			DataGridViewRow row = new DataGridViewRow();
			row.Cells.Add(new DataGridViewTextBoxCell());
			row.Cells.Add(valueCell);
			row.DefaultCellStyle.ForeColor = question.TextColor;
			row.DefaultCellStyle.BackColor = question.BkColor;
			row.Tag = question;
			return row;
		}

		/// <summary>
		/// The grid reads the question itself: its title, and its Value as its type, a date without
		/// its time.
		/// </summary>
		private void infoView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
			Question question = (Question)infoView.Rows[e.RowIndex].Tag;
			if (e.ColumnIndex == 0) {
				e.Value = question.Title;
			} else if (question.Value != null && !"".Equals(question.Value)) {
				Type valueType = QuestionValueType(question);
				object value = Convert.ChangeType(question.Value, valueType);
				e.Value = valueType == typeof(bool) ? value : string.Format(valueType == typeof(DateTime) ? "{0:d}" : "{0}", value);
			}
		}

		/// <summary>
		/// An edited value: the question holds what was typed as its type (an emptied value resets
		/// it), then the host hears QuestionEndEdit. Text that is no value of that type is dropped
		/// and the question keeps its value.
		/// </summary>
		private void infoView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e) {
			Question question = (Question)infoView.Rows[e.RowIndex].Tag;
			if (e.Value == null || "".Equals(e.Value)) {
				question.ResetValue();
			} else {
				try {
					question.SetValue(Convert.ChangeType(e.Value, QuestionValueType(question)));
				} catch (FormatException) {
					return;
				} catch (OverflowException) {
					return;
				}
			}
			if (QuestionEndEdit != null) {
				QuestionEndEdit(question);
			}
		}

		/// <summary>
		/// A check box's value counts at once, not only when the user leaves it.
		/// </summary>
		private void infoView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			if (infoView[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell) {
				infoView.EndEdit();
			}
		}

		/// <summary>
		/// Entering another question than the one the user was on is leaving that one; the grid
		/// losing its current cell for a while (as on being shown) leaves none.
		/// </summary>
		private void infoView_RowEnter(object sender, DataGridViewCellEventArgs e) {
			Question question = (Question)infoView.Rows[e.RowIndex].Tag;
			if (currentQuestion != null && currentQuestion != question && QuestionSwitch != null) {
				QuestionSwitch(currentQuestion);
			}
			currentQuestion = question;
		}
	}
}
