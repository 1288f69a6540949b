/*
 * A Windows Forms control that draws a row of command buttons under an optional caption and
 * header. When History holds groups, it instead draws grouped panels of list rows or icon tiles.
 * Layout runs first in both OnPaint and ButtonAt, so the bounds stored on each
 * ActionBarButtonEventArgs always match the current properties and size. Mouse handling keeps
 * hoveredButton and pressedButton in step with each button's IsHovered and IsPressed flags, which
 * DrawButtonBack reads to choose a fill. A click becomes a call, by reflection, to a method on the
 * nearest parent that has one. The control also measures and owner-draws context menus opened
 * under a button.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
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
    /// The button under the mouse, or null. OnMouseMove clears the old button's IsHovered before
    /// setting the new one's, so the hover fill follows the cursor.
    /// </summary>
    private ActionBarButtonEventArgs hoveredButton;
    /// <summary>
    /// The button hit at the last mouse press, recorded even when it is disabled. OnMouseUp reads
    /// it, clears it, and runs a command only when the release lands on the same enabled button.
    /// </summary>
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

    private ItemEventHandler addButtonHandler;
    private ItemEventHandler selectButtonHandler;
    private ItemEventHandler deselectButtonHandler;

    private ItemEventHandler closeButtonHandler;
    
    private EventHandler captionBarVisibleChangedHandler;

    #endregion Variables

    #region Events

    /// <summary>
    /// Handlers for these events are kept in private delegate fields through explicit add and
    /// remove accessors.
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

    internal event EventHandler CaptionBarVisibleChanged
    {
        add { captionBarVisibleChangedHandler += value; }
        remove { captionBarVisibleChangedHandler -= value; }
    }

    #endregion Events

    #region Properties

    /// <summary>
    /// Setting these properties does not invalidate the control, so a new value shows only at the
    /// next paint; SubActionElementsBarButton is the one setter that repaints.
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
    /// Height left between the two margins; it goes negative when the margins add up to more than
    /// Height. Example: Height 100, TopMargin 10 and BottomMargin 5 give 85.
    /// </summary>
    public int ContentHeight { get { return Height - TopMargin - BottomMargin; } }

    public int MaxScrollOffset { get; set; }

    public HatchStyle BackgroundHatchStyle { set; private get; }

    public bool UseHatch { set; private get; }

    public bool ShowShadow { set; private get; }

    /// <summary>
    /// True for FirstVisibleIndex 0 and for any negative value.
    /// </summary>
    public bool IsAtStart { get { return FirstVisibleIndex <= 0; } }

    public bool Scrollable { get; set; }

    public Behaviors Behaviors { set; private get; }

    public int ImageWidth { set; private get; }

    public int ImageHeight { set; private get; }

    public bool ShowHeaderImage { set; private get; }

    public int HoverIndex { get; set; }

    public bool AllowDrag { set; private get; }

    public float CornerRadius { set; private get; }

    public ImageView CaptionImage { set; private get; }

    /// <summary>
    /// Starts as an empty collection made in the constructor, and SubActionElementsBarButton can
    /// replace it.
    /// </summary>
    public ButtonCollection Buttons { get; set; }

    public HeaderBarItems HeaderBarItems { set; private get; }

    public string SearchText { set; private get; }

    public bool NeedsLayout { get; set; }

    /// <summary>
    /// The sub bar's buttons: the same collection as Buttons.
    /// </summary>
    public ButtonCollection SubActionElementsBarButton { set { Buttons = value; Invalidate(); } }

    /// <summary>
    /// When true, a back arrow and the history (VisibleHistory) lead the bar, and VisibleButtons
    /// are shown instead of Buttons.
    /// </summary>
    public bool BackArrowVisible { get; set; }

    /// <summary>
    /// The groups of the bar's buttons (their Group is the group's Key).
    /// </summary>
    public ItemCollection History { get; set; }

    /// <summary>
    /// Read only while BackArrowVisible is set. In the plain bar it holds the labels drawn after
    /// the back arrow; in a grouped bar it holds the groups shown in place of History's top-level
    /// groups.
    /// </summary>
    public ItemCollection VisibleHistory { set; private get; }

    public ButtonCollection VisibleButtons { set; private get; }
    #endregion Properties

    #region Layout and painting

    /// <summary>
    /// Width of the back arrow slot; layout moves on by this amount before placing the history
    /// labels.
    /// </summary>
    private const int BackArrowWidth = 28;

    /// <summary>
    /// The button that stands for the back arrow; its command is the parent's ExitSubButtonsMode.
    /// </summary>
    private readonly ActionBarButtonEventArgs backButton = new ActionBarButtonEventArgs { Command = "ExitSubButtonsMode" };

    public ActionMenuHost()
    {
        // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer routes all drawing through
        // OnPaint into one buffer. ResizeRedraw repaints the whole control on every resize, which
        // is needed because button heights and grouped columns depend on the size.
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        Buttons = new ButtonCollection();
        // The tooltip field is declared in ViewerBase. OnMouseMove shows it for the hovered
        // button, and OnMouseLeave hides it.
        toolTip = new ToolTip();
    }

    /// <summary>
    /// The buttons shown now: VisibleButtons while the back arrow is shown, else Buttons.
    /// </summary>
    internal ButtonCollection ShownButtons
    {
        // If VisibleButtons is null, Buttons is used even while the back arrow is shown.
        get { return BackArrowVisible && VisibleButtons != null ? VisibleButtons : Buttons; }
    }

    /// <summary>
    /// Uses the family named by Settings.FontUI, or the control's default family when that is
    /// empty. Each call returns a new Font, and every caller here disposes it with using.
    /// </summary>
    private Font CreateFont(float size, FontStyle style)
    {
        string strFont = ResourceHolder.Settings.FontUI;
        return new Font(string.IsNullOrEmpty(strFont) ? DefaultFont.FontFamily.Name : strFont, size, style);
    }

    private int CaptionHeight
    {
        // A hidden caption takes no height. A CaptionBarHeight of 0 or less falls back to 28
        // pixels.
        get { return CaptionBarVisible ? (CaptionBarHeight > 0 ? CaptionBarHeight : 28) : 0; }
    }

    private int HeaderHeight
    {
        // A header, when shown, is always 22 pixels high.
        get { return HeaderBarVisible ? 22 : 0; }
    }

    /// <summary>
    /// Sets each shown button's Left, Top, Width and Height: one row under the caption and header,
    /// left to right, after the back arrow and its history. A button's FixedWidth is kept.
    /// </summary>
    internal void LayoutButtons(Graphics g)
    {
        // A grouped bar, one whose History holds items, replaces this one-row layout entirely.
        if (Grouped)
        {
            LayoutGroups(g);
            return;
        }
        int intLeft = PaddingLeft;
        int intTop = CaptionHeight + HeaderHeight;
        // Without a ButtonHeight, buttons fill the height left below the caption and header, but
        // never less than 24. Example: Height 80 with a 28-pixel caption and a 22-pixel header
        // gives 30; Height 60 gives 10, which is raised to 24.
        int intHeight = ButtonHeight > 0 ? ButtonHeight : Math.Max(Height - intTop, 24);
        if (BackArrowVisible)
        {
            // The back arrow takes the first slot at PaddingLeft and uses the same height as the
            // buttons.
            SetBounds(backButton, intLeft, intTop, BackArrowWidth, intHeight);
            intLeft += BackArrowWidth;
            if (VisibleHistory != null)
            {
                using (Font objFont = CreateFont(FontSize(), FontStyle.Bold))
                {
                    foreach (NavigationGroupItem objItem in VisibleHistory)
                    {
                        // Each history label is measured in the bold font plus 8 pixels of
                        // padding. The width is stored on the item so OnPaint can step through the
                        // labels at the same positions. No ButtonSpacing is added between labels.
                        objItem.Width = (int)g.MeasureString(objItem.Text ?? "", objFont).Width + 8;
                        objItem.Height = intHeight;
                        intLeft += objItem.Width;
                    }
                }
            }
        }
        using (Font objFont = CreateFont(FontSize(), FontStyle.Regular))
        {
            foreach (ActionBarButtonEventArgs objButton in ShownButtons)
            {
                // A hidden button keeps whatever bounds it had before; painting and ButtonAt both
                // test Visible, so those bounds are not used.
                if (!objButton.Visible) continue;
                int intWidth = objButton.FixedWidth > 0 ? objButton.FixedWidth : ButtonWidth;
                // This computed width mirrors DrawButton: 16 for the 8-pixel margins, 20 for an
                // image, the text width, and the badge width plus 8. Example: an image and a
                // caption measuring 30 give 16+20+30 = 66; a badge measuring 10 makes it 84.
                if (intWidth <= 0)
                {
                    intWidth = 16;
                    if (ButtonImage(objButton) != null) intWidth += 20;
                    if (ShowsText(objButton)) intWidth += TextRenderer.MeasureText(objButton.Text, objFont).Width;
                    if (!string.IsNullOrEmpty(objButton.BadgeText)) intWidth += TextRenderer.MeasureText(objButton.BadgeText, objFont).Width + 8;
                }
                SetBounds(objButton, intLeft, intTop, intWidth, intHeight);
                // ButtonSpacing is added after every button, the last one included.
                intLeft += intWidth + ButtonSpacing;
            }
        }
    }

    /// <summary>
    /// Writes the four bounds that painting, hit testing and the pages' menu placement all read
    /// back.
    /// </summary>
    private static void SetBounds(ActionBarButtonEventArgs objButton, int intLeft, int intTop, int intWidth, int intHeight)
    {
        objButton.Left = intLeft;
        objButton.Top = intTop;
        objButton.Width = intWidth;
        objButton.Height = intHeight;
    }

    private float FontSize()
    {
        // CaptionFontSize sets the size of all text on the bar, not only the caption; 0 or less
        // gives 9 points.
        return CaptionFontSize > 0 ? CaptionFontSize : 9f;
    }

    private static Image ButtonImage(ActionBarButtonEventArgs objButton)
    {
        // Null when the button has no ImageView or the ImageView yields no image; every caller
        // treats null as "no image".
        return objButton.Image == null ? null : objButton.Image.GetImage();
    }

    /// <summary>
    /// HideButtonCaption hides the text of the buttons that have an image.
    /// </summary>
    private static bool ShowsText(ActionBarButtonEventArgs objButton)
    {
        // Layout and drawing both use this test, so the measured width always accounts for the
        // same text that is drawn.
        if (string.IsNullOrEmpty(objButton.Text)) return false;
        return !(ResourceHolder.Settings.HideButtonCaption && ButtonImage(objButton) != null);
    }

    private static Color Or(Color objColor, Color objDefault)
    {
        // An empty Color means "not set". Nested calls build fallback chains, for example caption
        // colour, then the Settings colour, then SteelBlue.
        return objColor.IsEmpty ? objDefault : objColor;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        // Layout runs before any drawing so the bounds match the current Width, Height and
        // properties, even when these changed without an Invalidate.
        LayoutButtons(g);
        if (Grouped)
        {
            PaintGroups(g);
            base.OnPaint(e);
            return;
        }
        Settings objSettings = ResourceHolder.Settings;
        Color objBack = BackColor;
        int intCaption = CaptionHeight;
        using (Font objFont = CreateFont(FontSize(), FontStyle.Regular))
        using (Font objBold = CreateFont(FontSize(), FontStyle.Bold))
        {
            if (intCaption > 0)
            {
                // The caption fill is CaptionBackColor, then Settings.CaptionBarBkColor, then
                // SteelBlue, whichever is set first.
                Color objCaptionBack = Or(CaptionBackColor, Or(objSettings.CaptionBarBkColor, Color.SteelBlue));
                using (SolidBrush objBrush = new SolidBrush(objCaptionBack))
                    g.FillRectangle(objBrush, 0, 0, Width, intCaption);
                int intTextLeft = 6;
                Image objCaptionImage = CaptionImage == null ? null : CaptionImage.GetImage();
                if (objCaptionImage != null)
                {
                    // Centres the 16-pixel icon vertically in the caption; with the default
                    // 28-pixel caption it is drawn at y = 6.
                    g.DrawImage(objCaptionImage, intTextLeft, (intCaption - 16) / 2, 16, 16);
                    intTextLeft += 20;
                }
                Color objCaptionText = Or(CaptionTextColor, Color.White);
                TextRenderer.DrawText(g, CaptionText ?? "", CaptionBold ? objBold : objFont, new Rectangle(intTextLeft, 0, Width - intTextLeft, intCaption), objCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                // The sub-text is right-aligned 6 pixels from the right edge, across the full
                // caption width, so a long caption and sub-text can overlap.
                if (!string.IsNullOrEmpty(CaptionSubText))
                    TextRenderer.DrawText(g, CaptionSubText, objFont, new Rectangle(0, 0, Width - 6, intCaption), objCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
            if (HeaderHeight > 0)
            {
                // Without a HeaderBackColor, the header is filled with BackColor, which ActionBar
                // can override from Settings.
                using (SolidBrush objBrush = new SolidBrush(Or(HeaderBackColor, objBack)))
                    g.FillRectangle(objBrush, 0, intCaption, Width, HeaderHeight);
                DrawHeader(g, objFont, new Rectangle(6, intCaption, Width - 12, HeaderHeight));
            }
            if (BackArrowVisible)
            {
                // The back arrow gets the same pressed, hover and selected fill as any other
                // button.
                DrawButtonBack(g, backButton);
                DrawArrow(g, backButton);
                int intLeft = backButton.Left + backButton.Width;
                if (VisibleHistory != null)
                {
                    foreach (NavigationGroupItem objItem in VisibleHistory)
                    {
                        // The labels are drawn by adding up the widths that LayoutButtons stored,
                        // in the same order, so they line up with the layout.
                        TextRenderer.DrawText(g, objItem.Text ?? "", objBold, new Rectangle(intLeft, backButton.Top, objItem.Width, backButton.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                        intLeft += objItem.Width;
                    }
                }
            }
            foreach (ActionBarButtonEventArgs objButton in ShownButtons)
            {
                if (objButton.Visible)
                    DrawButton(g, objButton, objFont);
            }
        }
        // base.OnPaint comes last, so Paint event handlers draw on top of the bar.
        base.OnPaint(e);
    }

    /// <summary>
    /// The header shows HeaderText, then the host's HeaderBarItems side by side.
    /// </summary>
    private void DrawHeader(Graphics g, Font objFont, Rectangle objBounds)
    {
        // Header text uses HeaderTextColor, or ForeColor when that is not set. Each header item
        // may override the colour again with its own TextColor.
        Color objText = Or(HeaderTextColor, ForeColor);
        int intLeft = objBounds.Left;
        if (!string.IsNullOrEmpty(HeaderText))
        {
            using (Font objHeaderFont = new Font(objFont, HeaderBold ? FontStyle.Bold : FontStyle.Regular))
                TextRenderer.DrawText(g, HeaderText, objHeaderFont, new Rectangle(intLeft, objBounds.Top, objBounds.Width, objBounds.Height), objText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            // The next item starts 8 pixels after the header text.
            intLeft += TextRenderer.MeasureText(HeaderText, objFont).Width + 8;
        }
        if (HeaderBarItems == null) return;
        foreach (HeaderBarItem objItem in HeaderBarItems)
        {
            Image objImage = objItem.Image == null ? null : objItem.Image.GetImage();
            if (objImage != null)
            {
                g.DrawImage(objImage, intLeft, objBounds.Top + (objBounds.Height - 16) / 2, 16, 16);
                intLeft += 18;
            }
            // An item with a TextFontSize of 0 or less uses the header font's size; Bold picks the
            // style.
            using (Font objItemFont = CreateFont(objItem.TextFontSize > 0 ? objItem.TextFontSize : objFont.Size, objItem.Bold ? FontStyle.Bold : FontStyle.Regular))
            {
                string strText = objItem.Text ?? "";
                TextRenderer.DrawText(g, strText, objItemFont, new Point(intLeft, objBounds.Top + (objBounds.Height - objItemFont.Height) / 2), Or(objItem.TextColor, objText));
                intLeft += TextRenderer.MeasureText(strText, objItemFont).Width + 8;
            }
        }
    }

    private void DrawButtonBack(Graphics g, ActionBarButtonEventArgs objButton)
    {
        Color objColor = Color.Empty;
        // Precedence is pressed, then hovered, then selected. A button in none of these states
        // gets no fill, so the bar background shows through. Pressed uses SelectionColor, else
        // BackColor darkened by 10%. Hovered uses HoverColor, else a lighter BackColor. Selected
        // uses the button's own BackColor, then SelectionColor, then a very light BackColor.
        if (objButton.IsPressed) objColor = Or(SelectionColor, ControlPaint.Dark(BackColor, 0.1f));
        else if (objButton.IsHovered) objColor = Or(HoverColor, ControlPaint.Light(BackColor));
        else if (objButton.Selected) objColor = Or(objButton.BackColor, Or(SelectionColor, ControlPaint.LightLight(BackColor)));
        if (objColor.IsEmpty) return;
        using (SolidBrush objBrush = new SolidBrush(objColor))
            g.FillRectangle(objBrush, objButton.Left, objButton.Top, objButton.Width, objButton.Height);
    }

    private void DrawArrow(Graphics g, ActionBarButtonEventArgs objButton)
    {
        // Draws a left-pointing arrow centred in the slot: a 12-pixel shaft and two 5-pixel
        // strokes from its tip. Example: a slot at Left 0 that is 28 wide has its centre at x =
        // 14, so the tip is at x = 8.
        int intX = objButton.Left + objButton.Width / 2;
        int intY = objButton.Top + objButton.Height / 2;
        using (Pen objPen = new Pen(ForeColor, 2))
        {
            g.DrawLine(objPen, intX - 6, intY, intX + 6, intY);
            g.DrawLine(objPen, intX - 6, intY, intX - 1, intY - 5);
            g.DrawLine(objPen, intX - 6, intY, intX - 1, intY + 5);
        }
    }

    private void DrawButton(Graphics g, ActionBarButtonEventArgs objButton, Font objFont)
    {
        DrawButtonBack(g, objButton);
        // The accent strip goes over the state fill and under the image and text. Only the plain
        // bar draws it.
        DrawAccentColor(g, objButton);
        int intLeft = objButton.Left + 8;
        Image objImage = ButtonImage(objButton);
        if (objImage != null)
        {
            g.DrawImage(objImage, intLeft, objButton.Top + (objButton.Height - 16) / 2, 16, 16);
            intLeft += 20;
        }
        // A disabled button keeps its hover and press fill but draws its text in GrayText.
        Color objText = objButton.Enabled ? ForeColor : SystemColors.GrayText;
        if (ShowsText(objButton))
        {
            // The text box ends at the button's right edge, and the end ellipsis shortens text
            // that does not fit.
            TextRenderer.DrawText(g, objButton.Text, objFont, new Rectangle(intLeft, objButton.Top, objButton.Left + objButton.Width - intLeft, objButton.Height), objText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            intLeft += TextRenderer.MeasureText(objButton.Text, objFont).Width;
        }
        if (!string.IsNullOrEmpty(objButton.BadgeText))
        {
            Size objSize = TextRenderer.MeasureText(objButton.BadgeText, objFont);
            // The badge is right-aligned 8 pixels inside the button, 4 pixels wider than its text,
            // and vertically centred. Example: a button at Left 100 that is 84 wide with a
            // 10-pixel badge gives a badge at x = 166, 14 wide.
            Rectangle objBadge = new Rectangle(objButton.Left + objButton.Width - objSize.Width - 8, objButton.Top + (objButton.Height - objSize.Height) / 2, objSize.Width + 4, objSize.Height);
            using (SolidBrush objBrush = new SolidBrush(Color.IndianRed))
                g.FillRectangle(objBrush, objBadge);
            TextRenderer.DrawText(g, objButton.BadgeText, objFont, objBadge, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    #endregion Layout and painting

    #region Mouse

    /// <summary>
    /// The shown button under the point, the back arrow included; null over empty space.
    /// </summary>
    internal ActionBarButtonEventArgs ButtonAt(int intX, int intY)
    {
        // Layout is redone so hits match what the next paint would draw. The cost is a fresh
        // Graphics on each call, including every mouse move.
        using (Graphics g = CreateGraphics())
            LayoutButtons(g);
        // The back arrow is tested before the buttons. Among the buttons, the first match in
        // collection order wins.
        if (BackArrowVisible && Contains(backButton, intX, intY))
            return backButton;
        foreach (ActionBarButtonEventArgs objButton in ShownButtons)
        {
            if (objButton.Visible && Contains(objButton, intX, intY))
                return objButton;
        }
        return null;
    }

    private static bool Contains(ActionBarButtonEventArgs objButton, int intX, int intY)
    {
        // The right and bottom edges are excluded, so two touching buttons never both match. A
        // button zeroed by LayoutGroups, with width 0, can never match.
        return intX >= objButton.Left && intX < objButton.Left + objButton.Width && intY >= objButton.Top && intY < objButton.Top + objButton.Height;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        ActionBarButtonEventArgs objButton = ButtonAt(e.X, e.Y);
        // Work happens only when the button under the cursor changes, so moving within one button
        // does not reopen the tooltip.
        if (objButton != hoveredButton)
        {
            if (hoveredButton != null) hoveredButton.IsHovered = false;
            hoveredButton = objButton;
            if (hoveredButton != null) hoveredButton.IsHovered = true;
            toolTip.Hide(this);
            if (hoveredButton != null && !string.IsNullOrEmpty(hoveredButton.ToolTipText))
                toolTip.Show(hoveredButton.ToolTipText, this, e.X + 12, e.Y + 12);
            Invalidate();
        }
        base.OnMouseMove(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        if (hoveredButton != null)
        {
            hoveredButton.IsHovered = false;
            hoveredButton = null;
            Invalidate();
        }
        // The tooltip is hidden even when no button was hovered.
        toolTip.Hide(this);
        base.OnMouseLeave(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        pressedButton = ButtonAt(e.X, e.Y);
        // Any mouse button presses. A disabled button is remembered but not marked as pressed and
        // not repainted.
        if (pressedButton != null && pressedButton.Enabled)
        {
            pressedButton.IsPressed = true;
            Invalidate();
        }
        base.OnMouseDown(e);
    }

    /// <summary>
    /// A click is a press and a release on the same enabled button.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
        ActionBarButtonEventArgs objPressed = pressedButton;
        // The pressed button is cleared before the command runs, so the next press starts fresh
        // whether or not a command fires.
        pressedButton = null;
        if (objPressed != null)
        {
            objPressed.IsPressed = false;
            Invalidate();
            // Releasing off the button, or on a different one, cancels the click. The button is
            // hit-tested again at the release point.
            if (objPressed.Enabled && objPressed == ButtonAt(e.X, e.Y))
                CallCommand(objPressed);
        }
        base.OnMouseUp(e);
    }

    /// <summary>
    /// Calls the handler of the first parent that has it, by name through reflection: the
    /// button's Command with the button as its one argument, or else
    /// CaptionBarClickButton(bar, button).
    /// </summary>
    internal void CallCommand(ActionBarButtonEventArgs objButton)
    {
        // Releases the mouse capture that the press gave this control, before the handler runs.
        Capture = false;
        bool booCommand = !string.IsNullOrEmpty(objButton.Command);
        // Example: the back button's Command "ExitSubButtonsMode" is looked up as
        // ExitSubButtonsMode(object). A button with no Command looks for
        // CaptionBarClickButton(object, object).
        string strName = booCommand ? objButton.Command : "CaptionBarClickButton";
        object[] objArguments = booCommand ? new object[] { objButton } : new object[] { this, objButton };
        for (Control objParent = Parent; objParent != null; objParent = objParent.Parent)
        {
            // The lookup matches public or non-public instance methods whose parameters are
            // exactly object or (object, object). A method with typed parameters is not found, and
            // the search moves on to the next parent. If no ancestor has the method, the click
            // does nothing.
            MethodInfo objMethod = objParent.GetType().GetMethod(strName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, booCommand ? new Type[] { typeof(object) } : new Type[] { typeof(object), typeof(object) }, null);
            if (objMethod != null)
            {
                // Only the nearest parent with the method is called. An exception from the handler
                // comes back wrapped in a TargetInvocationException from Invoke.
                objMethod.Invoke(objParent, objArguments);
                return;
            }
        }
    }

    #endregion Mouse

    #region Menus

    /// <summary>
    /// The menu last opened under a button.
    /// </summary>
    internal ContextMenu Menu { get; private set; }

    /// <summary>
    /// Opens the menu under a button, from its left edge. A bar that is not shown opens none.
    /// align is not passed on: Mono moves a Left aligned menu left by the bar's width, off the
    /// bar, where Windows moves it by the menu's.
    /// </summary>
    internal void ShowMenu(ContextMenu menu, int left, int top, int height, LeftRightAlignment align)
    {
        // Menu is recorded even when the bar is hidden and nothing opens.
        Menu = menu;
        if (Visible)
            menu.Show(this, new Point(left, top + height));
    }

    /// <summary>
    /// The size of an owner-drawn item from the ChartStyle in its Tag: main text, little text
    /// under it, icons on both sides, and a divider.
    /// </summary>
    internal void menSelectCommon_MeasureItem(object sender, MeasureItemEventArgs e)
    {
        // The sender must be a MenuItem whose Tag is a ChartStyle; otherwise objStyle is null and
        // the first member access throws.
        ChartStyle objStyle = (sender as MenuItem).Tag as ChartStyle;
        using (Font objMain = MenuFont(objStyle, false))
        using (Font objLittle = MenuFont(objStyle, true))
        {
            Size objMainSize = TextRenderer.MeasureText(objStyle.MainText ?? "", objMain);
            int intHeight = objMainSize.Height;
            int intWidth = objMainSize.Width;
            if (!string.IsNullOrEmpty(objStyle.LittleText))
            {
                Size objLittleSize = TextRenderer.MeasureText(objStyle.LittleText, objLittle);
                intHeight += objLittleSize.Height;
                intWidth = Math.Max(intWidth, objLittleSize.Width);
            }
            // The height is the larger of the stacked text heights and IconHeight, plus 8 pixels
            // of padding and 1 for a divider. Example: 15 for the main text and 13 for the little
            // text give 28; with a 16-pixel icon and a divider the item is 37 high.
            e.ItemHeight = Math.Max(intHeight, objStyle.IconHeight) + 8 + (objStyle.DividerBottom ? 1 : 0);
            // Makes room for one icon column on each side, each max(IconWidth, 16) + 8. Example:
            // 100 pixels of text with 16-pixel icons give 148.
            e.ItemWidth = intWidth + 2 * (Math.Max(objStyle.IconWidth, 16) + 8);
        }
    }

    internal void menSelectCommon_DrawItem(object sender, DrawItemEventArgs e)
    {
        ChartStyle objStyle = (sender as MenuItem).Tag as ChartStyle;
        bool booSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
        Graphics g = e.Graphics;
        Rectangle objBounds = e.Bounds;
        Color objBack = booSelected ? Or(SelectionColor, SystemColors.Highlight) : SystemColors.Menu;
        Color objText = booSelected ? SystemColors.HighlightText : SystemColors.MenuText;
        using (SolidBrush objBrush = new SolidBrush(objBack))
            g.FillRectangle(objBrush, objBounds);
        int intIcon = Math.Max(objStyle.IconWidth, 16);
        // Only one icon is drawn, at the left: LeftIcon normally and RightIcon while the item is
        // selected. It is centred vertically by IconHeight.
        DrawMenuIcon(g, booSelected ? objStyle.RightIcon : objStyle.LeftIcon, new Rectangle(objBounds.Left + 4, objBounds.Top + (objBounds.Height - objStyle.IconHeight) / 2, objStyle.IconWidth, objStyle.IconHeight), objText);
        // The text starts after the icon column that MeasureItem reserved.
        int intLeft = objBounds.Left + intIcon + 8;
        using (Font objMain = MenuFont(objStyle, false))
        using (Font objLittle = MenuFont(objStyle, true))
        {
            // The 4-pixel top inset is half of the 8 pixels of padding added in MeasureItem.
            int intTop = objBounds.Top + 4;
            TextRenderer.DrawText(g, objStyle.MainText ?? "", objMain, new Point(intLeft, intTop), objText);
            if (!string.IsNullOrEmpty(objStyle.LittleText))
                TextRenderer.DrawText(g, objStyle.LittleText, objLittle, new Point(intLeft, intTop + objMain.Height), booSelected ? objText : SystemColors.GrayText);
        }
        if (objStyle.DividerBottom)
            g.DrawLine(SystemPens.ControlDark, objBounds.Left, objBounds.Bottom - 1, objBounds.Right, objBounds.Bottom - 1);
    }

    /// <summary>
    /// MainFontSize and LittleFontSize are in percent of the menu font; 0 keeps it.
    /// </summary>
    private Font MenuFont(ChartStyle objStyle, bool booLittle)
    {
        float fltPercent = booLittle ? objStyle.LittleFontSize : objStyle.MainFontSize;
        float fltSize = SystemFonts.MenuFont.Size;
        // The size is a percentage of the system menu font, never below 6 points. Example: a
        // 9-point menu font at 80 gives 7.2; at 50 it gives 4.5, which is raised to 6.
        if (fltPercent > 0) fltSize = Math.Max(6f, fltSize * fltPercent / 100f);
        // A selected ChartStyle draws only its main text in bold.
        return CreateFont(fltSize, objStyle.Selected && !booLittle ? FontStyle.Bold : FontStyle.Regular);
    }

    /// <summary>
    /// The icon named by the item; where its art is missing a check mark stands for it.
    /// </summary>
    private static void DrawMenuIcon(Graphics g, string strIcon, Rectangle objBounds, Color objColor)
    {
        if (string.IsNullOrEmpty(strIcon)) return;
        // The resource is looked up by the file name without its folder or extension; for example
        // "icons/star.png" looks up "star".
        Image objImage = Bitmaps.ResourceManager.GetObject(System.IO.Path.GetFileNameWithoutExtension(strIcon)) as Image;
        if (objImage != null)
        {
            g.DrawImage(objImage, objBounds);
            return;
        }
        using (Pen objPen = new Pen(objColor, 2))
        {
            // The fallback check mark uses the item's text colour, so it stays readable on the
            // selection fill.
            g.DrawLines(objPen, new Point[] {
                new Point(objBounds.Left + 2, objBounds.Top + objBounds.Height / 2),
                new Point(objBounds.Left + objBounds.Width / 3, objBounds.Bottom - 3),
                new Point(objBounds.Right - 2, objBounds.Top + 2) });
        }
    }

    #endregion Menus

    #region Grouped layout

    /// <summary>
    /// GroupHeaderHeight is the height of each group header row and of the back arrow row. The tile
    /// constants fix the size of each tile and the gap between tiles.
    /// </summary>
    private const int GroupHeaderHeight = 28;
    private const int TileWidth = 88;
    private const int TileHeight = 72;
    private const int TileSpacing = 4;

    /// <summary>
    /// The commands as a list (ListStyle) or as tiles of icons.
    /// </summary>
    public bool ListStyle { set; private get; }

    /// <summary>
    /// The gradient laid over the background, from clear at the top to GradientAlpha at the
    /// bottom; the background layer (BackColor at BackgroundAlpha) lies over BackgroundImage.
    /// </summary>
    public Color GradientColor { set; private get; }

    public byte GradientAlpha { set; private get; }

    /// <summary>
    /// A bar whose History holds groups lays its buttons out in them.
    /// </summary>
    private bool Grouped
    {
        // A single item in History switches both layout and painting to the grouped form.
        get { return History != null && History.Count > 0; }
    }

    /// <summary>
    /// The groups shown now: VisibleHistory while the back arrow is shown, else the groups of
    /// History that open from no button.
    /// </summary>
    private ItemCollection ShownGroups()
    {
        // A new collection of top-level groups is built on each call. Layout and painting see the
        // same groups in the same order only while History does not change between them.
        if (BackArrowVisible && VisibleHistory != null)
            return VisibleHistory;
        ItemCollection objGroups = new ItemCollection();
        foreach (NavigationGroupItem objGroup in History)
        {
            // ParentKey 0 marks a group that opens from no button.
            if (objGroup.ParentKey == 0)
                objGroups.Add(objGroup);
        }
        return objGroups;
    }

    /// <summary>
    /// Groups go down a column of ButtonWidth, a group with NewColumn starts the next column; each
    /// group's header is followed by its buttons (Group = the group's Key): one per line in a
    /// list, else tiles side by side. A button in no shown group gets no area.
    /// </summary>
    private void LayoutGroups(Graphics g)
    {
        // A column is ButtonWidth wide, or 220 pixels when ButtonWidth is 0 or less.
        int intColumnWidth = ButtonWidth > 0 ? ButtonWidth : 220;
        int intLeft = PaddingLeft + 8;
        int intTop = 8;
        // Every shown button is zeroed first, so a button outside all shown groups ends with width
        // 0. ButtonAt cannot hit it, and PaintGroups skips it.
        foreach (ActionBarButtonEventArgs objButton in ShownButtons)
            SetBounds(objButton, 0, 0, 0, 0);
        if (BackArrowVisible)
        {
            // The back arrow takes its own header-height row above the first group.
            SetBounds(backButton, intLeft, intTop, BackArrowWidth, GroupHeaderHeight);
            intTop += GroupHeaderHeight;
        }
        int intColumnTop = intTop;
        bool booFirst = true;
        foreach (NavigationGroupItem objGroup in ShownGroups())
        {
            // NewColumn on the first group is ignored. Each later column starts 16 pixels to the
            // right, back at the top of the first column.
            if (objGroup.NewColumn && !booFirst)
            {
                intLeft += intColumnWidth + 16;
                intTop = intColumnTop;
            }
            booFirst = false;
            // The header bounds are stored on the group item itself, and PaintGroups reads them
            // back.
            objGroup.Left = intLeft;
            objGroup.Top = intTop;
            objGroup.Width = intColumnWidth;
            objGroup.Height = GroupHeaderHeight;
            intTop += GroupHeaderHeight;
            int intX = intLeft;
            int intRowHeight = 0;
            foreach (ActionBarButtonEventArgs objButton in ShownButtons)
            {
                if (!objButton.Visible || objButton.Group != objGroup.Key) continue;
                if (ListStyle)
                {
                    // List rows take the full column width. Their height is max(MinimumHeight,
                    // ButtonHeight or 28).
                    int intHeight = Math.Max(objButton.MinimumHeight, ButtonHeight > 0 ? ButtonHeight : 28);
                    SetBounds(objButton, intLeft, intTop, intColumnWidth, intHeight);
                    intTop += intHeight + ButtonSpacing;
                }
                else
                {
                    // A tile wraps only when the row already holds a tile and the next tile would
                    // pass the column's right edge, so a tile wider than the column still gets a
                    // row to itself. Example: a 220-pixel column at x = 8 holds tiles at 8 and
                    // 100; a tile at 192 would end at 280, past 228, so it wraps.
                    if (intX > intLeft && intX + TileWidth > intLeft + intColumnWidth)
                    {
                        intX = intLeft;
                        intTop += intRowHeight + TileSpacing;
                        intRowHeight = 0;
                    }
                    int intHeight = Math.Max(objButton.MinimumHeight, TileHeight);
                    SetBounds(objButton, intX, intTop, TileWidth, intHeight);
                    intX += TileWidth + TileSpacing;
                    intRowHeight = Math.Max(intRowHeight, intHeight);
                }
            }
            // Closes the last tile row and leaves an 8-pixel gap before the next group. In list
            // mode intRowHeight is 0, so only the gap is added.
            intTop += intRowHeight + 8;
        }
    }

    private void PaintGroups(Graphics g)
    {
        // Color.FromArgb replaces BackColor's alpha with BackgroundAlpha. At 0, this layer adds
        // nothing.
        using (SolidBrush objBrush = new SolidBrush(Color.FromArgb(BackgroundAlpha, BackColor)))
            g.FillRectangle(objBrush, ClientRectangle);
        if (!GradientColor.IsEmpty)
        {
            // The gradient runs from fully transparent at the top to GradientAlpha at the bottom.
            // It is skipped when GradientColor is not set.
            using (LinearGradientBrush objBrush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(0, GradientColor), Color.FromArgb(GradientAlpha, GradientColor), LinearGradientMode.Vertical))
                g.FillRectangle(objBrush, ClientRectangle);
        }
        using (Font objFont = CreateFont(FontSize(), FontStyle.Regular))
        using (Font objBold = CreateFont(FontSize() + 1, FontStyle.Bold))
        {
            if (BackArrowVisible)
            {
                DrawButtonBack(g, backButton);
                DrawArrow(g, backButton);
            }
            foreach (NavigationGroupItem objGroup in ShownGroups())
            {
                int intLeft = objGroup.Left;
                Image objImage = objGroup.Image == null ? null : objGroup.Image.GetImage();
                if (objImage != null)
                {
                    g.DrawImage(objImage, intLeft, objGroup.Top + (objGroup.Height - 16) / 2, 16, 16);
                    intLeft += 20;
                }
                TextRenderer.DrawText(g, objGroup.Text ?? "", objBold, new Rectangle(intLeft, objGroup.Top, objGroup.Left + objGroup.Width - intLeft, objGroup.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            foreach (ActionBarButtonEventArgs objButton in ShownButtons)
            {
                // A width of 0 marks a button that LayoutGroups placed in no shown group.
                if (objButton.Visible && objButton.Width > 0)
                    DrawGroupButton(g, objButton, objFont);
            }
        }
    }

    /// <summary>
    /// A command in its own colours: in a list a small image before the text and a mark when it
    /// opens sub-commands, as a tile a large image over the text.
    /// </summary>
    private void DrawGroupButton(Graphics g, ActionBarButtonEventArgs objButton, Font objFont)
    {
        Rectangle objBounds = new Rectangle(objButton.Left, objButton.Top, objButton.Width, objButton.Height);
        // The button's own BackColor is filled first, then the pressed, hover or selected fill is
        // drawn over it.
        if (!objButton.BackColor.IsEmpty)
        {
            using (SolidBrush objBrush = new SolidBrush(objButton.BackColor))
                g.FillRectangle(objBrush, objBounds);
        }
        DrawButtonBack(g, objButton);
        // The text uses the button's ForeColor, then the bar's ForeColor, and GrayText when the
        // button is disabled.
        Color objText = objButton.Enabled ? Or(objButton.ForeColor, ForeColor) : SystemColors.GrayText;
        Image objImage = ButtonImage(objButton);
        if (ListStyle)
        {
            int intLeft = objBounds.Left + 8;
            if (objImage != null)
            {
                g.DrawImage(objImage, intLeft, objBounds.Top + (objBounds.Height - 16) / 2, 16, 16);
                intLeft += 22;
            }
            // The text box stops 16 pixels short of the right edge, leaving room for the
            // sub-action mark.
            TextRenderer.DrawText(g, objButton.Text ?? "", objFont, new Rectangle(intLeft, objBounds.Top, objBounds.Right - intLeft - 16, objBounds.Height), objText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (objButton.HasSubActions)
                TextRenderer.DrawText(g, ">", objFont, new Rectangle(objBounds.Right - 16, objBounds.Top, 12, objBounds.Height), objText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        else
        {
            Rectangle objTextBounds = objBounds;
            if (objImage != null)
            {
                // A tile's 32-pixel image is centred horizontally, 6 pixels from the top, and its
                // text fills the area below 40 pixels. Example: on an 88 by 72 tile the image sits
                // at Left + 28, and the text gets 32 pixels of height.
                g.DrawImage(objImage, objBounds.Left + (objBounds.Width - 32) / 2, objBounds.Top + 6, 32, 32);
                objTextBounds = new Rectangle(objBounds.Left, objBounds.Top + 40, objBounds.Width, objBounds.Height - 40);
            }
            objTextBounds.Inflate(-2, 0);
            // WordBreak lets a tile caption wrap onto more than one line inside the tile, within a
            // 2-pixel side inset.
            TextRenderer.DrawText(g, objButton.Text ?? "", objFont, objTextBounds, objText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// An accent colour button (its AccentColor a boxed Color) shows the colour.
    /// </summary>
    private static void DrawAccentColor(Graphics g, ActionBarButtonEventArgs objButton)
    {
        // The pattern test skips a null AccentColor and any value that is not a Color.
        if (!(objButton.AccentColor is Color)) return;
        using (SolidBrush objBrush = new SolidBrush((Color)objButton.AccentColor))
            g.FillRectangle(objBrush, objButton.Left + 2, objButton.Top + (objButton.Height - 12) / 2, objButton.Width - 4, 12);
    }

    #endregion Grouped layout
}
