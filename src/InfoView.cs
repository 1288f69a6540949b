using System.Linq;
using System.Windows.Forms;
using XConsoleControl;

internal partial class InfoView : System.Windows.Forms.UserControl {
	internal event InfoViewCellClickEventHandler InfoViewCellClick;
	internal event InfoViewCellEndEditEventHandler InfoViewCellEndEdit;
	internal event InfoViewTabSelectHandler InfoViewTabSelect;
	internal event InfoViewToggleHandler InfoViewExpand;
	internal event InfoViewToggleHandler InfoViewCollapse;

	private ActionMenuHost quNavigationCaptionBar_ActionBar;
	private ActionMenuHost directNavigation;
	private InfoViewControl infoViewControl;
	private InfoViewTabs infoViewTabs;
	private bool quNavigationCaptionBarInfoTabsMode;
	private bool quNavigationCaptionBarCorrespondanceTabsMode;
	private int tabCount;
	private int lastMouseDownRowIndex;

	/// <summary>
	/// The tab bar over the cells, with the expand or collapse button on its right.
	/// </summary>
	public InfoView() {
		quNavigationCaptionBar_ActionBar = new ActionMenuHost ();
		quNavigationCaptionBar_ActionBar.Dock = DockStyle.Top;
		quNavigationCaptionBar_ActionBar.Height = 28;
		directNavigation = new ActionMenuHost ();
		directNavigation.Dock = DockStyle.Right;
		directNavigation.Width = 90;
		directNavigation.Buttons.Add (new ActionBarButtonEventArgs ());
		quNavigationCaptionBar_ActionBar.Controls.Add (directNavigation);
		infoViewControl = new InfoViewControl ();
		infoViewControl.Dock = DockStyle.Fill;
		infoViewControl.InfoViewCellClick += infoViewControl_InfoViewCellClick;
		infoViewControl.InfoViewCellEndEdit += infoViewControl_InfoViewCellEndEdit;
		Controls.Add (infoViewControl);
		Controls.Add (quNavigationCaptionBar_ActionBar);
		Expanded = false;
	}

	public int TabCount {
		get { return tabCount; }
	}

	/// <summary>
	/// New rows show under the tabs again, in the current tab while the tabs still hold it.
	/// </summary>
	public InfoViewRows Rows {
		set {
			infoViewControl.Rows = value;
			ShowTabs (value);
		}
	}

	public InfoViewTabs Tabs {
		set { infoViewTabs = value; }
	}

	/// <summary>
	/// The tab whose rows are shown.
	/// </summary>
	internal InfoViewTab CurrentTab {
		get { return infoViewControl.CurrentTab; }
		set {
			infoViewControl.CurrentTab = value;
			foreach (ActionBarButtonEventArgs button in quNavigationCaptionBar_ActionBar.Buttons) {
				button.Selected = button.Tag == value;
			}
			quNavigationCaptionBar_ActionBar.Invalidate ();
		}
	}

	/// <summary>
	/// Expanded shows the cells under the tabs, with a collapse button; collapsed only the tabs,
	/// with an expand button.
	/// </summary>
	internal bool Expanded {
		set {
			quNavigationCaptionBarInfoTabsMode = value;
			ActionBarButtonEventArgs button = directNavigation.Buttons[0];
			button.Text = value ? ResourceHolder.GetText (ResourceHolder.Strings.Collapse, UiResourceKeys.Collapse) : ResourceHolder.GetText (ResourceHolder.Strings.Expand, UiResourceKeys.Expand);
			button.Command = value ? "CollapseInfo" : "ExpandInfo";
			directNavigation.Invalidate ();
		}
	}

	/// <summary>
	/// The height of the view when collapsed: its tab bar.
	/// </summary>
	internal int CollapsedHeight {
		get { return quNavigationCaptionBar_ActionBar.Height; }
	}

	/// <summary>
	/// A button for each tab: its caption, its image and, when it draws one, a badge with the
	/// number of its rows.
	/// </summary>
	private void ShowTabs(InfoViewRows rows) {
		ButtonCollection buttons = new ButtonCollection ();
		tabCount = 0;
		if (infoViewTabs != null) {
			foreach (InfoViewTab tab in infoViewTabs) {
				ActionBarButtonEventArgs button = new ActionBarButtonEventArgs ();
				button.Text = tab.Caption;
				button.Image = tab.Image;
				button.Tag = tab;
				if (tab.DrawBadge) {
					button.BadgeText = rows.Count (p => p.TabId == tab.Id).ToString ();
				}
				buttons.Add (button);
				tabCount++;
			}
		}
		quNavigationCaptionBar_ActionBar.Buttons = buttons;
		CurrentTab = infoViewTabs != null && infoViewTabs.Contains (CurrentTab) ? CurrentTab : infoViewTabs?.FirstOrDefault ();
	}

	/// <summary>
	/// Clicking the tab that is already current while in info-tabs mode collapses the view; any
	/// other click expands it. The tab is selected in either case.
	/// </summary>
	private void CaptionBarClickButton(object sender, object button) {
		ActionBarButtonEventArgs actionButton = button as ActionBarButtonEventArgs;
		InfoViewTab fromInfoViewTab = null;
		if (actionButton != null) {
			fromInfoViewTab = actionButton.Tag as InfoViewTab;
			if (quNavigationCaptionBarInfoTabsMode && (infoViewControl.CurrentTab == fromInfoViewTab)) {
				this.OnInfoViewCollapse();
			} else {
				this.OnInfoViewExpand();
			}

			this.OnInfoViewTabSelect(fromInfoViewTab);
		}
	}

	private void ExpandInfo(object sender) {
		this.OnInfoViewExpand();
	}

	private void CollapseInfo(object sender) {
		this.OnInfoViewCollapse();
	}

	private void infoViewControl_InfoViewCellClick(InfoViewCell cell) {
		if (InfoViewCellClick != null) {
			InfoViewCellClick (cell);
		}
	}

	private void infoViewControl_InfoViewCellEndEdit(InfoViewCell cell) {
		if (InfoViewCellEndEdit != null) {
			InfoViewCellEndEdit (cell);
		}
	}

	private void OnInfoViewExpand() {
		if (InfoViewExpand != null) {
			InfoViewExpand ();
		}
	}

	private void OnInfoViewCollapse() {
		if (InfoViewCollapse != null) {
			InfoViewCollapse ();
		}
	}

	private void OnInfoViewTabSelect(InfoViewTab tab) {
		if (InfoViewTabSelect != null) {
			InfoViewTabSelect (tab);
		}
	}

	internal delegate void InfoViewToggleHandler();
	internal delegate void InfoViewTabSelectHandler(InfoViewTab tab);
}
