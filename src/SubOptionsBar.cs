/*
 * A 30-pixel bar filled by one action menu host, whose handlers pass the bar's actions on as
 * events: a button click and a sub-options request both raise CaptionBarButtonClick, a delete
 * raises OptionDeleteClick.
 */
using System.Windows.Forms;

internal class SubOptionsBar : System.Windows.Forms.UserControl {
	internal event ItemEventHandler CaptionBarButtonClick;
	internal event ItemEventHandler OptionDeleteClick;
	internal event KeyEventHandler CaptionBarEscape;

	private ActionMenuHost sub_options_actionbar;
	private bool inSubOptionsMode;

	public SubOptionsBar() {
		sub_options_actionbar = new ActionMenuHost ();
		sub_options_actionbar.Dock = DockStyle.Fill;
		Controls.Add (sub_options_actionbar);
		Height = 30;
	}

	public ActionMenuHost SubOptionsButton {
		get {
			return sub_options_actionbar;
		}
	}

	private void CaptionBarClickButton(object sender, object button) {
		if (CaptionBarButtonClick != null) {
			// The clicked button goes as sender, with null event arguments.
			CaptionBarButtonClick.Invoke (button, null);
		}
	}

	private void ShowSubOptions(object sender) {
		if (CaptionBarButtonClick != null) {
			// Passes its own sender, so CaptionBarButtonClick handlers must accept either source.
			CaptionBarButtonClick.Invoke (sender, null);
		}
	}

	private void OptionDelete(object sender) {
		if (OptionDeleteClick != null) {
			OptionDeleteClick.Invoke (sender, null);
		}
	}
}
