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
		/// Creates the page that every value set here reaches.
		/// </summary>
		public StartPageCom()
		{
			page = new StartPage();
		}

		/// <summary>
		/// A click on a command: the page's CommandBarButtonClick, with the command's id.
		/// </summary>
		public event CommandBarButtonClickEventHandler CommandBarButtonClick
		{
			add { ((StartPage)page).CommandBarButtonClick += value; }
			remove { ((StartPage)page).CommandBarButtonClick -= value; }
		}

		/// <summary>
		/// The groups list.
		/// </summary>
		public ButtonGroups Groups { set => ((StartPage)page).Groups = value; get => ((StartPage)page).Groups; }

		/// <summary>
		/// The commands list.
		/// </summary>
		public CommandBarButtons Commands { set => ((StartPage)page).Commands = value; get => ((StartPage)page).Commands; }

		/// <summary>
		/// The main action bar buttons list.
		/// </summary>
		public ActionBarButtons Actions { get => page.Actions; set => page.Actions = value; }

		/// <summary>
		/// The background image.
		/// </summary>
		public ImageView BkImage { set => ((StartPage)page).BkImage = value; get => ((StartPage)page).BkImage; }

		/// <summary>
		/// Defines the background color. The ...RGB values are Win32 COLORREF values (0x00BBGGRR).
		/// </summary>
		public int BkColorRGB { get => ColorTranslator.ToWin32(((StartPage)page).BkColor); set => ((StartPage)page).BkColor = ColorTranslator.FromWin32(value); }

		/// <summary>
		/// Defines the gradient color.
		/// </summary>
		public int GradientColorRGB { get => ColorTranslator.ToWin32(((StartPage)page).GradientColor); set => ((StartPage)page).GradientColor = ColorTranslator.FromWin32(value); }

		/// <summary>
		/// Defines the select color.
		/// </summary>
		public int SelectColorRGB { set => ((StartPage)page).SelectColor = ColorTranslator.FromWin32(value); }

		/// <summary>
		/// Defines the text color.
		/// </summary>
		public int TextColorRGB { set => ((StartPage)page).TextColor = ColorTranslator.FromWin32(value); }

		/// <summary>
		/// Defines gradient  transparency.
		/// </summary>
		public byte AlphaGradient { set => ((StartPage)page).AlphaGradient = value; }

		/// <summary>
		/// Defines layer transparency.
		/// </summary>
		public byte AlphaValue { set => ((StartPage)page).AlphaValue = value; }

		/// <summary>
		/// The column width in pixel.
		/// </summary>
		public int ColumnWidth { set => ((StartPage)page).ColumnWidth = value; }

		/// <summary>
		/// The font size in pixel.
		/// </summary>
		public int FontSize { set => ((StartPage)page).FontSize = value; }

		/// <summary>
		/// The caption bar title.
		/// </summary>
		public string Title { set => ((StartPage)page).Title = value; }

		/// <summary>
		/// The list of items displayed in the Subtitle bar.
		/// </summary>
		public HeaderBarItems Subtitle { set => ((StartPage)page).Subtitle = value; }

		/// <summary>
		/// The optional image on the left of the title.
		/// </summary>
		public ImageView TitleImage { set => ((StartPage)page).TitleImage = value; get => ((StartPage)page).TitleImage; }

		/// <summary>
		/// The background design to apply.
		/// </summary>
		public int BackgroundDesign { set => ((StartPage)page).BackgroundDesign = value; get => ((StartPage)page).BackgroundDesign; }

		/// <summary>
		/// If True, shows the grouped commands as a list, 
		/// otherwise shows as groups of icons.
		/// </summary>
		public bool ListStyle { get => ((StartPage)page).ListStyle; set => ((StartPage)page).ListStyle = value; }

		/// <summary>
		/// If True, the "Close" button will be shown in the main toolbar.
		/// </summary>
		public new bool EnableClose { get => page.EnableClose; set => page.EnableClose = value; }

		/// <summary>
		/// If True, the toolbar, the caption bar and the statusbar are hidden.
		/// </summary>
		public new bool FullScreen { get => page.FullScreen; set => page.FullScreen = value; }

		/// <summary>
		/// Builds the page's bars again from the values set.
		/// </summary>
		public void RefreshCommandBar()
		{
			((StartPage)page).RefreshCommandBar();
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
		/// The accent colours the tool bar offers (SelectAccentColor).
		/// </summary>
		private static readonly Color[] AccentColors = { Color.SteelBlue, Color.SeaGreen, Color.Firebrick, Color.DarkOrange, Color.MediumPurple };

		/// <summary>
		/// The caption bar (title, title image, subtitle and tool bar) over the command bar.
		/// </summary>
		public StartPage()
		{
			objCommandBarMain = new ActionMenuHost();
			objCommandBarMain.Dock = DockStyle.Fill;
			objCaptionBar = new ActionBar();
			objCaptionBar.Dock = DockStyle.Top;
			objCaptionBar.CaptionBarVisible = true;
			objCaptionBar.CaptionBold = true;
			Controls.Add(objCommandBarMain);
			Controls.Add(objCaptionBar);
			RefreshCommandBar();
		}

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
										// Nested sub-actions are left off a copy of the shared
										// button, so only one level is shown and
										// objCommandBarMain.Buttons keeps them.
										ActionBarButtonEventArgs objShown = objButton2;
										if (objButton2.SubActions != null)
										{
											objShown = (ActionBarButtonEventArgs)objButton2.Clone();
											objShown.SubActions = null;
											objShown.HasSubActions = false;
										}
										visibleButtons.Add(objShown);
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

		/// <summary>
		/// Builds the bars from the values the host set: the caption and tool bar, then the
		/// groups (History) and the commands without a parent (Buttons), each with the commands
		/// that name it as ParentId as its SubActions.
		/// </summary>
		public void RefreshCommandBar()
		{
			objCaptionBar.CaptionText = strTitle;
			objCaptionBar.CaptionImage = TitleImage;
			objCaptionBar.CaptionBarVisible = !fullScreen;
			objCaptionBar.HeaderBarVisible = objSubtitle != null && !fullScreen;
			objCaptionBar.HeaderBarItems = objSubtitle;
			objCaptionBar.Height = (fullScreen ? 0 : (objSubtitle != null ? 50 : 28)) + 32;
			ButtonCollection objTools = CreateActionButtons(actions);
			foreach (Color objColor in AccentColors)
				objTools.Add(new ActionBarButtonEventArgs { AccentColor = objColor, Command = "SelectAccentColor" });
			if (enableClose)
				objTools.Add(new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(ResourceHolder.Strings.TipClose, UiResourceKeys.TipClose), Command = "ActionClose" });
			objTools.Add(new ActionBarButtonEventArgs { Text = "\u2922", Command = "ActionLayout" });
			objCaptionBar.Buttons = objTools;
			objCaptionBar.Invalidate();

			objCommandBarMain.BackColor = colorBkColor;
			objCommandBarMain.ForeColor = colorTextColor;
			objCommandBarMain.HoverColor = colorSelectColor;
			objCommandBarMain.SelectionColor = colorSelectColor;
			objCommandBarMain.BackgroundAlpha = byteAlphaValue;
			objCommandBarMain.GradientColor = colorGradientColor;
			objCommandBarMain.GradientAlpha = byteAlphaGradient;
			objCommandBarMain.BackgroundImage = BkImage == null ? null : BkImage.GetImage();
			objCommandBarMain.BackgroundImageLayout = ImageLayout.Stretch;
			objCommandBarMain.ButtonWidth = intColumnWidth;
			objCommandBarMain.CaptionFontSize = intFontSize;
			objCommandBarMain.ListStyle = ListStyle;
			ItemCollection objGroups = new ItemCollection();
			if (Groups != null)
			{
				foreach (ButtonGroup objGroup in Groups)
					objGroups.Add(new NavigationGroupItem { Text = objGroup.Text, Key = objGroup.Id, ParentKey = objGroup.ButtonId, NewColumn = objGroup.NewColumn, Image = objGroup.Image });
			}
			ButtonCollection objButtons = new ButtonCollection();
			if (Commands != null)
			{
				foreach (CommandBarButton objCommand in Commands)
				{
					if (objCommand.ParentId != 0) continue;
					ActionBarButtonEventArgs objButton = CreateCommandButton(objCommand, objCommand.GroupId);
					// The sub-commands go in the group of the history item their parent opens.
					foreach (CommandBarButton objChild in Commands)
					{
						if (objChild.ParentId != objCommand.Id) continue;
						if (objButton.SubActions == null)
							objButton.SubActions = new ButtonCollection();
						objButton.SubActions.Add(CreateCommandButton(objChild, objCommand.Id));
						objButton.HasSubActions = true;
					}
					objButtons.Add(objButton);
				}
			}
			objCommandBarMain.History = objGroups;
			objCommandBarMain.Buttons = objButtons;
			RestoreMainButtons();
		}

		private static ActionBarButtonEventArgs CreateCommandButton(CommandBarButton objCommand, int intGroup)
		{
			ActionBarButtonEventArgs objButton = new ActionBarButtonEventArgs();
			objButton.Tag = objCommand.Id;
			objButton.Group = intGroup;
			objButton.Text = objCommand.Text;
			objButton.Image = objCommand.Image;
			objButton.BackColor = objCommand.BkColor;
			objButton.ForeColor = objCommand.TextColor;
			objButton.MinimumHeight = objCommand.MinimumHeight;
			return objButton;
		}

		/// <summary>
		/// The values the host set before the page is first shown reach its bars.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			RefreshCommandBar();
			base.OnLoad(e);
		}

		private void ShowSubActions(object button)
		{
			FillSubActions(button, objCaptionBar, actions);
		}

		private void ActionClose(object sender)
		{
			(Parent as XConsole).SelectPreviousNavigationBarButton();
		}

		/// <summary>
		/// Full screen hides the caption and the subtitle; the tool bar stays, to come back.
		/// </summary>
		private void ActionLayout(object sender)
		{
			FullScreen = !fullScreen;
			RefreshCommandBar();
		}

		private void ExitSubButtonsMode(object sender)
		{
			RestoreMainButtons();
		}

		private void SelectAccentColor(object sender)
		{
			ActionBarButtonEventArgs objButton = sender as ActionBarButtonEventArgs;
			// The accent color is taken from the button's AccentColor value, which must be a boxed Color.
			// It is written to the shared settings, so it applies to every page.
			ResourceHolder.Settings.CaptionBarBkColor = (Color)objButton.AccentColor;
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
		/// Leaves sub-command mode: the main groups and commands show again.
		/// </summary>
		private void RestoreMainButtons()
		{
			objCommandBarMain.BackArrowVisible = false;
			objCommandBarMain.VisibleHistory = null;
			objCommandBarMain.VisibleButtons = null;
			objCommandBarMain.Invalidate();
		}
	}
}
