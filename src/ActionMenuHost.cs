using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XConsoleControl;

#pragma warning disable 0067 // The event 'event' is never used

/// <summary>
/// <para>ActionMenuHost derives from ViewerBase and draws</para>
/// <para>1)caption bar</para>
/// <para>2)header bar</para>
/// </summary>
internal class ActionMenuHost : ViewerBase
{
    #region Variables

    private ItemCollection items;
    private ItemCollection filteredItems;

    private ButtonCollection buttons;
    private ButtonCollection captionButtons;
    private ButtonCollection headerButtons;

    /// <summary>
    /// This holds the button currently under the pointer. It is kept apart from pressedButton so
    /// hover and press can differ during a drag.
    /// </summary>
    private ActionBarButtonEventArgs hoveredButton;
    private ActionBarButtonEventArgs pressedButton;

    private HeaderBarItems headerBarItems;

    private ImageView imageView;
    private Image image;

    private BufferedGraphics bufferedGraphics;
    
    private string captionText;
    private string captionSubText;
    private string headerText;
    private string headerSubText;
    private string infoText;
    private string emptyText;
    private string footerText;
    private string toolTipTitle;
    private string searchText;
    
    private bool captionBarVisible;
    private bool headerBarVisible;

    private bool captionBold;
    private bool headerBold;
    private bool showAddButton;
    private bool showCloseButton;
    private bool showSelectButton;
    private bool showDeselectButton;
    private bool showBorder;
    private bool showSeparator;

    private bool showImage;
    private bool showText;

    private bool showShadow;
    private bool showHeaderImage;

    private bool isMouseOver;
    private bool isMouseDown;

    private bool isDragging;

    private byte captionAlpha;
    private byte headerAlpha;
    private byte backgroundAlpha;

    private float captionFontSize;
    private float headerFontSize;
    private float infoFontSize;
    private float scaleFactor;

    private Level level;

    private HorzAlignment captionHorzAlignment;
    private VertAlignment captionVertAlignment;
    private HorzAlignment headerHorzAlignment;
    private VertAlignment headerVertAlignment;

    private int captionBarHeight;
    private int headerBarHeight;
    private int buttonWidth;
    private int buttonHeight;
    private int buttonSpacing;
    private int itemHeight;
    private int itemSpacing;

    private int scrollOffset;
    private int maxScrollOffset;

    /// <summary>
    /// This is nullable so that "nothing selected" is distinct from index 0.
    /// </summary>
    private int? selectedIndex;
    private int? hoverIndex;

    private bool? expandedState;

    private Behaviors behaviors;

    private Color captionBackColor;
    private Color captionTextColor;

    private Color headerBackColor;
    private Color headerTextColor;

    private Color borderColor;
    private Color separatorColor;
    private Color hoverColor;

    private Color pressedColor;
    private Color selectionColor;

    private Color hatchColor;
    private Color shadowColor;

    private bool useGradient;
    private bool useHatch;

    /// <summary>
    /// This is nullable so that "no hatch chosen" differs from any real HatchStyle value.
    /// </summary>
    private HatchStyle? hatchStyle;

    private int paddingLeft;
    private int paddingTop;

    private int paddingRight;
    private int paddingBottom;

    private int imageWidth;
    private int imageHeight;

    private float cornerRadius;

    private int firstVisibleIndex;
    private int lastVisibleIndex;
    private int visibleCount;

    protected Size contentSize;

    protected int contentLeft;
    protected int contentTop;
    protected int contentWidth;
    protected int contentHeight;
    protected int captionTextLeft;
    protected int captionTextTop;
    protected int headerTextLeft;
    protected int headerTextTop;
    protected int buttonsLeft;
    protected int buttonsTop;
    protected int buttonsWidth;
    protected int itemsLeft;
    protected int itemsTop;

    protected TabStyle tabStyle;

    protected bool layoutPending;
    protected bool captionBarHovered;
    protected bool headerBarHovered;
    protected bool buttonsHovered;
    protected bool itemsHovered;
    protected bool isScrolling;

    /// <summary>
    /// The events below store their handlers in these fields through explicit accessors. Raising an
    /// event means invoking the field, which is null while nobody is subscribed.
    /// </summary>
    private ItemEventHandler addButtonHandler;
    private ItemEventHandler selectButtonHandler;
    private ItemEventHandler deselectButtonHandler;

    private ItemEventHandler closeButtonHandler;
    
    private EventHandler captionBarVisibleChangedHandler;

    #endregion Variables

    #region Events

    /// <summary>
    /// The explicit add and remove route subscriptions into addButtonHandler. Removing a handler
    /// that was never added leaves the field unchanged.
    /// </summary>
    public event ItemEventHandler AddButton
    {
        add { addButtonHandler += value; }
        remove { addButtonHandler -= value; }
    }

    public event ItemEventHandler SelectButton
    {
        add { selectButtonHandler += value; }
        remove { selectButtonHandler -= value; }
    }

    public event ItemEventHandler DeselectButton
    {
        add { deselectButtonHandler += value; }
        remove { deselectButtonHandler -= value; }
    }

