using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Resources;

namespace XConsoleControl {
	[ComVisible(true), Guid("3B40E766-59F5-44BF-9CB8-DBECE67D5F49"), ClassInterface(ClassInterfaceType.None)]
	public class BasePageCom : IBasePage {
		protected BasePage page;

		public BasePage Page {
			get {
				return page;
			}
		}

		/// <summary>
		/// Forwards to the wrapped page. Page must be set before any access, or this throws
		/// NullReferenceException.
		/// </summary>
		public bool EnableClose {
			get {
				return page.EnableClose;
			}
			set {
				page.EnableClose = value;
			}
		}

		public bool FullScreen {
			get {
				return page.FullScreen;
			}
			set {
				page.FullScreen = value;
			}
		}
	}
}

namespace XConsoleControl {
	[ComVisible(true), Guid("E8CF2350-A921-4a3f-A100-90DF6A9301AA"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IPrintPreviewPageEvents))]
	public class PrintPreviewPageCom : BasePageCom, IPrintPreviewPage {
		public PrintPreviewPageCom() {
			page = new PrintPreviewPage();
		}

		/// <summary>
		/// Redeclared with new so the COM class interface for this type exposes the member
		/// directly. The setters reach the page's own members, which apply at once.
		/// </summary>
		public new bool EnableClose {
			get {
				return page.EnableClose;
			}
			set {
				((PrintPreviewPage)page).EnableClose = value;
			}
		}

		public new bool FullScreen {
			get {
				return page.FullScreen;
			}
			set {
				((PrintPreviewPage)page).FullScreen = value;
			}
		}

		/// <summary>
		/// Prints the schedule of the calendars from dateFrom to dateTo: the time rows from timeFrom
		/// to timeTo in timeScale minutes; calendarGrouping 0 by date, 1 by resource (ScheduleGrouping);
		/// format 0 a day a page, 1 a week (seven days from dateFrom) a page; orientation 0 portrait,
		/// 1 landscape; todoList beside it when drawTodo. With preview the page shows it and becomes
		/// the current page of its console (or of the XConsole made last, before it was ever shown)
		/// through the navigation bar button that holds this page, so Close returns to the page the
		/// preview was asked from. Without preview it goes to printerName (the default printer when
		/// empty), copies times, after the print dialog when showPrintDialog.
		/// </summary>
		public void PrintCalendar(Calendars calendars, Appointments appointments, NavigationListItems todoList, DateTime dateFrom, DateTime dateTo, string timeFrom, string timeTo, int timeScale, int calendarGrouping = 0, int format = 0, int orientation = 0, int copies = 1, bool preview = false, bool showPrintDialog = true, bool drawTodo = false, bool drawPhoto = false, bool drawColors = true, string printerName = "", string footerText = "", string footerNote = "", string fontName = "", int fontSize = 8) {
			SchedulePrintDocument document = new SchedulePrintDocument();
			document.CalendarSource = calendars;
			document.AppointmentSource = appointments;
			document.NavigationSource = todoList;
			document.StartDate = dateFrom;
			document.EndDate = dateTo;
			document.TimeFrom = timeFrom;
			document.TimeTo = timeTo;
			document.TimeScale = timeScale;
			document.Grouping = (ScheduleGrouping)calendarGrouping;
			document.GroupSize = format == 1 ? 7 : 1;
			document.ShowNavigation = drawTodo;
			document.DrawPhoto = drawPhoto;
			document.DrawColors = drawColors;
			document.FooterText = footerText;
			document.FooterNote = footerNote;
			document.FontName = fontName;
			document.FontSize = fontSize;
			if (printerName != "") {
				document.PrinterName = printerName;
			}
			document.PrinterSettings.Copies = (short)copies;
			document.DefaultPageSettings.Landscape = orientation == 1;

			if (preview) {
				XConsole xconsole = page.Parent as XConsole ?? ResourceHolder.Settings.Parent;
				((PrintPreviewPage)page).Document = document;
				if (xconsole != null) {
					foreach (NavigationBarButton button in xconsole.NavigationBarButtons) {
						if (button.PageCom == this) {
							xconsole.SelectNavigationBarButton(button);
						}
					}
				}
				return;
			}
			if (showPrintDialog) {
				System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
				printDialog.Document = document;
				if (printDialog.ShowDialog() != DialogResult.OK) {
					return;
				}
			}
			document.Print();
		}
	}
}

