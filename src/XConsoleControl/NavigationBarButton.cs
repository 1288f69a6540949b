using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Windows.Forms;

namespace XConsoleControl
{
	/// <summary>
	/// Specifies the button of navigation bar.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("71C17337-4DC7-4984-A99F-402FB12AB12F")]
	public partial class NavigationBarButton : INavigationBarButton, ICloneable
	{
		private BasePageCom objPage;
		private ImageView objImage;
		private bool? listDarkColor;

		/// <summary>
		/// Internal number.
		/// </summary>
		public int Id { get; set; }

		#region "INavigationBarButton Members"

		/// <summary>
		/// The name of button.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Specifies the child navigation bar buttons with same parent id
		/// on a sub navigation bar according to the display hierarchy.
		/// </summary>
		public int ParentId { get; set; }

		/// <summary>
		/// Specifies the fixed width in pixel.
		/// If 0, the width is dynamically calculated.
		/// </summary>
		public int FixedWidth { get; set; }

		/// <summary>
		/// The color for the active button.
		/// </summary>
		public Color BkColor { get; set; }

		/// <summary>
		/// The filters used for the list of items.
		/// Required for enabling the FilterListBar.
		/// </summary>
		public FilterListItems Filters { get; set; }

		/// <summary>
		/// Specifies the current filter code for the items list.
		/// Required for enabling the FilterListBar.
		/// </summary>
		public string CurrentFilterCode { get; set; }

		/// <summary>
		/// If True, shows a checkbox to the left of each item in the list.
		/// </summary>
		public bool ListHasCheckBoxes { get; set; }

		/// <summary>
		/// If True, multiple selection can be done in the items list.
		/// </summary>
		public bool ListMultipleSelection { get; set; }

		/// <summary>
		/// The width of the items list in pixel.
		/// </summary>
		public int ListWidth { get; set; }

		/// <summary>
		/// Specifies the current search text for the items list.
		/// </summary>
		public string CurrentSearchText { get; set; }

		/// <summary>
		/// The Windows Forms page shown when this button is active.
		/// </summary>
		public BasePage Page { get; set; }

		/// <summary>
		/// The badge value in text format displayed on the right of each button.
		/// </summary>
		public string BadgeValue { get; set; }

		/// <summary>
		/// If set, "BadgeValue" property is also displayed on the right of each button.
		/// </summary>
		public bool ShowBadgeValue { get; set; }

		/// <summary>
		/// Hides the specific navigation bar button.
		/// </summary>
		public bool IsHidden { get; set; }

		/// <summary>
		/// Filters are displayed in the items list header with a visual tabs metaphor.
		/// </summary>
		public bool ShowFiltersAsTabs { get; set; }

		/// <summary>
		/// Changes the search text box behavior in the items list header.
		/// If set, the search text box is always visible.
		/// </summary>
		public bool EnableSearch { get; set; }

		/// <summary>
		/// If True, the footer toolbar of the items list starts minimized.
		/// </summary>
		public bool FooterToolBarMinimized { get; set; }

		/// <summary>
		/// Specifies the image
		/// </summary>
		public ImageView Image { get => objImage; set => objImage = value; }

		/// <summary>
		/// Specifies whether the colors should be dark.
		/// </summary>
		public bool ListDarkColor
		{
			// Hosts can only write this property; the console reads it to hand the setting on to
			// the list items. The stored value is nullable, so null means that no value has been
			// set yet, and it reads as false.
			internal get => listDarkColor ?? false;
			set => listDarkColor = value;
		}

		/// <summary>
		/// An integer form of BkColor for COM clients that pass colors as Win32 COLORREF values
		/// rather than as Color.
		/// </summary>
		public int BkColorRGB
		{
			// ColorTranslator.ToWin32 packs the color back into the same 0x00BBGGRR layout that
			// the setter reads, so a get after a set returns the same value. Any alpha in BkColor
			// is dropped.
			get => ColorTranslator.ToWin32(BkColor);
			set
			{
				// The Win32 value is laid out as 0x00BBGGRR, so red is the low byte and blue the
				// high byte; the top byte is ignored and alpha is always forced to 255. Example:
				// 0x00336699 gives red 0x99, green 0x66, blue 0x33.
				BkColor = Color.FromArgb(255, value & 0x0000ff,
														   (value & 0x00ff00) >> 8,
														   (value & 0xff0000) >> 16);
			}
		}
		/// <summary>
		/// The COM-facing page that this button owns. It is kept separately from Page, which holds
		/// the Windows Forms page.
		/// </summary>
		public BasePageCom PageCom { get => objPage; set => objPage = value; }