    public event ItemEventHandler CloseButton
    {
        add { closeButtonHandler += value; }
        remove { closeButtonHandler -= value; }
    }

    /// <summary>
    /// This is internal, so only code in this assembly can subscribe. Handlers go to
    /// captionBarVisibleChangedHandler.
    /// </summary>
    internal event EventHandler CaptionBarVisibleChanged
    {
        add { captionBarVisibleChangedHandler += value; }
        remove { captionBarVisibleChangedHandler -= value; }
    }

    #endregion Events

    #region Properties

    /// <summary>
    /// Most properties below are write-only from outside: callers can set them but not read them
    /// back. Their private getters return the property's own storage, not the like-named field
    /// above.
    /// </summary>
    public Color CaptionBackColor { set; private get; }

    public Color CaptionTextColor { set; private get; }

    public bool CaptionBarVisible { set; private get; }

    public bool HeaderBarVisible { set; private get; }

    public bool CaptionBold { set; private get; }

    public bool HeaderBold { set; private get; }

    public string CaptionText { set; private get; }

    public HorzAlignment CaptionHorzAlignment { set; private get; }

    public VertAlignment CaptionVertAlignment { set; private get; }

    public Color HeaderBackColor { set; private get; }

    public Color HeaderTextColor { set; private get; }

    public Color BorderColor { set; private get; }

    public Color SeparatorColor { set; private get; }

    public bool ShowAddButton { set; private get; }

    public bool ShowCloseButton { set; private get; }

    public string CaptionSubText { set; private get; }

    public string HeaderText { set; private get; }

    public bool ShowSelectButton { set; private get; }

    public bool ShowDeselectButton { set; private get; }

    public bool ShowBorder { set; private get; }

    public bool ShowSeparator { set; private get; }

    public string InfoText { set; private get; }

    public string EmptyText { set; private get; }

    public int CaptionBarHeight { set; private get; }

    public HorzAlignment HeaderHorzAlignment { set; private get; }

    /// <summary>
    /// Unlike its neighbours, this can be read back by callers.
    /// </summary>
    public Color HoverColor { get; set;  }

    public VertAlignment HeaderVertAlignment { set; private get; }

    public byte CaptionAlpha { set; private get; }

    public byte HeaderAlpha { set; private get; }

    public byte BackgroundAlpha { set; private get; }

    public float CaptionFontSize { set; private get; }

    public float HeaderFontSize { set; private get; }

    public float InfoFontSize { set; private get; }

    public string FooterText { set; private get; }

    public int ButtonWidth { set; private get; }

    public int ButtonHeight { set; private get; }

    public bool ShowImage { set; private get; }

    public bool ShowText { set; private get; }

    public Level Level { set; private get; }

    /// <summary>
    /// This is readable and writable, and nothing here keeps it between 0 and MaxScrollOffset. Any
    /// code that sets it must clamp it itself.
    /// </summary>
    public int ScrollOffset { get; set; }

    public int ItemHeight { set; private get; }

    public int ItemSpacing { set; private get; }

    public int FirstVisibleIndex { get; set; }

    public int LastVisibleIndex { get; set; }

    public int PaddingLeft { set; private get; }

    public int PaddingTop { set; private get; }

    public int PaddingRight { set; private get; }

    public bool UseGradient { set; private get; }

    public int TopMargin { set; private get; }

    public int ButtonSpacing { set; private get; }

    public int BottomMargin { set; private get; }

    public Color SelectionColor { set; private get; }

    public string ToolTipTitle { set; private get; }

    /// <summary>
    /// This is derived on every read. For example, Height 200, TopMargin 10 and BottomMargin 6 give
    /// 184. If the margins exceed Height, the result is negative.
    /// </summary>
    public int ContentHeight { get { return Height - TopMargin - BottomMargin; } }

    public int MaxScrollOffset { get; set; }

    public HatchStyle BackgroundHatchStyle { set; private get; }

    public bool UseHatch { set; private get; }

    public bool ShowShadow { set; private get; }

    /// <summary>
    /// This is true for 0 and also for any negative FirstVisibleIndex.
    /// </summary>
    public bool IsAtStart { get { return FirstVisibleIndex <= 0; } }

    public bool Scrollable { get; set; }

    public Behaviors Behaviors { set; private get; }

    public int ImageWidth { set; private get; }

    public int ImageHeight { set; private get; }

    public bool ShowHeaderImage { set; private get; }

    /// <summary>
    /// This is a plain int here, although the field hoverIndex is int?. A "no hover" state must be
    /// encoded as some int value.
    /// </summary>
    public int HoverIndex { get; set; }

    public bool AllowDrag { set; private get; }

    public float CornerRadius { set; private get; }

    public ImageView CaptionImage { set; private get; }

    /// <summary>
    /// The setter replaces the whole collection reference.
    /// </summary>
    public ButtonCollection Buttons { get; set; }

    public HeaderBarItems HeaderBarItems { set; private get; }

    public string SearchText { set; private get; }

    /// <summary>
    /// This is a flag only. Setting it triggers nothing here.
    /// </summary>
    public bool NeedsLayout { get; set; }
    #endregion Properties
}
