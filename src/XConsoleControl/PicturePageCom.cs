using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XConsoleControl
{
	/// <summary>
	/// Defines a page specialized in picture view.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("7CBB4632-80BD-4937-9524-14347224B495"), ComSourceInterfaces(typeof(IPicturePageEvents))]
	public class PicturePageCom : BasePageCom, IPicturePage
	{
		/// <summary>
		/// The page's tool bar events, heard by the host as events of this class.
		/// </summary>
		public event ActionBarPopulateEventHandler PictureToolBarPopulate
		{
			add { ((PicturePage)page).PictureToolBarPopulate += value; }
			remove { ((PicturePage)page).PictureToolBarPopulate -= value; }
		}

		public event ActionBarButtonClickEventHandler PictureToolBarButtonClick
		{
			add { ((PicturePage)page).PictureToolBarButtonClick += value; }
			remove { ((PicturePage)page).PictureToolBarButtonClick -= value; }
		}

		public PicturePageCom()
		{
			page = new PicturePage();
		}

		/// <summary>
		/// The main action bar buttons list.
		/// </summary>
		public ActionBarButtons Actions
		{
			get { return page.Actions; }
			set { page.Actions = value; }
		}

		/// <summary>
		/// If True, the "Close" button will be shown in the main toolbar.
		/// </summary>
		public new bool EnableClose
		{
			get { return ((PicturePage)page).EnableClose; }
			set { ((PicturePage)page).EnableClose = value; }
		}

		/// <summary>
		/// If True, the toolbar keeps only its layout and close buttons and the edit bar is hidden.
		/// </summary>
		public new bool FullScreen
		{
			get { return ((PicturePage)page).FullScreen; }
			set { ((PicturePage)page).FullScreen = value; }
		}

		/// <summary>
		/// If True the picture is scaled to fill the page, keeping its proportions.
		/// </summary>
		public bool FitImage
		{
			get { return ((PicturePage)page).FitImage; }
			set { ((PicturePage)page).FitImage = value; }
		}

		/// <summary>
		/// Show the title and info about the picture on the top.
		/// </summary>
		public bool ShowImageInfo
		{
			get { return ((PicturePage)page).ShowImageInfo; }
			set { ((PicturePage)page).ShowImageInfo = value; }
		}

		/// <summary>
		/// The zoom percentage.
		/// </summary>
		public float ZoomPercentage
		{
			get { return ((PicturePage)page).ZoomPercentage; }
			set { ((PicturePage)page).ZoomPercentage = value; }
		}

		/// <summary>
		/// Shows the picture of the console's current list item again, from its file.
		/// </summary>
		public void RefreshImage()
		{
			((PicturePage)page).RefreshImage();
		}

		public void CloseImage()
		{
			((PicturePage)page).CloseImage();
		}

		/// <summary>
		/// Saves the shown picture; the file name's extension chooses the format (bmp, gif, jpg or
		/// jpeg, tif or tiff, else png).
		/// </summary>
		public void SaveImage(string filename)
		{
			((PicturePage)page).SaveImage(filename);
		}

		public void CopyImageToClipboard()
		{
			((PicturePage)page).CopyImageToClipboard();
		}
	}

	/// <summary>
	/// Defines a page specialized in picture view.
	/// </summary>
	public partial class PicturePage : BasePage
	{
		private const string strFitImage = "FitImage";
		private const string strShowTitle = "ShowTitle";
		public event ActionBarPopulateEventHandler PictureToolBarPopulate;
		public event ActionBarButtonClickEventHandler PictureToolBarButtonClick;
		internal event EventHandler SelectNextPicture;
		internal event EventHandler SelectPreviousPicture;
		private ActionBar objCaptionBar;
		private ActionBar objCommandBar;
		private ActionBar objSubCommandBar;
		private ContextMenu objSubCommandBarMenu;
		private PictureViewer objViewBox;
		private ButtonCollection objActionButtons;
		private int intCaptionBarHeight;
		private int intActionBarHeight;
		private int intActionBarWidth;
		private bool booZoomIn;
		private bool booBrightness;
		private bool booContrast;

		/// <summary>
		/// Creates the tool bar, the edit bar with its brightness and contrast groups, the options
		/// menu and the viewer.
		/// </summary>
		public PicturePage()
		{
			intActionBarHeight = 30;
			objViewBox = new PictureViewer();
			objViewBox.Dock = DockStyle.Fill;
			objViewBox.SelectNext += objViewBox_SelectNext;
			objViewBox.SelectPrevious += objViewBox_SelectPrevious;

			objCommandBar = new ActionBar();
			objCommandBar.Dock = DockStyle.Top;
			objCommandBar.Height = intActionBarHeight;
			objCommandBar.Visible = false;
			string strBrightness = ResourceHolder.GetText(ResourceHolder.Strings.Brightness, UiResourceKeys.Brightness);
			string strContrast = ResourceHolder.GetText(ResourceHolder.Strings.Contrast, UiResourceKeys.Contrast);
			objCommandBar.Buttons.Add(CreateButton(strBrightness, "ActionBrightness", 0));
			objCommandBar.Buttons.Add(CreateButton(strContrast, "ActionContrast", 0));
			objCommandBar.Buttons.Add(CreateButton(strBrightness, "ActionBrightness", 2));
			objCommandBar.Buttons.Add(CreateButton("-", "ActionMinus", 2));
			objCommandBar.Buttons.Add(CreateButton("+", "ActionPlus", 2));
			objCommandBar.Buttons.Add(CreateButton(strContrast, "ActionContrast", 3));
			objCommandBar.Buttons.Add(CreateButton("-", "ActionMinus", 3));
			objCommandBar.Buttons.Add(CreateButton("+", "ActionPlus", 3));
			objCommandBar.Buttons.Add(CreateButton(ResourceHolder.GetText(ResourceHolder.Strings.TipClose, UiResourceKeys.TipClose), "ActionEditClose", 0));
			objCommandBar.SetSortGroup(2, false);
			objCommandBar.SetSortGroup(3, false);
			objCommandBar.Buttons[2].Selected = true;
			objCommandBar.Buttons[5].Selected = true;

			objSubCommandBar = new ActionBar();
			objSubCommandBar.Dock = DockStyle.Top;
			objSubCommandBar.Height = intActionBarHeight;

			objSubCommandBarMenu = new ContextMenu();
			objSubCommandBarMenu.MenuItems.Add(CreateMenuItem(strFitImage, ResourceHolder.GetText(ResourceHolder.Strings.FitImage, UiResourceKeys.FitImage), menFitImage_Click));
			objSubCommandBarMenu.MenuItems.Add(CreateMenuItem(strShowTitle, ResourceHolder.GetText(ResourceHolder.Strings.ShowImageInfo, UiResourceKeys.ShowImageInfo), menShowTitle_Click));

			Controls.Add(objViewBox);
			Controls.Add(objCommandBar);
			Controls.Add(objSubCommandBar);
			RefreshToolBar();
		}

		/// <summary>
		/// EnableClose and FullScreen build the tool bar again.
		/// </summary>
		public new bool EnableClose
		{
			get { return enableClose; }
			set
			{
				enableClose = value;
				RefreshToolBar();
			}
		}

		public new bool FullScreen
		{
			get { return fullScreen; }
			set
			{
				fullScreen = value;
				if (fullScreen)
					objCommandBar.Visible = false;
				RefreshToolBar();
			}
		}

		public bool FitImage
		{
			get { return objViewBox.FitImage; }
			set { objViewBox.FitImage = value; }
		}

		public bool ShowImageInfo
		{
			get { return objViewBox.ShowImageInfo; }
			set { objViewBox.ShowImageInfo = value; }
		}

		public float ZoomPercentage
		{
			get { return objViewBox.ZoomPercentage; }
			set { objViewBox.ZoomPercentage = value; }
		}

		private void CaptionBarClickButton(object sender, object button)
		{
			ActionBarButtonEventArgs objButton = button as ActionBarButtonEventArgs;
			if (objButton != null)
			{
				// The Tag is unboxed as int, so a button whose Tag is not a boxed int throws
				// InvalidCastException here.
				OnActionBarButtonClick((int)objButton.Tag);
			}
		}

		private void ActionClose(object sender)
		{
			// This assumes the page is hosted directly in an XConsole. Any other parent gives null
			// and then fails on the call.
			(Parent as XConsole).SelectPreviousNavigationBarButton();
		}

		private void ActionLayout(object sender)
		{
			// Flips the full-screen state, which hides or shows the edit bar and the tool bar's
			// buttons but layout and Close.
			FullScreen = !fullScreen;
		}

		private void ActionZoomOut(object sender)
		{
			objViewBox.ZoomOut();
		}

		private void ActionZoomIn(object sender)
		{
			objViewBox.ZoomIn();
		}

		private void ActionRotateRight(object sender)
		{
			// Rotate90 turns clockwise, and Rotate270 below turns counter-clockwise.
			objViewBox.Rotate(System.Drawing.RotateFlipType.Rotate90FlipNone);
		}

		private void ActionRotateLeft(object sender)
		{
			objViewBox.Rotate(System.Drawing.RotateFlipType.Rotate270FlipNone);
		}

		private void ActionEditShow(object sender)
		{
			// Edit show and edit close share ShowCommandBar, so that call must toggle the command
			// bar rather than only open it.
			ShowCommandBar();
		}

		private void ActionEditClose(object sender)
		{
			ShowCommandBar();
		}

		private void ActionBrightness(object sender)
		{
			string strEditText = "";
			// Brightness and contrast modes exclude each other, so turning one on always clears
			// the other.
			booBrightness = !booBrightness;
			booContrast = false;
			if (booBrightness)
				strEditText = Convert.ToString(Convert.ToInt32(objViewBox.BrightnessPercentage * 100M));
			objCommandBar.SideBarEditText = strEditText;
			// The first two command bar buttons are hidden while the brightness editor is open and
			// shown again when it closes.
			objCommandBar.SetVisible(0, !booBrightness);
			objCommandBar.SetVisible(1, !booBrightness);
			// Groups SortGroup+2 and SortGroup+3 hold the brightness and contrast controls. Both
			// are set on every call so that only the active one is shown.
			objCommandBar.SetSortGroup(objCommandBar.SortGroup + 2, booBrightness);
			objCommandBar.SetSortGroup(objCommandBar.SortGroup + 3, booContrast);
			objCommandBar.DisableSelectionNotFitted();
			objCommandBar.Invalidate();
		}

		private void ActionContrast(object sender)
		{
			string strEditText = "";
			booBrightness = false;
			booContrast = !booContrast;
			if (booContrast)
				strEditText = Convert.ToString(Convert.ToInt32(objViewBox.ContrastPercentage * 100M) - 100);
			objCommandBar.SideBarEditText = strEditText;
			objCommandBar.SetVisible(0, !booContrast);
			objCommandBar.SetVisible(1, !booContrast);
			objCommandBar.SetSortGroup(objCommandBar.SortGroup + 2, booBrightness);
			objCommandBar.SetSortGroup(objCommandBar.SortGroup + 3, booContrast);
			objCommandBar.DisableSelectionNotFitted();
			objCommandBar.Invalidate();
		}

		private void ActionPlus(object sender)
		{
			if (booBrightness)
			{
				// Brightness steps by 0.01 and stops stepping once it reaches 1.0. One step can
				// still reach 1.0, because the check runs before the change.
				if (objViewBox.BrightnessPercentage < 1.0M)
				{
					objViewBox.ChangeBrightness(0.01M);
					objCommandBar.SideBarEditText = Convert.ToString(Convert.ToInt32(objViewBox.BrightnessPercentage * 100M));
					objCommandBar.Invalidate();
				}
			}
			else if (booContrast)
			{
				// Contrast steps by 0.01 and stops stepping once it reaches 2.0. That is shown as
				// "100".
				if (objViewBox.ContrastPercentage < 2.0M)
				{
					objViewBox.ChangeContrast(0.01M);
					objCommandBar.SideBarEditText = Convert.ToString(Convert.ToInt32(objViewBox.ContrastPercentage * 100M) - 100);
					objCommandBar.Invalidate();
				}
			}
		}

		private void ActionMinus(object sender)
		{
			if (booBrightness)
			{
				// The lower brightness limit is -1.0, which is shown as "-100".
				if (objViewBox.BrightnessPercentage > -1.0M)
				{
					objViewBox.ChangeBrightness(-0.01M);
					objCommandBar.SideBarEditText = Convert.ToString(Convert.ToInt32(objViewBox.BrightnessPercentage * 100M));
					objCommandBar.Invalidate();
				}
			}
			else if (booContrast)
			{
				// The lower contrast limit is 0.0 (a flat grey), which is shown as "-100" because of
				// the -100 display offset.
				if (objViewBox.ContrastPercentage > 0.0M)
				{
					objViewBox.ChangeContrast(-0.01M);
					objCommandBar.SideBarEditText = Convert.ToString(Convert.ToInt32(objViewBox.ContrastPercentage * 100M) - 100);
					objCommandBar.Invalidate();
				}
			}
		}

		private void ActionSave(object sender)
		{
			XConsole objParent = Parent as XConsole;
			NavigationListItem objItem = objParent.NavigationListCurrentItem;
			// The image is saved only when the current item has a non-empty master reference that
			// is not a placeholder. In every other case Save does nothing.
			if (objItem != null)
			{
				if (objItem.MasterReferences != null)
				{
					if (objItem.MasterReferences != "")
					{
						if (!objItem.MasterIsPlaceholder)
						{
							SaveImage(objItem.MasterReferences);
							RefreshImage();
							// The item code is read before the list is refreshed, so the same item
							// can be selected again once the list is rebuilt.
							string strItemCode = objItem.ItemCode;

							objParent.RefreshNavigationList();
							objParent.SelectNavigationListItemByCode(strItemCode);
							return;
						}
					}
				}
			}
		}

		private void ShowSubActions(object button)
		{
			FillSubActions(button, objSubCommandBar, actions);
		}

		private void OnActionBarButtonClick(int intActionId)
		{
			if (PictureToolBarButtonClick != null)
				PictureToolBarButtonClick(intActionId);
		}

		private void ShowCommandBar()
		{
			objCommandBar.Visible = !objCommandBar.Visible;
		}

		/// <summary>
		/// Saves the shown picture, turned and with its brightness and contrast, in the format the
		/// extension names.
		/// </summary>
		internal void SaveImage(string strFileName)
		{
			using (Image objImage = objViewBox.CreateEditedImage())
			{
				if (objImage != null)
					objImage.Save(strFileName, ImageFormatOf(strFileName));
			}
		}

		/// <summary>
		/// Asks the host for the tool bar's actions, builds the bar, and shows the picture of the
		/// console's current list item; an open brightness or contrast editor closes.
		/// </summary>
		internal void RefreshImage()
		{
			if (PictureToolBarPopulate != null)
				PictureToolBarPopulate();
			RefreshToolBar();
			XConsole objParent = Parent as XConsole;
			NavigationListItem objItem = objParent == null ? null : objParent.NavigationListCurrentItem;
			if (objItem != null)
				objViewBox.SelectedItem = objItem;
			else
				objViewBox.CloseImage();
			if (booBrightness)
				ActionBrightness(this);
			if (booContrast)
				ActionContrast(this);
		}

		internal void CloseImage()
		{
			objViewBox.CloseImage();
		}

		internal void CopyImageToClipboard()
		{
			Image objImage = objViewBox.CreateEditedImage();
			if (objImage != null)
				Clipboard.SetImage(objImage);
		}

		internal static System.Drawing.Imaging.ImageFormat ImageFormatOf(string strFileName)
		{
			switch (System.IO.Path.GetExtension(strFileName).ToLowerInvariant())
			{
				case ".bmp":
					return System.Drawing.Imaging.ImageFormat.Bmp;
				case ".gif":
					return System.Drawing.Imaging.ImageFormat.Gif;
				case ".jpg":
				case ".jpeg":
					return System.Drawing.Imaging.ImageFormat.Jpeg;
				case ".tif":
				case ".tiff":
					return System.Drawing.Imaging.ImageFormat.Tiff;
				default:
					return System.Drawing.Imaging.ImageFormat.Png;
			}
		}

		/// <summary>
		/// The host's actions, then the picture commands, layout and Close; in full screen only
		/// layout and Close.
		/// </summary>
		private void RefreshToolBar()
		{
			ButtonCollection objButtons = fullScreen ? new ButtonCollection() : CreateActionButtons(actions);
			if (!fullScreen)
			{
				objButtons.Add(CreateButton("Zoom out", "ActionZoomOut", 0));
				objButtons.Add(CreateButton("Zoom in", "ActionZoomIn", 0));
				objButtons.Add(CreateButton("Rotate left", "ActionRotateLeft", 0));
				objButtons.Add(CreateButton("Rotate right", "ActionRotateRight", 0));
				objButtons.Add(CreateButton("Edit", "ActionEditShow", 0));
				objButtons.Add(CreateButton("Save", "ActionSave", 0));
				objButtons.Add(CreateButton("Options", "ShowOptions", 0));
			}
			objButtons.Add(CreateButton(ResourceHolder.GetText(ResourceHolder.Strings.Expand, UiResourceKeys.Expand), "ActionLayout", 0));
			if (enableClose)
			{
				objButtons.Add(CreateButton(ResourceHolder.GetText(ResourceHolder.Strings.TipClose, UiResourceKeys.TipClose), "ActionClose", 0));
			}
			objSubCommandBar.Buttons = objButtons;
			objSubCommandBar.Invalidate();
		}

		private static ActionBarButtonEventArgs CreateButton(string strText, string strCommand, int intGroup)
		{
			ActionBarButtonEventArgs objButton = new ActionBarButtonEventArgs();
			objButton.Text = strText;
			objButton.Command = strCommand;
			objButton.Group = intGroup;
			return objButton;
		}

		private MenuItem CreateMenuItem(string strName, string strText, EventHandler objClick)
		{
			MenuItem objItem = new MenuItem(strText, objClick);
			objItem.Name = strName;
			objItem.OwnerDraw = true;
			objItem.Tag = new ChartStyle { MainText = strText, IconWidth = 16, IconHeight = 16 };
			objItem.MeasureItem += objSubCommandBar.menSelectCommon_MeasureItem;
			objItem.DrawItem += objSubCommandBar.menSelectCommon_DrawItem;
			return objItem;
		}

		private void menFitImage_Click(object sender, EventArgs e)
		{
			FitImage = !FitImage;
		}

		private void menShowTitle_Click(object sender, EventArgs e)
		{
			ShowImageInfo = !ShowImageInfo;
		}

		/// <summary>
		/// The viewer's next and previous reach XConsole as the page's SelectNextPicture and
		/// SelectPreviousPicture, which select the list item after or before the current one.
		/// </summary>
		private void objViewBox_SelectNext(object sender, EventArgs e)
		{
			if (SelectNextPicture != null)
				SelectNextPicture(this, e);
		}

		private void objViewBox_SelectPrevious(object sender, EventArgs e)
		{
			if (SelectPreviousPicture != null)
				SelectPreviousPicture(this, e);
		}

		private void ShowOptions(object sender)
		{
			// The check-mark images are updated from the current FitImage and ShowImageInfo values
			// each time the menu opens. An empty file name means the item is unchecked.
			ChartStyle objStyle = objSubCommandBarMenu.MenuItems[strFitImage].Tag as ChartStyle;
			if (objStyle != null)
			{
				objStyle.LeftIcon = this.FitImage ? "check_mark.bmp" : "";
				objStyle.RightIcon = this.FitImage ? "check_mark_selected.bmp" : "";
			}
			objStyle = objSubCommandBarMenu.MenuItems[strShowTitle].Tag as ChartStyle;
			if (objStyle != null)
			{
				objStyle.LeftIcon = this.ShowImageInfo ? "check_mark.bmp" : "";
				objStyle.RightIcon = this.ShowImageInfo ? "check_mark_selected.bmp" : "";
			}

			ActionBarButtonEventArgs objButton = sender as ActionBarButtonEventArgs;
			// sender must be an ActionBarButtonEventArgs, because its position sets where the menu
			// appears. Any other sender gives null and throws.
			objSubCommandBar.ShowMenu(objSubCommandBarMenu, objButton.Left, objButton.Top, objButton.Height, LeftRightAlignment.Left);
		}
	}
}
