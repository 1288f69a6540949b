using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XConsoleControl
{
	/// <summary>
	/// Defines a Start page for grouping actions.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("BF685640-E383-4343-8734-F04BADF015A0"), ComSourceInterfaces(typeof(IStartPageEvents))]
	public class StartPageCom : BasePageCom, IStartPage
	{
		/// <summary>
		/// The groups list.
		/// </summary>
		public ButtonGroups Groups { set; get; }

		/// <summary>
		/// The commands list.
		/// </summary>
		public CommandBarButtons Commands { set; get; }

		/// <summary>
		/// The main action bar buttons list.
		/// </summary>
		public ActionBarButtons Actions { get; set; }

		/// <summary>
		/// The background image.
		/// </summary>
		public ImageView BkImage { set; get; }

		/// <summary>
		/// Defines the background color.
		/// </summary>
		public int BkColorRGB { get; set; }

		/// <summary>
		/// Defines the gradient color.
		/// </summary>
		public int GradientColorRGB { get; set; }

		/// <summary>
		/// Defines the select color.
		/// </summary>
		public int SelectColorRGB { set; get; }

		/// <summary>
		/// Defines the text color.
		/// </summary>
		public int TextColorRGB { set; get; }

		/// <summary>
		/// Defines gradient  transparency.
		/// </summary>
		public byte AlphaGradient { set; get; }

		/// <summary>
		/// Defines layer transparency.
		/// </summary>
		public byte AlphaValue { set; get; }

		/// <summary>
		/// The column width in pixel.
		/// </summary>
		public int ColumnWidth { set; get; }

		/// <summary>
		/// The font size in pixel.
		/// </summary>
		public int FontSize { set; get; }

		/// <summary>
		/// The caption bar title.
		/// </summary>
		public string Title { set; get; }

		/// <summary>
		/// The list of items displayed in the Subtitle bar.
		/// </summary>
		public HeaderBarItems Subtitle { set; get; }

		/// <summary>
		/// The optional image on the left of the title.
		/// </summary>
		public ImageView TitleImage { set; get; }

		/// <summary>
		/// The background design to apply.
		/// </summary>
		public int BackgroundDesign { set; get; }

		/// <summary>
		/// If True, shows the grouped commands as a list, 
		/// otherwise shows as groups of icons.
		/// </summary>
		public bool ListStyle { get; set; }

		/// <summary>
		/// If True, the "Close" button will be shown in the main toolbar.
		/// </summary>
		public bool EnableClose { get; set; }

		/// <summary>
		/// If True, the toolbar, the caption bar and the statusbar are hidden.
		/// </summary>
		public bool FullScreen { get; set; }

		/// <summary>
		/// Placeholder until the start page issue.
		/// </summary>
		public void RefreshCommandBar()
		{
		}
	}

	/// <summary>
	/// Defines a Start page for grouping actions.
	/// </summary>
	public partial class StartPage : BasePage
	{
		public event CommandBarButtonClickEventHandler CommandBarButtonClick;
		internal event EventHandler ColorChanged;
		private ActionMenuHost objCommandBarMain;
		private ActionBar objCaptionBar;
		private HeaderBarItems objSubtitle;
		private Color colorBkColor;
		private Color colorGradientColor;
		private Color colorTextColor;
		private Color colorSelectColor;
		private byte byteAlphaGradient;
		private byte byteAlphaValue;
		private int intColumnWidth;
		private int intFontSize;
		private string strTitle;

		/// <summary>
		/// Defines layer transparency .
		/// </summary>
		public byte AlphaValue { set => byteAlphaValue = value; }

		/// <summary>
		/// The column width in pixel.
		/// </summary>
		public int ColumnWidth { set => intColumnWidth = value; }

		/// <summary>
		/// The caption bar title.
		/// </summary>
		public string Title { set => strTitle = value; }

		/// <summary>
		/// The list of items in the Subtitle area.
		/// </summary>
		public HeaderBarItems Subtitle { set => objSubtitle = value; }

		/// <summary>
		/// The font size in pixel.
		/// </summary>
		public int FontSize { set => intFontSize = value; }

		/// <summary>
		/// The background design to apply.
		/// </summary>
		public int BackgroundDesign { set; get; }

		/// <summary>
		/// If True, shows the grouped commands as a list, 
		/// otherwise shows as groups of icons.
		/// </summary>
		public bool ListStyle { get; set; }

		/// <summary>
		/// The optional image on the left of the title.
		/// </summary>
		public ImageView TitleImage { set; get; }

		/// <summary>
		/// The background color.
		/// </summary>
		public Color BkColor { get => colorBkColor; set => colorBkColor = value; }

		/// <summary>
		/// The gradient color.
		/// </summary>
		public Color GradientColor { get => colorGradientColor; set => colorGradientColor = value; }

		/// <summary>
		/// The text color.
		/// </summary>
		public Color TextColor { set => colorTextColor = value; }

		/// <summary>
		/// Defines gradient  transparency.
		/// </summary>
		public byte AlphaGradient { set => byteAlphaGradient = value; }

		/// <summary>
		/// The select color.
		/// </summary>
		public Color SelectColor { set => colorSelectColor = value; }

		/// <summary>
		/// The groups list.
		/// </summary>
		public ButtonGroups Groups { set; get; }

		/// <summary>
		/// The commands list.
		/// </summary>
		public CommandBarButtons Commands { set; get; }

		/// <summary>
		/// The background image.
		/// </summary>
		public ImageView BkImage { set; get; }

		private void CaptionBarClickButton(object sender, object button)
		{
			ActionMenuHost objCommandBar = sender as ActionMenuHost;
			ActionBarButtonEventArgs objButton = button as ActionBarButtonEventArgs;
			if (objButton != null)
			{
				// A button with no sub-actions runs its command and leaves sub-button mode. A
				// button with sub-actions opens them in place and adds a back arrow.
				if (objButton.SubActions == null)
				{
					OnCommandBarButtonClick((int)objButton.Tag);
					// objCommandBar comes from an 'as' cast of sender, so the sender must be an
					// ActionMenuHost.
					if (objCommandBar.BackArrowVisible)
						RestoreMainButtons();
				}
				else
				{
					int intNewKey = (int)objButton.Tag;
					ButtonCollection visibleButtons = new ButtonCollection();
					ItemCollection newButtons = new ItemCollection();
					foreach (ActionBarButtonEventArgs objSub in objButton.SubActions)
					{
						visibleButtons.Add(objSub);
					}
					// newHistory and newButtons are the same collection, so history items and the
					// breadcrumb item go into one list.
					ItemCollection newHistory = newButtons;
					{
						NavigationGroupItem item = new NavigationGroupItem();
						item.Text = objButton.Text;
						item.Key = intNewKey;
						newHistory.Add(item);
						// Only history groups whose parent is the clicked key are pulled in. Their
						// buttons are added to the visible set.
						foreach (NavigationGroupItem history in objCommandBarMain.History)
						{
							if (history.ParentKey == intNewKey)
							{
								newButtons.Add(history);
								foreach (ActionBarButtonEventArgs objButton2 in objCommandBarMain.Buttons)
								{
									if (objButton2.Group == history.Key)
									{
										// Nested sub-actions are cleared on the shared buttons, so
										// only one level is shown. This changes
										// objCommandBarMain.Buttons permanently.
										if (objButton2.SubActions != null)
										{
											objButton2.SubActions.Clear();
											objButton2.SubActions = null;
											objButton2.HasSubActions = false;
										}
										visibleButtons.Add(objButton2);
									}
								}
							}
						}

						objCommandBar.BackArrowVisible = true;
						objCommandBar.VisibleHistory = newHistory;
						objCommandBar.VisibleButtons = visibleButtons;
						objCommandBar.Invalidate();
					}
				}
			}
		}

		private void ActionClose(object sender)
		{
			XConsole objParent = Parent as XConsole;
			objParent.SelectPreviousNavigationBarButton();
		}

		private void ActionLayout(object sender)
		{
			FullScreen = !fullScreen;
		}

		private void ExitSubButtonsMode(object sender)
		{
			RestoreMainButtons();
		}

		private void SelectAccentColor(object sender)
		{
			ActionBarButtonEventArgs objButton = sender as ActionBarButtonEventArgs;
			// The accent color is taken from the button's Ico value, which must be a boxed Color.
			// It is written to the shared settings, so it applies to every page.
			ResourceHolder.Settings.CaptionBarBkColor = (Color)objButton.Ico;
			OnColorChanged();
		}

		private void OnCommandBarButtonClick(int intCommandId)
		{
			if (CommandBarButtonClick != null)
				CommandBarButtonClick(intCommandId);
		}

		private void OnColorChanged()
		{
			if (ColorChanged != null)
				ColorChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Placeholder until the start page issue.
		/// </summary>
		private void RestoreMainButtons()
		{
		}
	}
}
