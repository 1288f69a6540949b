using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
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
	private bool booIncludeHorizontalScrollBar;
	private bool booFitImage;
	private bool booShowImageInfo;
	private float fltZoomPercentage;

	public PictureViewer()
	{
		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		fltZoomPercentage = 100f;
		ContrastPercentage = 1M;
		intSmallChange = 20;
		interpolationMode = InterpolationMode.HighQualityBicubic;
		objTitleBar = new ActionBar();
		objTitleBar.HeaderBarVisible = true;
		objTitleBar.HeaderBold = true;
		objTitleBar.Dock = DockStyle.Top;
		objTitleBar.Height = 22;
		objTitleBar.Visible = false;
		objToolBar = new ActionBar();
		objToolBar.Dock = DockStyle.Bottom;
		objToolBar.Height = 28;
		objToolBar.Buttons.Add(new ActionBarButtonEventArgs { Text = "<", ToolTipText = "Previous", Command = "ActionPrevious" });
		objToolBar.Buttons.Add(new ActionBarButtonEventArgs { Text = ">", ToolTipText = "Next", Command = "ActionNext" });
		objHScrollBar = new HScrollBar();
		objVScrollBar = new VScrollBar();
		objHScrollBar.SmallChange = intSmallChange;
		objVScrollBar.SmallChange = intSmallChange;
		objHScrollBar.ValueChanged += ScrollBar_ValueChanged;
		objVScrollBar.ValueChanged += ScrollBar_ValueChanged;
		VisibleScrollBars = "";
		Controls.Add(objTitleBar);
		Controls.Add(objToolBar);
		Controls.Add(objHScrollBar);
		Controls.Add(objVScrollBar);
	}

	public string VisibleScrollBars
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
			LoadPicture();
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

	#region Picture

	/// <summary>
	/// Brightness added to each colour, from -1 to 1; 0 leaves the picture as it is.
	/// </summary>
	public decimal BrightnessPercentage { get; private set; }

	/// <summary>
	/// Contrast factor around the middle grey; 1 leaves the picture as it is.
	/// </summary>
	public decimal ContrastPercentage { get; private set; }

	/// <summary>
	/// If True the picture is scaled to fill the area, keeping its proportions.
	/// </summary>
	public bool FitImage
	{
		get { return booFitImage; }
		set
		{
			booFitImage = value;
			LayoutPicture();
		}
	}

	/// <summary>
	/// If True the title bar shows the item's title and the picture's size and zoom.
	/// </summary>
	public bool ShowImageInfo
	{
		get { return booShowImageInfo; }
		set
		{
			booShowImageInfo = value;
			objTitleBar.Visible = value;
			LayoutPicture();
		}
	}

	/// <summary>
	/// The zoom used while the picture is not fitted; 100 shows it at its own size.
	/// </summary>
	public float ZoomPercentage
	{
		get { return fltZoomPercentage; }
		set
		{
			fltZoomPercentage = value;
			LayoutPicture();
		}
	}

	public void ChangeBrightness(decimal delta)
	{
		BrightnessPercentage += delta;
		Invalidate();
	}

	public void ChangeContrast(decimal delta)
	{
		ContrastPercentage += delta;
		Invalidate();
	}

	public void Rotate(RotateFlipType type)
	{
		if (objBackgroundImage == null) return;
		objBackgroundImage.RotateFlip(type);
		LayoutPicture();
	}

	/// <summary>
	/// Zooming starts from the shown size and ends the fitting.
	/// </summary>
	public void ZoomIn()
	{
		fltZoomPercentage = Math.Min(ShownPercentage() * 1.25f, 1000f);
		FitImage = false;
	}

	public void ZoomOut()
	{
		fltZoomPercentage = Math.Max(ShownPercentage() / 1.25f, 5f);
		FitImage = false;
	}

	/// <summary>
	/// Shows no picture.
	/// </summary>
	internal void CloseImage()
	{
		if (objBackgroundImage != null) objBackgroundImage.Dispose();
		objBackgroundImage = null;
		objListItem = null;
		LayoutPicture();
	}

	/// <summary>
	/// A copy of the picture as it is shown (turned, with its brightness and contrast) at its own
	/// size; null when there is no picture.
	/// </summary>
	internal Image CreateEditedImage()
	{
		if (objBackgroundImage == null) return null;
		Bitmap objEdited = new Bitmap(objBackgroundImage.Width, objBackgroundImage.Height);
		using (Graphics g = Graphics.FromImage(objEdited))
		using (ImageAttributes objAttributes = CreateImageAttributes())
			g.DrawImage(objBackgroundImage, new Rectangle(0, 0, objEdited.Width, objEdited.Height), 0, 0, objEdited.Width, objEdited.Height, GraphicsUnit.Pixel, objAttributes);
		return objEdited;
	}

	/// <summary>
	/// The item's master picture; a file that is missing shows nothing. The picture is copied so
	/// the file stays free to be saved over.
	/// </summary>
	private void LoadPicture()
	{
		if (objBackgroundImage != null) objBackgroundImage.Dispose();
		objBackgroundImage = null;
		strBackgroundImageFileName = objListItem.MasterReferences;
		if (!string.IsNullOrEmpty(strBackgroundImageFileName) && File.Exists(strBackgroundImageFileName))
		{
			using (Image objFile = Image.FromFile(strBackgroundImageFileName))
				objBackgroundImage = new Bitmap(objFile);
		}
		BrightnessPercentage = 0M;
		ContrastPercentage = 1M;
		objHScrollBar.Value = 0;
		objVScrollBar.Value = 0;
		LayoutPicture();
	}

	/// <summary>
	/// The colour matrix of the brightness and contrast: each colour is scaled by the contrast
	/// around the middle grey, then the brightness is added.
	/// </summary>
	private ImageAttributes CreateImageAttributes()
	{
		float fltContrast = (float)ContrastPercentage;
		float fltOffset = (1f - fltContrast) / 2f + (float)BrightnessPercentage;
		ColorMatrix objMatrix = new ColorMatrix(new float[][] {
			new float[] { fltContrast, 0, 0, 0, 0 },
			new float[] { 0, fltContrast, 0, 0, 0 },
			new float[] { 0, 0, fltContrast, 0, 0 },
			new float[] { 0, 0, 0, 1, 0 },
			new float[] { fltOffset, fltOffset, fltOffset, 0, 1 } });
		ImageAttributes objAttributes = new ImageAttributes();
		objAttributes.SetColorMatrix(objMatrix);
		return objAttributes;
	}

	/// <summary>
	/// The area between the title bar and the tool bar, without the scroll bars.
	/// </summary>
	private Rectangle PictureArea()
	{
		int intTop = booShowImageInfo ? objTitleBar.Height : 0;
		int intWidth = Width - (booIncludeVerticalScrollBar ? objVScrollBar.Width : 0);
		int intHeight = Height - objToolBar.Height - intTop - (booIncludeHorizontalScrollBar ? objHScrollBar.Height : 0);
		return new Rectangle(0, intTop, Math.Max(intWidth, 0), Math.Max(intHeight, 0));
	}

	/// <summary>
	/// The zoom the picture is shown at: the one that fits it in the area, or ZoomPercentage.
	/// </summary>
	private float ShownPercentage()
	{
		if (!booFitImage || objBackgroundImage == null) return fltZoomPercentage;
		Rectangle objArea = PictureArea();
		return 100f * Math.Min(objArea.Width / (float)objBackgroundImage.Width, objArea.Height / (float)objBackgroundImage.Height);
	}

	private Size ShownSize()
	{
		float fltScale = ShownPercentage() / 100f;
		return new Size((int)(objBackgroundImage.Width * fltScale), (int)(objBackgroundImage.Height * fltScale));
	}

	/// <summary>
	/// Shows the scroll bars the shown picture needs, sets their ranges and the title bar's text,
	/// and repaints.
	/// </summary>
	private void LayoutPicture()
	{
		booIncludeHorizontalScrollBar = false;
		booIncludeVerticalScrollBar = false;
		if (objBackgroundImage != null && !booFitImage)
		{
			Size objShown = ShownSize();
			Rectangle objArea = PictureArea();
			booIncludeHorizontalScrollBar = objShown.Width > objArea.Width;
			booIncludeVerticalScrollBar = objShown.Height > objArea.Height;
			if (booIncludeHorizontalScrollBar != booIncludeVerticalScrollBar)
			{
				// One scroll bar takes room from the other direction.
				booIncludeHorizontalScrollBar = objShown.Width > PictureArea().Width;
				booIncludeVerticalScrollBar = objShown.Height > PictureArea().Height;
			}
		}
		if (booIncludeHorizontalScrollBar && booIncludeVerticalScrollBar)
			VisibleScrollBars = "Both";
		else if (booIncludeHorizontalScrollBar)
			VisibleScrollBars = "Horizontal";
		else if (booIncludeVerticalScrollBar)
			VisibleScrollBars = "Vertical";
		else
			VisibleScrollBars = "";
		Rectangle objPicture = PictureArea();
		objHScrollBar.SetBounds(0, objPicture.Bottom, objPicture.Width, objHScrollBar.Height);
		objVScrollBar.SetBounds(objPicture.Right, objPicture.Top, objVScrollBar.Width, objPicture.Height);
		if (objBackgroundImage != null)
		{
			Size objShown = ShownSize();
			SetRange(objHScrollBar, objShown.Width, objPicture.Width);
			SetRange(objVScrollBar, objShown.Height, objPicture.Height);
		}
		if (objListItem != null && objBackgroundImage != null)
		{
			objTitleBar.HeaderText = objListItem.Title;
			objTitleBar.HeaderBarItems = new HeaderBarItems { new HeaderBarItem { Text = objBackgroundImage.Width + " x " + objBackgroundImage.Height + "   " + Math.Round(ShownPercentage()) + " %" } };
		}
		else
		{
			objTitleBar.HeaderText = objListItem == null ? "" : objListItem.Title;
			objTitleBar.HeaderBarItems = null;
		}
		objTitleBar.Invalidate();
		Invalidate();
	}

	private static void SetRange(ScrollBar objScrollBar, int intShown, int intArea)
	{
		objScrollBar.Maximum = Math.Max(intShown - 1, 0);
		objScrollBar.LargeChange = Math.Max(intArea, 1);
		objScrollBar.Value = Math.Max(Math.Min(objScrollBar.Value, intShown - intArea), 0);
	}

	private void ScrollBar_ValueChanged(object sender, EventArgs e)
	{
		Invalidate();
	}

	protected override void OnResize(EventArgs e)
	{
		base.OnResize(e);
		LayoutPicture();
	}

	/// <summary>
	/// The picture in the middle of the area when it is smaller, else scrolled.
	/// </summary>
	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		if (objBackgroundImage == null) return;
		Rectangle objArea = PictureArea();
		Size objShown = ShownSize();
		int intLeft = objShown.Width < objArea.Width ? objArea.Left + (objArea.Width - objShown.Width) / 2 : objArea.Left - (booIncludeHorizontalScrollBar ? objHScrollBar.Value : 0);
		int intTop = objShown.Height < objArea.Height ? objArea.Top + (objArea.Height - objShown.Height) / 2 : objArea.Top - (booIncludeVerticalScrollBar ? objVScrollBar.Value : 0);
		Graphics g = e.Graphics;
		g.SetClip(objArea);
		g.InterpolationMode = interpolationMode;
		using (ImageAttributes objAttributes = CreateImageAttributes())
			g.DrawImage(objBackgroundImage, new Rectangle(intLeft, intTop, objShown.Width, objShown.Height), 0, 0, objBackgroundImage.Width, objBackgroundImage.Height, GraphicsUnit.Pixel, objAttributes);
		g.ResetClip();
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
		objCaptionBar.Buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(objStrings.RecentlyViewed, UiResourceKeys.RecentlyViewed), Command = "ShowRecentlyViewed" });
		objCaptionBar.Buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(objStrings.TipCloseAll, UiResourceKeys.TipCloseAll), Command = "CloseAll" });
		objCaptionBar.Buttons.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(objStrings.Tabs, UiResourceKeys.Tabs), Command = "BackRecentlyViewed", Visible = false });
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
