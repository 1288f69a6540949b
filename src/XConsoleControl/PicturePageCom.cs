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
		/// The main action bar buttons list.
		/// </summary>
		public ActionBarButtons Actions { get; set; }

		/// <summary>
		/// If True, the "Close" button will be shown in the main toolbar.
		/// </summary>
		public bool EnableClose { get; set; }

		/// <summary>
		/// If True, the toolbar, the caption bar and the statusbar are hidden.
		/// </summary>
		public bool FullScreen { get; set; }

		/// <summary>
		/// If True the picture will enlarge during zoom operation.
		/// </summary>
		public bool FitImage { get; set; }

		/// <summary>
		/// Show the title and info about the picture on the top.
		/// </summary>
		public bool ShowImageInfo { get; set; }

		/// <summary>
		/// The zoom percentage.
		/// </summary>
		public float ZoomPercentage { get; set; }

		/// <summary>
		/// Placeholders until the picture issue.
		/// </summary>
		public void RefreshImage()
		{
		}

		public void CloseImage()
		{
		}

		public void SaveImage(string filename)
		{
		}

		public void CopyImageToClipboard()
		{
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

		public bool FitImage { get; set; }

		public bool ShowImageInfo { get; set; }

		public float ZoomPercentage { get; set; }

		private void CaptionBarClickButton(object sender, object button)
		{
			ActionBarButtonEventArgs objButton = button as ActionBarButtonEventArgs;
			if (objButton != null)
			{
				// The Tag is unboxed as int, so a button whose Tag is not a boxed int throws
				// InvalidCastException here.
				int intKey = (int)objButton.Tag;
				OnActionBarButtonClick(intKey);
			}
		}

		private void ActionClose(object sender)
		{
			// This assumes the page is hosted directly in an XConsole. Any other parent gives null
			// and then fails on the call.
			XConsole objParent = Parent as XConsole;
			objParent.SelectPreviousNavigationBarButton();
		}

		private void ActionLayout(object sender)
		{
			// Flips the full-screen state, which hides or shows the toolbar, caption bar and
			// status bar.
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
			string strZoomValue = "";
			// Brightness and contrast modes exclude each other, so turning one on always clears
			// the other.
			booBrightness = !booBrightness;
			booContrast = false;
			if (booBrightness)
				strZoomValue = Convert.ToString(Convert.ToInt32(objViewBox.BrightnessPercentage * 100M));
			objCommandBar.SideBarEditText = strZoomValue;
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
			string strZoomValue = "";
			booBrightness = false;
			booContrast = !booContrast;
			if (booContrast)
				strZoomValue = Convert.ToString(Convert.ToInt32(objViewBox.ContrastPercentage * 100M) - 100);
			objCommandBar.SideBarEditText = strZoomValue;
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
				// The lower contrast limit is -2.0, which is shown as "-300" because of the -100
				// display offset.
				if (objViewBox.ContrastPercentage > -2.0M)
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

		/// <summary>
		/// Placeholders until the picture issue.
		/// </summary>
		private void ShowCommandBar()
		{
		}

		internal void SaveImage(string strFileName)
		{
		}

		internal void RefreshImage()
		{
		}

		private void ShowOptions(object sender)
		{
			// The check-mark images are updated from the current FitImage and ShowImageInfo values
			// each time the menu opens. An empty file name means the item is unchecked.
			ChartStyle objItem1 = objSubCommandBarMenu.MenuItems[strFitImage].Tag as ChartStyle;
			if (objItem1 != null)
			{
				objItem1.LeftIcon = this.FitImage ? "check_mark.bmp" : "";
				objItem1.RightIcon = this.FitImage ? "check_mark_selected.bmp" : "";
			}
			objItem1 = objSubCommandBarMenu.MenuItems[strShowTitle].Tag as ChartStyle;
			if (objItem1 != null)
			{
				objItem1.LeftIcon = this.ShowImageInfo ? "check_mark.bmp" : "";
				objItem1.RightIcon = this.ShowImageInfo ? "check_mark_selected.bmp" : "";
			}

			ActionBarButtonEventArgs objButton = sender as ActionBarButtonEventArgs;
			// sender must be an ActionBarButtonEventArgs, because its position sets where the menu
			// appears. Any other sender gives null and throws.
			objSubCommandBar.ShowMenu(objSubCommandBarMenu, objButton.Left, objButton.Top, objButton.Height, LeftRightAlignment.Left);
		}
	}
}