namespace XConsoleControl {
	public class BaseControl : UserControl {
		protected ActionBarButtons actions;
		private ContextMenu subActionsMenu;

		public ActionBarButtons Actions {
			get {
				return actions;
			}
			set {
				actions = value;
			}
		}

		/// <summary>
		/// The host's actions without a parent as bar buttons, with the action's id in Tag. An
		/// action that other actions name as ParentId opens them through ShowSubActions.
		/// </summary>
		internal ButtonCollection CreateActionButtons(ActionBarButtons actions) {
			ButtonCollection buttons = new ButtonCollection();
			if (actions == null) {
				return buttons;
			}
			foreach (ActionBarButton action in actions) {
				if (action.ParentId == 0) {
					ActionBarButtonEventArgs button = CreateActionButton(action);
					foreach (ActionBarButton child in actions) {
						if (child.ParentId == action.Id) {
							button.Command = "ShowSubActions";
						}
					}
					buttons.Add(button);
				}
			}
			return buttons;
		}

		private static ActionBarButtonEventArgs CreateActionButton(ActionBarButton action) {
			ActionBarButtonEventArgs button = new ActionBarButtonEventArgs();
			button.Tag = action.Id;
			button.Text = action.Text;
			button.ToolTipText = action.ToolTipText;
			button.Image = action.Image;
			button.Visible = action.Visible;
			button.Enabled = action.Enabled;
			button.Selected = action.Checked;
			return button;
		}

		/// <summary>
		/// Opens the children of the clicked action as a menu under it; choosing one is a click of
		/// that child on the host bar, which reaches the page's CaptionBarClickButton.
		/// </summary>
		internal void FillSubActions(object button, ActionMenuHost host, ActionBarButtons actions) {
			ActionBarButtonEventArgs parent = button as ActionBarButtonEventArgs;
			ContextMenu menu = new ContextMenu();
			foreach (ActionBarButton action in actions) {
				if (action.ParentId == (int)parent.Tag && action.Visible) {
					ActionBarButtonEventArgs child = CreateActionButton(action);
					MenuItem item = new MenuItem(action.Text, delegate { host.CallCommand(child); });
					item.Enabled = action.Enabled;
					item.Checked = action.Checked;
					menu.MenuItems.Add(item);
				}
			}
			subActionsMenu = menu;
			host.ShowMenu(menu, parent.Left, parent.Top, parent.Height, LeftRightAlignment.Right);
		}
	}
}

namespace XConsoleControl {
	public class BasePage : BaseControl {
		protected object mainBar;
		protected bool fullScreen;
		protected bool enableClose;
		protected string fontName;

		public bool EnableClose {
			get {
				return enableClose;
			}
			set {
				enableClose = value;
			}
		}

		public bool FullScreen {
			get {
				return fullScreen;
			}
			set {
				fullScreen = value;
			}
		}
	}
}

namespace XConsoleControl {
	public partial class PrintPreviewPage : BasePage {
		private ActionBar print_preview_page_tool_bar;
		private ActionBar print_preview_page_layout_action;
		private PrintPreviewControl printPreview;
		private BasePage previousPage;

		private Image[] pageImages;

