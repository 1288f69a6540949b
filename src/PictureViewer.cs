using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using XConsoleControl;

internal partial class PictureViewer : ViewerBase
{
	internal event EventHandler SelectPrevious;
	internal event EventHandler SelectNext;
	private ActionBar objTitleBar;
	private ActionBar objToolBar;
	private HScrollBar objHScrollBar;
	private VScrollBar objVScrollBar;
	private Size screenSize;
	private int intOldGridWidth;
	private int intOldGridHeight;
	private int intSmallChange;
	private int intLargeChange;
	private int intLoopSpeed;
	private int intWheelMultiplicator;
	private int intMinScroll;
	private int intMaxScroll;
	private int intHScrollValue;
	private int intVScrollValue;
	/// <summary>
	/// If True the mouse is hovering the navigation list.
	/// </summary>
	private bool booMouseOnList;
	private bool booMouseOnVerticalBar;
	/// <summary>
	/// If True the vertical scroll bar is visible.
	/// </summary>
	private bool booIncludeVerticalScrollBar;
	private float fltNewValue;
	private decimal decHPercentage;
	private decimal decVPercentage;
	private bool booNegative;
	private bool booOldNegative;
	private bool booScrolling;
	private string strBackgroundImageFileName;
	private Image objBackgroundImage;
	private NavigationListItem objListItem;
	private InterpolationMode interpolationMode;

	public string FileNameLabel
	{
		set
		{
			// The value chooses which scroll bars are visible. Any string other than "Vertical",
			// "Horizontal" or "Both" hides both.
			if (value == "Vertical")
			{
				objHScrollBar.Visible = false;
				objVScrollBar.Visible = true;
			}
			else if (value == "Horizontal")
			{
				objHScrollBar.Visible = true;
				objVScrollBar.Visible = false;
			}
			else if (value == "Both")
			{
				objHScrollBar.Visible = true;
				objVScrollBar.Visible = true;
			}
			else
			{
				objHScrollBar.Visible = false;
				objVScrollBar.Visible = false;
			}
		}
	}

	public NavigationListItem SelectedItem
	{
		set
		{
			objListItem = value;

			// value must not be null, because IsDarkColor is read at once. The title bar matches
			// the dark setting of the item.
			if (objListItem.IsDarkColor)
			{
				objTitleBar.DarkColor = true;
			}
			else
			{
				objTitleBar.DarkColor = false;
			}
		}
	}

	private void ActionNext(object sender)
	{
		OnSelectNext();
	}

	private void ActionPrevious(object sender)
	{
		OnSelectPrevious();
	}

	private void OnSelectNext()
	{
		if (SelectNext != null)
			SelectNext(this, EventArgs.Empty);
	}

	private void OnSelectPrevious()
	{
		if (SelectPrevious != null)
			SelectPrevious(this, EventArgs.Empty);
	}

	#region Placeholders until the picture issue

	public decimal BrightnessPercentage { get; private set; }

	public decimal ContrastPercentage { get; private set; }

	public void ChangeBrightness(decimal delta)
	{
	}

	public void ChangeContrast(decimal delta)
	{
	}

	public void Rotate(RotateFlipType type)
	{
	}

	public void ZoomIn()
	{
	}

	public void ZoomOut()
	{
	}

	#endregion
}

internal class AccountTabBar : UserControl
{
	internal event ItemEventHandler SelectAccountTab;
	internal event ItemEventHandler DeselectAccountTab;
	internal event ItemEventHandler CloseAccountTab;
	internal event ItemEventHandler SelectRecentlyViewedTab;
	internal event ItemEventHandler SelectCalendarTab;
	internal event ItemEventHandler DeselectCalendarTab;
	internal event ItemEventHandler CloseAllAccountTabs;
	internal event ItemEventHandler ShowRecentlyViewedTabs;
	internal event ItemEventHandler ShowAccountTabs;
	internal event KeyEventHandler CaptionBarEscape;
	private ActionMenuHost objCaptionBar;
	private ActionMenuHost objAccountBar;
	private ActionMenuHost objRecentBar;
	private ActionMenuHost objCalendarBar;
	private bool booShowRecentlyViewed;
	private bool booCalendarSelected;
	public ActionMenuHost AccountBar { get => objAccountBar; }
	public ActionMenuHost RecentBar { get => objRecentBar; }

	/// <summary>
	/// The account tabs fill the strip, or the recently viewed accounts in their place; the
	/// buttons on the right open the recently viewed ones and close all, or lead back to the tabs.
	/// </summary>
	public AccountTabBar()
	{
		XConsoleControl.Strings objStrings = ResourceHolder.Strings;
		objAccountBar = new ActionMenuHost();
		objAccountBar.Dock = DockStyle.Fill;
		objRecentBar = new ActionMenuHost();
		objRecentBar.Dock = DockStyle.Fill;
		objRecentBar.Visible = false;
		objCaptionBar = new ActionMenuHost();
		objCaptionBar.Dock = DockStyle.Right;
		objCaptionBar.Width = 240;
		objCaptionBar.Buttons.Add(new ActionBarButtonEventArgs { Text = objStrings.RecentlyViewed ?? UiResourceKeys.RecentlyViewed, Command = "ShowRecentlyViewed" });
		objCaptionBar.Buttons.Add(new ActionBarButtonEventArgs { Text = objStrings.TipCloseAll ?? UiResourceKeys.TipCloseAll, Command = "CloseAll" });
		objCaptionBar.Buttons.Add(new ActionBarButtonEventArgs { Text = objStrings.Tabs ?? UiResourceKeys.Tabs, Command = "BackRecentlyViewed", Visible = false });
		Controls.Add(objAccountBar);
		Controls.Add(objRecentBar);
		Controls.Add(objCaptionBar);
	}

	/// <summary>
	/// Shows the recently viewed accounts instead of the tabs, or the tabs again.
	/// </summary>
	public bool RecentlyViewedVisible
	{
		set
		{
			booShowRecentlyViewed = value;
			objRecentBar.Visible = value;
			objAccountBar.Visible = !value;
			objCaptionBar.Buttons[0].Visible = !value;
			objCaptionBar.Buttons[1].Visible = !value;
			objCaptionBar.Buttons[2].Visible = value;
			objCaptionBar.Invalidate();
		}
	}

	/// <summary>
	/// A tab, or a recently viewed account, was clicked: the button travels as the sender.
	/// </summary>
	private void CaptionBarClickButton(object sender, object button)
	{
		if (sender == objAccountBar && SelectAccountTab != null)
			SelectAccountTab(button, null);
		if (sender == objRecentBar && SelectRecentlyViewedTab != null)
			SelectRecentlyViewedTab(button, null);
	}

	private void CloseTab(object sender)
	{
		if (CloseAccountTab != null)
			CloseAccountTab(sender, null);
	}
	private void CloseAll(object sender)
	{
		// These tab events are raised with null arguments, so handlers must not read e.
		if (CloseAllAccountTabs != null)
			CloseAllAccountTabs(sender, null);
	}

	private void ShowRecentlyViewed(object sender)
	{
		if (ShowRecentlyViewedTabs != null)
			ShowRecentlyViewedTabs(sender, null);
	}

	private void BackRecentlyViewed(object sender)
	{
		if (ShowAccountTabs != null)
			ShowAccountTabs(sender, null);
	}
}