		/// <summary>
		/// Returns a copy with its own image and its own copies of the filters. The pages are
		/// shared, not copied.
		/// </summary>
		public object Clone()
		{
			NavigationBarButton objClone = (NavigationBarButton)MemberwiseClone();
			objClone.objImage = objImage?.Clone();
			if (Filters != null)
			{
				objClone.Filters = new FilterListItems();
				foreach (FilterListItem objFilter in Filters)
				{
					objClone.Filters.Add((FilterListItem)objFilter?.Clone());
				}
			}
			return objClone;
		}

		#endregion
	}

	/// <summary>
	/// Specifies the class for application settings.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("04D67497-6262-4953-912F-99F7A022BB2E")]
	public class Settings : ISettings
	{
		/// <summary>
		/// These static values are read-only after type initialization and are shared by every
		/// Settings instance.
		/// </summary>
		private static readonly int TOUCH;
		private static readonly int DPISTANDARD;
		private static readonly int DPIHIGH;
		/// <summary>
		/// The console that owns these settings.
		/// </summary>
		private XConsole parent;
		private Color colorCaptionBarBk;
		private Color colorNavigationBarBk;
		private Color colorNavigationSideBarBk;
		private Color colorActionBarBk;
		private Color colorImageDefaultTransparentColorBk;
		private Color colorText;
		private Color colorText2;
		private Color colorBorder;
		private int normalRowHeight;
		private int normalRowHeight2;
		private int normalCaptionHeight;
		private int normalIconHeight;
		private int normalIconWidth;
		private int normalActionBarWidth;
		private int normalGroupBoxMenuWidth;
		private int normalActionMenuWidth;
		private int normalSmartLayoutWidth;
		private int normalSmartLayoutHeight;
		private int normalMiniPageWidth;
		private int normalMiniPageHeight;
		/// <summary>
		/// The current values are kept apart from the normal values, so the normal sizes stay as
		/// the base when the current sizes are changed for touch or DPI.
		/// </summary>
		private int currentRowHeight;
		private int currentRowHeight2;
		private int currentCaptionHeight;
		private int currentIconHeight;
		private int currentIconWidth;
		private float puntoCaption;
		private string fontUI;
		private string currentLanguageName;
		private float normalImageDefaultTransparency;
		private float currentImageDefaultTransparency;
		private bool touchOptimized;
		private bool dpiAware;
		private bool hideButtonCaption;
		private bool enableAnimation;
		private bool localAppDataIsLicenseLocation;
		private string actionMenuText;
		private string actionMenuHideText;
		private string actionMenuShowMoreText;
		private string actionMenuShowLessText;
		private string actionTextButtonText;
		private string actionTextButtonSearch;
		private string actionTextButtonCancel;
		private string actionTextButtonClear;
		private string actionTextButtonSelect;
		private string actionTextButtonHelp;
		private string actionTextButtonClose;
		private string actionTextButtonFont;
		private string actionTextButtonRotateRight;
		private string actionTextButtonRotateLeft;
		private string actionTextButtonZoomOut;
		private string actionTextButtonZoomIn;
		private string actionTextButtonHide;
		private string actionTextButtonView;
		private string actionTextButtonEdit;
		private string actionTextButtonBrightness;
		private string actionTextButtonContrast;
		private string actionTextButtonPlus;
		private string actionTextButtonMinus;
		private string actionTextButtonSave;
		private DayOfWeek startWeek;
		private DayOfWeek endWeek;
		private Features touchPanelCurrentStatus;
		private Size screenSize;
		private Size workingRectangleSize;
		private Color[] comboBoxIconButtonsColors;
		private string timeSep;
		internal string ImagesFolder { get; }
		internal string ThemesFolder { get; }
		internal string LanguagesFolder { get; }
		internal string CacheFolder { get; }
		internal string LogFolder { get; }
		internal string ConfigFolder { get; }
		internal string TempFolder { get; }
		internal string PluginsFolder { get; }
		internal string DataFolder { get; }

		/// <summary>
		/// The color of the caption bar background.
		/// </summary>
		public Color CaptionBarBkColor { get => colorCaptionBarBk; set => colorCaptionBarBk = value; }
		/// <summary>
		/// The color of the navigation bar background.
		/// </summary>
		public Color NavigationBarBkColor { get => colorNavigationBarBk; set => colorNavigationBarBk = value; }

		/// <summary>
		/// The color of the navigation side bar background.
		/// </summary>
		public Color NavigationSideBarBkColor { get => colorNavigationSideBarBk; set => colorNavigationSideBarBk = value; }

		/// <summary>
		/// The color of the action bar background.
		/// </summary>
		public Color ActionBarBkColor { get => colorActionBarBk; set => colorActionBarBk = value; }