		/// <summary>
		/// The tool bar: previous and next page and print, which act once there is a document, and on
		/// its right the layout and Close (shown when EnableClose).
		/// </summary>
		public PrintPreviewPage() {
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			printPreview = new PrintPreviewControl();
			printPreview.Dock = DockStyle.Fill;
			printPreview.AutoZoom = true;
			Controls.Add(printPreview);

			print_preview_page_tool_bar = new ActionBar();
			print_preview_page_tool_bar.Dock = DockStyle.Top;
			print_preview_page_tool_bar.Size = new Size(400, 60);
			print_preview_page_tool_bar.CaptionBarVisible = true;
			print_preview_page_tool_bar.CaptionText = ResourceHolder.GetText(ResourceHolder.Strings.PrintPreview, UiResourceKeys.PrintPreview);
			print_preview_page_tool_bar.Buttons.Add(new ActionBarButtonEventArgs { Text = "Previous", Command = "SkipPrevious", Enabled = false });
			print_preview_page_tool_bar.Buttons.Add(new ActionBarButtonEventArgs { Text = "Next", Command = "SkipNext", Enabled = false });
			print_preview_page_tool_bar.Buttons.Add(new ActionBarButtonEventArgs { Text = "Print", Command = "Print", Enabled = false });

			print_preview_page_layout_action = new ActionBar();
			print_preview_page_layout_action.Bounds = new Rectangle(240, 28, 160, 32);
			print_preview_page_layout_action.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			print_preview_page_layout_action.Buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(ResourceHolder.Strings.Expand, UiResourceKeys.Expand), Command = "ActionLayout" });
			print_preview_page_layout_action.Buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(ResourceHolder.Strings.TipClose, UiResourceKeys.TipClose), Command = "ActionClose", Visible = false });
			print_preview_page_tool_bar.Controls.Add(print_preview_page_layout_action);
			Controls.Add(print_preview_page_tool_bar);
		}

		internal BasePage SourcePage {
			set {
				previousPage = value;
			}
		}

		/// <summary>
		/// Every new document restarts the preview at the first page, so a stale page index cannot
		/// outrun a shorter document.
		/// </summary>
		public PrintDocument Document {
			get { return printPreview.Document; }
			set {
				printPreview.Document = value;
				printPreview.StartPage = 0;
				if (pageImages != null) {
					foreach (Image image in pageImages) {
						image.Dispose();
					}
				}
				pageImages = null;
				UpdatePreviewControl();
			}
		}

		/// <summary>
		/// Expects the page to be hosted directly inside an XConsole. Any other parent yields null
		/// and throws here.
		/// </summary>
		private void ActionClose(object sender) {
			(base.Parent as XConsole).SelectPreviousNavigationBarButton();
		}

		/// <summary>
		/// Close and the layout show at once.
		/// </summary>
		public new bool EnableClose {
			get { return enableClose; }
			set {
				enableClose = value;
				UpdatePreviewControl();
			}
		}

		public new bool FullScreen {
			get { return fullScreen; }
			set {
				fullScreen = value;
				UpdatePreviewControl();
			}
		}

		private void ActionLayout(object sender) {
			FullScreen = !fullScreen;
		}

		/// <summary>
		/// Prints a clone rather than the preview's own document, so the dialog's printer settings
		/// leave the preview untouched. The document must be a PagedPrintDocument.
		/// </summary>
		private void Print(object sender) {
			System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
			PagedPrintDocument document = printPreview.Document as PagedPrintDocument;
			printDialog.Document = document.ClonePrintDocument() as System.Drawing.Printing.PrintDocument;
			if (printDialog.ShowDialog() == DialogResult.OK) {
				printDialog.Document.Print();
			}
		}

		private void SkipNext(object sender) {
			PagedPrintDocument document = printPreview.Document as PagedPrintDocument;
			// StartPage is zero-based, so the last page is PageCount - 1. With PageCount 3, the
			// valid pages are 0, 1 and 2.
			if (printPreview.StartPage < document.PageCount - 1) {
				printPreview.StartPage += 1;
				UpdatePreviewControl();
			}
		}

		/// <summary>
		/// Stops at page 0, so the preview never asks for a negative start page.
		/// </summary>
		private void SkipPrevious(object sender) {
			if (printPreview.StartPage > 0) {
				printPreview.StartPage -= 1;
				UpdatePreviewControl();
			}
		}

		/// <summary>
		/// Brings the page to its state: the caption bar hidden in full screen, Close shown when
		/// EnableClose, and the document's current page. Where a printer is installed the preview
		/// control shows it; where none is, the control cannot print the preview, so the page draws
		/// the pages on bitmaps once and shows the current one itself.
		/// </summary>
		private void UpdatePreviewControl() {
			print_preview_page_tool_bar.CaptionBarVisible = !fullScreen;
			print_preview_page_tool_bar.Height = fullScreen ? 32 : 60;
			print_preview_page_layout_action.Top = fullScreen ? 0 : 28;
			print_preview_page_layout_action.Buttons[1].Visible = enableClose;
			print_preview_page_tool_bar.Invalidate();
			print_preview_page_layout_action.Invalidate();
			PagedPrintDocument document = printPreview.Document as PagedPrintDocument;
			if (document == null) {
				return;
			}
			foreach (ActionBarButtonEventArgs button in print_preview_page_tool_bar.Buttons) {
				button.Enabled = true;
			}
			bool printerInstalled = document.PrinterSettings.IsValid;
			printPreview.Visible = printerInstalled;
			if (!printerInstalled && pageImages == null) {
				pageImages = document.DrawPages();
			}
			Invalidate();
		}

		/// <summary>
		/// Where no printer is installed: the current page, as large as fits, under the tool bar.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (pageImages == null || printPreview.StartPage >= pageImages.Length) {
				return;
			}
			Image image = pageImages[printPreview.StartPage];
			Rectangle area = new Rectangle(0, print_preview_page_tool_bar.Bottom, Width, Height - print_preview_page_tool_bar.Bottom);
			e.Graphics.FillRectangle(SystemBrushes.AppWorkspace, area);
			float scale = Math.Min((area.Width - 20f) / image.Width, (area.Height - 20f) / image.Height);
			Size size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
			Rectangle target = new Rectangle(area.Left + (area.Width - size.Width) / 2, area.Top + 10, size.Width, size.Height);
			e.Graphics.DrawImage(image, target);
			e.Graphics.DrawRectangle(Pens.Black, target);
		}
	}
}

