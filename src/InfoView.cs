using System.Linq;
using System.Windows.Forms;
using XConsoleControl;

internal partial class InfoView : System.Windows.Forms.UserControl {
	internal event InfoViewCellClickEventHandler InfoViewCellClick;
	internal event InfoViewCellEndEditEventHandler InfoViewCellEndEdit;
	internal event InfoViewTabSelectHandler InfoViewTabSelect;
	internal event InfoViewToggleHandler InfoViewExpand;
	internal event InfoViewToggleHandler InfoViewCollapse;

	private ActionMenuHost tabBar;
	private ActionMenuHost toggleBar;
	private InfoViewControl infoViewControl;
	private InfoViewTabs infoViewTabs;
	private bool expanded;
	private bool quNavigationCaptionBarCorrespondanceTabsMode;
	private int tabCount;
	private int lastMouseDownRowIndex;

	/// <summary>
	/// The tab bar over the cells, with the expand or collapse button on its right.
	/// </summary>
	public InfoView() {
		tabBar = new ActionMenuHost ();
		tabBar.Dock = DockStyle.Top;
		tabBar.Height = 28;
		toggleBar = new ActionMenuHost ();
		toggleBar.Dock = DockStyle.Right;
		toggleBar.Width = 90;
		toggleBar.Buttons.Add (new ActionBarButtonEventArgs ());
		tabBar.Controls.Add (toggleBar);
		infoViewControl = new InfoViewControl ();
		infoViewControl.Dock = DockStyle.Fill;
		infoViewControl.InfoViewCellClick += infoViewControl_InfoViewCellClick;
		infoViewControl.InfoViewCellEndEdit += infoViewControl_InfoViewCellEndEdit;
		Controls.Add (infoViewControl);
		Controls.Add (tabBar);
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
			foreach (ActionBarButtonEventArgs button in tabBar.Buttons) {
				button.Selected = button.Tag == value;
			}
			tabBar.Invalidate ();
		}
	}

	/// <summary>
	/// Expanded shows the cells under the tabs, with a collapse button; collapsed only the tabs,
	/// with an expand button.
	/// </summary>
	internal bool Expanded {
		set {
			expanded = value;
			ActionBarButtonEventArgs button = toggleBar.Buttons[0];
			button.Text = value ? ResourceHolder.GetText (ResourceHolder.Strings.Collapse, UiResourceKeys.Collapse) : ResourceHolder.GetText (ResourceHolder.Strings.Expand, UiResourceKeys.Expand);
			button.Command = value ? "CollapseInfo" : "ExpandInfo";
			toggleBar.Invalidate ();
		}
	}

	/// <summary>
	/// The height of the view when collapsed: its tab bar.
	/// </summary>
	internal int CollapsedHeight {
		get { return tabBar.Height; }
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
		tabBar.Buttons = buttons;
		CurrentTab = infoViewTabs != null && infoViewTabs.Contains (CurrentTab) ? CurrentTab : infoViewTabs?.FirstOrDefault ();
	}

	/// <summary>
	/// Clicking the tab that is already current while expanded collapses the view; any
	/// other click expands it. The tab is selected in either case.
	/// </summary>
	private void CaptionBarClickButton(object sender, object button) {
		ActionBarButtonEventArgs actionButton = button as ActionBarButtonEventArgs;
		InfoViewTab clickedTab = null;
		if (actionButton != null) {
			clickedTab = actionButton.Tag as InfoViewTab;
			if (expanded && (infoViewControl.CurrentTab == clickedTab)) {
				this.OnInfoViewCollapse();
			} else {
				this.OnInfoViewExpand();
			}

			this.OnInfoViewTabSelect(clickedTab);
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