		/// <summary>
		/// The image transparent color in the background.
		/// </summary>
		public Color ImageDefaultTransparentColor { get => colorImageDefaultTransparentColorBk; set => colorImageDefaultTransparentColorBk = value; }

		/// <summary>
		/// The UI text font.
		/// </summary>
		public string FontUI { get => fontUI; set => fontUI = value; }

		/// <summary>
		/// The standard height in pixels of the first text row in every list items.
		/// </summary>
		public int RowHeight => normalRowHeight;

		/// <summary>
		/// The standard height in pixels of a list item with the enabled propery 
		/// "TwoTextRows" or "ThreeTextRows" equal True.
		/// </summary>
		public int TwoLinesHeight => normalRowHeight2;

		/// <summary>
		/// The transparency used by the Image method in the View object.
		/// </summary>
		public float ImageDefaultTransparency { get => normalImageDefaultTransparency; set => normalImageDefaultTransparency = value; }

		/// <summary>
		/// The automatic downloaded picture height.
		/// </summary>
		public int ImageDefaultHeight { get; set; }

		/// <summary>
		/// The automatic downloaded picture width.
		/// </summary>
		public int ImageDefaultWidth { get; set; }

		/// <summary>
		/// If True, controls are fitted on touch screens.
		/// </summary>
		public bool TouchOptimized { get => touchOptimized; set => touchOptimized = value; }

		/// <summary>
		/// If True, standard DPI were detected
		/// </summary>
		public bool DpiAware { get => dpiAware; set => dpiAware = value; }

		/// <summary>
		/// The current monitor DPI along the width.
		/// </summary>
		public float DpiX => ScalableControl.DpiX;

		/// <summary>
		/// The current monitor DPI along the height.
		/// </summary>
		public float DpiY => ScalableControl.DpiY;

		/// <summary>
		/// The current time separator used in string FormatDate(date,time) method of View object.
		/// </summary>
		public string TimeSep { get => timeSep; set => timeSep = value; }

		/// <summary>
		/// If True, the caption bar buttons caption optimized for touch mode will not displayed.
		/// </summary>
		public bool HideButtonCaption { get => hideButtonCaption; set => hideButtonCaption = value; }

		/// <summary>
		/// If True, animations while showing up "Height" and "Width" properties will be enabled.
		/// </summary>
		public bool EnableAnimation { get => enableAnimation; set => enableAnimation = value; }

		/// <summary>
		/// If True, the license is located in the folder "c:\documents and settings\
		/// username\application data\xconsole\licenses"
		/// (Windows XP and Windows Server 2003 only).
		/// </summary>
		public bool LocalAppDataIsLicenseLocation { get => localAppDataIsLicenseLocation; set => localAppDataIsLicenseLocation = value; }

		/// <summary>
		/// The color of the caption bar background.
		/// </summary>
		public int CaptionBarBkColorRGB
		{
			// Only the RGB part of the color is returned, in Win32 0x00BBGGRR order.
			get
			{
				return ColorTranslator.ToWin32(colorCaptionBarBk);
			}
			set
			{
				// The low byte is red and the high byte is blue. Alpha is always 255, so a COM
				// client can never set a transparent caption bar.
				colorCaptionBarBk = Color.FromArgb(255, value & 0x0000ff,
														   (value & 0x00ff00) >> 8,
														   (value & 0xff0000) >> 16);
			}
		}

		/// <summary>
		/// The color of the navigation bar background.
		/// </summary>
		public int NavigationBarBkColorRGB
		{
			get
			{
				return ColorTranslator.ToWin32(colorNavigationBarBk);
			}
			set
			{
				// The same COLORREF decoding as CaptionBarBkColorRGB. The top byte of the value is
				// discarded.
				colorNavigationBarBk = Color.FromArgb(255, value & 0x0000ff,
															(value & 0x00ff00) >> 8,
															(value & 0xff0000) >> 16);
			}
		}

		/// <summary>
		/// The color of the action bar background.
		/// </summary>
		public int ActionBarBkColorRGB
		{
			get
			{
				return ColorTranslator.ToWin32(colorActionBarBk);
			}
			set
			{
				// The same COLORREF decoding. For example, 0x000000FF gives pure red.
				colorActionBarBk = Color.FromArgb(255, value & 0x0000ff,
														(value & 0x00ff00) >> 8,
														(value & 0xff0000) >> 16);
			}
		}

		/// <summary>
		/// The image transparent color in the background.
		/// </summary>
		public int ImageDefaultTransparentColorRGB
		{
			get
			{
				return ColorTranslator.ToWin32(colorImageDefaultTransparentColorBk);
			}
			set
			{
				// The same COLORREF decoding. The result is always opaque even though it names a
				// transparent color.
				colorImageDefaultTransparentColorBk = Color.FromArgb(255, value & 0x0000ff,
																		  (value & 0x00ff00) >> 8,
																		  (value & 0xff0000) >> 16);
			}
		}