namespace XConsoleControl {
	/// <summary>
	/// Sources IAccountPageEvents for its COM events.
	/// </summary>
	[ComVisible(true), Guid("AA969987-8409-4d39-858B-7CE097396639"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IAccountPageEvents))]
	public class QuestionnairePageCom : BasePageCom, IQuestionnairePage {
		public QuestionnairePageCom() {
			page = new QuestionnairePage();
		}

		/// <summary>
		/// The page's events, heard by the host as events of this class.
		/// </summary>
		public event QuestionEventHandler QuestionSwitch {
			add { ((QuestionnairePage)page).QuestionSwitch += value; }
			remove { ((QuestionnairePage)page).QuestionSwitch -= value; }
		}

		public event QuestionEventHandler QuestionEndEdit {
			add { ((QuestionnairePage)page).QuestionEndEdit += value; }
			remove { ((QuestionnairePage)page).QuestionEndEdit -= value; }
		}

		public event QuestionTabSelectEventHandler QuestionTabSelect {
			add { ((QuestionnairePage)page).QuestionTabSelect += value; }
			remove { ((QuestionnairePage)page).QuestionTabSelect -= value; }
		}

		public event ActionBarPopulateEventHandler QuestionnaireToolBarPopulate {
			add { ((QuestionnairePage)page).QuestionnaireToolBarPopulate += value; }
			remove { ((QuestionnairePage)page).QuestionnaireToolBarPopulate -= value; }
		}

		public event ActionBarButtonClickEventHandler QuestionnaireToolBarButtonClick {
			add { ((QuestionnairePage)page).QuestionnaireToolBarButtonClick += value; }
			remove { ((QuestionnairePage)page).QuestionnaireToolBarButtonClick -= value; }
		}

		/// <summary>
		/// Casts page to QuestionnairePage. The wrapped page must be of that type, or
		/// InvalidCastException is thrown.
		/// </summary>
		public Questions Questions {
			get {
				return ((QuestionnairePage)page).Questions;
			}
			set {
				((QuestionnairePage)page).Questions = value;
			}
		}

		public QuestionTabs QuestionTabs {
			get {
				return ((QuestionnairePage)page).QuestionTabs;
			}
			set {
				((QuestionnairePage)page).QuestionTabs = value;
			}
		}

		public ActionBarButtons Actions {
			get { return page.Actions; }
			set { page.Actions = value; }
		}

		public string CurrentQuestionTabId {
			get {
				return ((QuestionnairePage)page).CurrentQuestionTabId;
			}
		}

		public new bool EnableClose {
			get {
				return page.EnableClose;
			}
			set {
				((QuestionnairePage)page).EnableClose = value;
			}
		}

		public new bool FullScreen {
			get {
				return page.FullScreen;
			}
			set {
				((QuestionnairePage)page).FullScreen = value;
			}
		}

		public void SelectQuestionTab(string tabId) {
			((QuestionnairePage)page).SelectQuestionTab(tabId);
		}

		public void RepaintQuestions() {
			((QuestionnairePage)page).RepaintQuestions();
		}
	}
}

