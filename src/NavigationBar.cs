using System;
using System.Drawing;
using System.Windows.Forms;

internal partial class NavigationBar : System.Windows.Forms.UserControl {
	/// <summary>
	/// The event invoked for leaf button clicks. The sender passed is the button argument, not this
	/// bar, and the event args are always null.
	/// </summary>
	internal event ItemEventHandler SelectNavigationBarButton;
	internal event KeyEventHandler CaptionBarEscape;
	internal event EventHandler ShowBackButton;
	internal event EventHandler HideBackButton;
	internal event EventHandler QuitClicked;

	private ActionMenuHost eb_main_actionbar;
	private ActionMenuHost eb_sub_actionbar;
	private int eb_main_actionbar_CurrentButtonIndex;
	private int eb_sub_actionbar_CurrentButtonIndex;
	private bool inShowOptionsMode;
	private bool inQuitMode;

	public NavigationBar() {
		eb_main_actionbar = new ActionMenuHost ();
		eb_main_actionbar.Dock = DockStyle.Fill;
		eb_sub_actionbar = new ActionMenuHost ();
		eb_sub_actionbar.Dock = DockStyle.Fill;
		eb_sub_actionbar.Visible = false;
		eb_sub_actionbar.BackArrowVisible = true;
		Controls.Add (eb_main_actionbar);
		Controls.Add (eb_sub_actionbar);
		Height = 36;
	}

	/// <summary>
	/// The buttons of the main bar, and the quit button after them.
	/// </summary>
	internal ButtonCollection Buttons {
		set {
			ActionBarButtonEventArgs quit = new ActionBarButtonEventArgs ();
			quit.Text = ResourceHolder.GetText (ResourceHolder.Strings.Quit, UiResourceKeys.Quit);
			quit.Command = "ActionQuit";
			value.Add (quit);
			eb_main_actionbar.Buttons = value;
			eb_main_actionbar.Invalidate ();
		}
	}

	public int SelectedIndex {
		get {
			return eb_main_actionbar_CurrentButtonIndex;
		}
	}

	private void ActionQuit(object sender) {
		// Ask for quitting...
		if (QuitClicked != null) {
			QuitClicked (this, new EventArgs ());
		}
	}

	/// <summary>
	/// A main-bar button that carries an element swaps the main bar for the sub bar and raises
	/// ShowBackButton only on the first entry. A click on the sub bar reports the selection, hides
	/// the back button and returns to navigation.
	/// </summary>
	private void CaptionBarClickButton(object sender, object button) {
		ButtonCollection sub_buttons = null;

		ActionMenuHost button_area = sender as ActionMenuHost;
		ActionBarButtonEventArgs clicked_button = button as ActionBarButtonEventArgs;

		// Compute user choice.
		if (clicked_button != null) {
			sub_buttons = clicked_button.SubBarButtons;
		}

		// Process user choice.
		if (button_area != null) {
			// Check if the main action bar was clicked.
			if (button_area == eb_main_actionbar) {
				if (sub_buttons != null) {
					// The clicked button defines sub-elements: switch to the sub-element action bar.
					if (!inShowOptionsMode) {
						inShowOptionsMode = true;
						eb_main_actionbar.Hide ();
						eb_sub_actionbar.Show ();

						if (ShowBackButton != null) {
							ShowBackButton (this, new EventArgs ());
						}
					}

					ItemCollection history = new ItemCollection ();
					history.Add (new NavigationGroupItem { Text = clicked_button.Text });
					eb_sub_actionbar.VisibleHistory = history;
					eb_sub_actionbar.SubActionElementsBarButton = sub_buttons;
					eb_sub_actionbar.Invalidate ();
				} else {
					// A button without a sub element was clicked.
					// We need to invoke the click event handler.
					if (SelectNavigationBarButton != null) {
						SelectNavigationBarButton.Invoke (button, null);
					}
				}
			} else if (button_area == eb_sub_actionbar) {
				// We clicked on the sub-element action bar.

				// Invoke the click event handler before the sub-element bar goes away.
				if (SelectNavigationBarButton != null) {
					SelectNavigationBarButton.Invoke (button, null);
				}

				if (HideBackButton != null) {
					HideBackButton (this, new EventArgs ());
				}

				// Immediately revert back to the main ElementsbarButton page.
				ReturnToNavigation ();
			}
		}
	}

	/// <summary>
	/// The back arrow of the sub bar: leaves it without choosing a button.
	/// </summary>
	private void ExitSubButtonsMode(object sender) {
		if (HideBackButton != null) {
			HideBackButton (this, new EventArgs ());
		}

		ReturnToNavigation ();
	}

	/// <summary>
	/// Leaves the sub bar and shows the main bar again.
	/// </summary>
	private void ReturnToNavigation() {
		inShowOptionsMode = false;
		eb_sub_actionbar.Hide ();
		eb_main_actionbar.Show ();
	}

	/// <summary>
	/// The navigation bar colour of Settings, where the host has set one; the bars show it.
	/// </summary>
	public override Color BackColor {
		get {
			Color color = ResourceHolder.Settings.NavigationBarBkColor;
			return color.IsEmpty ? base.BackColor : color;
		}
		set {
			base.BackColor = value;
		}
	}
}
