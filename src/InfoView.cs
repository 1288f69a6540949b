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

	public int TabCount {
		get { return tabCount; }
	}

	public InfoViewRows Rows {
		set { infoViewControl.Rows = value; }
	}

	public InfoViewTabs Tabs {
		set { infoViewTabs = value; }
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