namespace XConsoleControl {
	public partial class QuestionnairePage : BasePage {
		private ActionBar queNavigationCaptionBar_clear_filter_action;
		private ActionMenuHost queNavigationCaptionBar_ActionBar;
		private ActionMenuHost queToolBar_ActionBar;
		private CellHighlightGridView infoView;
		private Questions questions;
		private QuestionTabs questionTabs;

		private ContextMenu questionTabsContextMenu;

		private string currentQuestionTabId;

		private bool quNavigationCaptionBarQuickGridMode;

		public event QuestionEventHandler QuestionSwitch;
		public event QuestionEventHandler QuestionEndEdit;
		public event QuestionTabSelectEventHandler QuestionTabSelect;
		public event ActionBarPopulateEventHandler QuestionnaireToolBarPopulate;
		public event ActionBarButtonClickEventHandler QuestionnaireToolBarButtonClick;

		public QuestionTabs QuestionTabs {
			get { return questionTabs; }
			set {
				questionTabs = value;
				if (Parent != null) {
					RefreshCaptionBar();
				}
			}
		}

		public string CurrentQuestionTabId {
			get { return currentQuestionTabId; }
		}

		public Questions Questions {
			get {
				return questions;
			}
			set {
				questions = value;
			}
		}

		private void CaptionBarClickButton(object sender, object button) {
			ActionBarButtonEventArgs actionButton = button as ActionBarButtonEventArgs;
			if (actionButton != null) {
				OnActionBarButtonClick((int)actionButton.Tag);
			}
		}

		/// <summary>
		/// The sender must be an ActionBarButtonEventArgs whose Tag holds the string id of the tab.
		/// The Id property is passed on as the second argument.
		/// </summary>
		private void SelectTab(object sender) {
			ActionBarButtonEventArgs actionButton = sender as ActionBarButtonEventArgs;
			this.SelectQuestionTab((string)actionButton.Tag, actionButton.Id);
		}

		private void ActionClose(object sender) {
			(base.Parent as XConsole).SelectPreviousNavigationBarButton();
		}

		/// <summary>
		/// The layout button shows FullScreen as its selected state.
		/// </summary>
		private void ActionLayout(object sender) {
			FullScreen = !fullScreen;
		}

		private void ShowSubActions(object button) {
			this.FillSubActions(button, queNavigationCaptionBar_ActionBar, this.actions);
		}

		/// <summary>
		/// FillQuestionTabsMenu runs before the menu is shown, so that whatever it prepares is in
		/// place when the menu opens at the button's position, aligned to the right.
		/// </summary>
		private void ShowMenuTabs(object button) {
			ActionBarButtonEventArgs actionButton = button as ActionBarButtonEventArgs;
			this.FillQuestionTabsMenu();

			queNavigationCaptionBar_ActionBar.ShowMenu(questionTabsContextMenu, actionButton.Left, actionButton.Top, actionButton.Height, LeftRightAlignment.Right);
		}

		private void OnActionBarButtonClick(int actionId) {
			if (QuestionnaireToolBarButtonClick != null) {
				QuestionnaireToolBarButtonClick(actionId);
			}
		}

		/// <summary>
		/// Marks the tab's button, tells the host, which gives that tab's Questions, and shows them.
		/// </summary>
		private void SelectQuestionTab(string tabId, int buttonId) {
			currentQuestionTabId = tabId;
			foreach (ActionBarButtonEventArgs tabButton in queNavigationCaptionBar_ActionBar.Buttons) {
				if (tabButton.Command == "SelectTab") {
					tabButton.Selected = tabButton.Id == buttonId;
				}
			}
			queNavigationCaptionBar_ActionBar.Invalidate();
			if (QuestionTabSelect != null) {
				QuestionTabSelect(tabId);
			}
			RepaintQuestions();
		}

		/// <summary>
		/// Fills the tabs menu with every tab, the current one checked; choosing one is a click of
		/// its tab button.
		/// </summary>
		private void FillQuestionTabsMenu() {
			questionTabsContextMenu = new ContextMenu();
			foreach (ActionBarButtonEventArgs tabButton in queNavigationCaptionBar_ActionBar.Buttons) {
				if (tabButton.Command == "SelectTab") {
					MenuItem item = new MenuItem(tabButton.Text, delegate { queNavigationCaptionBar_ActionBar.CallCommand(tabButton); });
					item.Checked = tabButton.Selected;
					questionTabsContextMenu.MenuItems.Add(item);
				}
			}
		}
	}
}