		/// <summary>
		/// The actual language name of the Language resource.
		/// At start up the default language is the operating system's language,
		/// but you can change it if you want.
		/// </summary>
		public string CurrentLanguageName { get => currentLanguageName; set => currentLanguageName = value; }

		/// <summary>
		/// The console that owns these settings: the XConsole made last.
		/// </summary>
		internal XConsole Parent { get => parent; set => parent = value; }
	}

	/// <summary>
	/// Specifies a data row.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("9A21564F-685B-4C30-A805-02875A61E97B")]
	public class DataViewRow : IDataViewRow
	{
		private ImageView objPicture;
		private object objKey;
		private object objTag;
		private int intRelatedDataId;
		private ImageView objImage;
		private DateTime datDate;
		private string strLabel;
		private string strText1;
		private string strText2;
		private string strText3;
		private int intText1Alignment;
		private int intText2Alignment;
		private int intText3Alignment;
		private string strToolTipText;
		private bool booDisabled;
		private string strCategory;
		private bool booPaint;
		private bool booPaintCat;
		private bool booPaintDay;
		private int intTop;
		private int intTop2;
		private int intLeft;
		private RelatedDataStyle enuStyle;
		private Color colorControlBk;
		private Color colorHoveredCategory;
		private Region regClip;

		/// <summary>
		/// The relation ID between DataAccount and RelatedData.
		/// If not set, the RelatedData will be attribute of the
		/// main record and stored in the table DataAccount.
		/// </summary>
		public int RelatedDataId { get; set; }

		/// <summary>
		/// The value that identifies this row. It is typed as object so that COM clients can pass
		/// any key type.
		/// </summary>
		public object Key { get => objKey; set => objKey = value; }

		/// <summary>
		/// Specifies the data attached to the field.
		/// Gets or sets data attached to this object.
		/// </summary>
		public object Tag { get => objTag; set => objTag = value; }

		/// <summary>
		/// The picture.
		/// </summary>
		public ImageView Picture { get => objPicture; set => objPicture = value; }

		/// <summary>
		/// The date informations.
		/// </summary>
		public DateTime Date { get => datDate; set => datDate = value; }

		/// <summary>
		///  Specifies the label text content.
		/// </summary>
		public string Label { get => strLabel; set => strLabel = value; }

		/// <summary>
		///  Specifies the first row of text content.
		/// </summary>
		public string Text1 { get => strText1; set => strText1 = value; }

		/// <summary>
		///  Specifies the second row of text content.
		/// </summary>
		public string Text2 { get => strText2; set => strText2 = value; }

		/// <summary>
		///  Specifies the thired row of text content.
		/// </summary>
		public string Text3 { get => strText3; set => strText3 = value; }

		/// <summary>
		/// The alignment of the first row of text content.
		/// </summary>
		public int Text1Alignment { get => intText1Alignment; set => intText1Alignment = value; }

		/// <summary>
		/// The alignment of the second row of text content.
		/// </summary>
		public int Text2Alignment { get => intText2Alignment; set => intText2Alignment = value; }

		/// <summary>
		/// The alignment of the thired row of text content.
		/// </summary>
		public int Text3Alignment { get => intText3Alignment; set => intText3Alignment = value; }

		/// <summary>
		/// Tip text when the mouse pointer rests on the item.
		/// </summary>
		public string ToolTipText { get => strToolTipText; set => strToolTipText = value; }

		/// <summary>
		/// If True this row can't be selected.
		/// </summary>
		public bool Disabled { get => booDisabled; set => booDisabled = value; }

		/// <summary>
		/// The background image.
		/// </summary>
		public ImageView Image { get => objImage; set => objImage = value; }

		/// <summary>
		/// Sets Key; the method form for hosts that cannot assign an object property.
		/// </summary>
		public void SetKey(object key)
		{
			objKey = key;
		}

		/// <summary>
		/// Sets Tag; the method form for hosts that cannot assign an object property.
		/// </summary>
		public void SetTag(object tag)
		{
			objTag = tag;
		}

		/// <summary>
		/// Returns a copy with its own picture, image and clip region. Key and Tag are shared, not
		/// copied.
		/// </summary>
		public object Clone()
		{
			DataViewRow objClone = (DataViewRow)MemberwiseClone();
			objClone.objPicture = objPicture?.Clone();
			objClone.objImage = objImage?.Clone();
			objClone.regClip = regClip?.Clone();
			return objClone;
		}
	}
}
