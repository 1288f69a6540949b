using System;
using System.Drawing;

#pragma warning disable 0169 // The field is never used

internal partial class ActionBarButtonEventArgs : ICloneable
{
    #region Variables

    /// <summary>
    /// Some fields in this region back the properties below (Text, Tag, ToolTipText, BadgeText,
    /// Visible, Enabled, Selected, BackColor, ForeColor); the other properties keep their own storage.
    /// </summary>
    private int index;
    private int left;
    private int top;
    private int width;
    private int height;

    private ButtonCollection owner;

    private int imageLeft;
    private int imageTop;
    private int textLeft;
    private int textTop;

    private string text;

    private object image;

    private string toolTipText;
    
    private bool enabled;

    private Color backColor;
    private Color foreColor;
    private Color borderColor;
    private Color hoverBackColor;
    private Color hoverForeColor;
    private Color pressedBackColor;
    private Color pressedForeColor;

    private Features features;
    
    private string name;
    private string description;

    private bool visible;
    private bool selected;
    private bool checkable;

    private Color badgeColor;

    private bool isHovered;
    private bool isPressed;
    private bool isFocused;
    private bool isDisabled;

    private int badgeCount;

    private string badgeText;

    private bool bold;
    private bool italic;

    private float fontSize;
    private float imageScale;

    private bool autoSize;

    private Level? level;
    
    private Behaviors? behaviors;

    private object tag;

    private bool showText;
    private bool showImage;
    private bool showBadge;
    private bool showBorder;
    private bool closable;
    private bool addable;

    private int groupIndex;
    private int order;
    private int minimumWidth;

    private byte? alpha;

    private int marginLeft;
    private int marginTop;

    private int marginRight;
    private int marginBottom;

    #endregion Variables

    public ActionBarButtonEventArgs()
    {
        visible = true;
        enabled = true;
    }

    #region Properties

    internal bool IsHovered { get; set; }

    internal bool IsPressed { get; set; }
    
    /// <summary>
    /// The position the bar gave the button at its last layout, read by the pages to open a menu
    /// under the button.
    /// </summary>
    internal int Left { get; set; }

    internal int Top { get; set; }

    /// <summary>
    /// Width and Height stay 0 until assigned. A zero-sized button covers no area.
    /// </summary>
    internal int Width { get; set; }

    internal int Height { get; set; }

    /// <summary>
    /// This Size is stored apart from Width and Height. Setting it does not change them.
    /// </summary>
    internal Size Size { set; private get; }

    /// <summary>
    /// The caption of the button.
    /// </summary>
    internal string Text { get { return text; } set { text = value; } }

    /// <summary>
    /// The ids a page reads back when the button is clicked: Tag (an action or command id, an
    /// InfoViewTab or a tab id), UserData (a filter code or a related data id) and Id.
    /// </summary>
    internal object Tag { get { return tag; } set { tag = value; } }

    internal object UserData { get; set; }

    internal int Id { get; set; }

    /// <summary>
    /// A boxed Color for the accent colour buttons.
    /// </summary>
    internal object AccentColor { get; set; }

    /// <summary>
    /// The key of the NavigationGroupItem the button belongs to.
    /// </summary>
    internal int Group { get { return groupIndex; } set { groupIndex = value; } }

    internal ButtonCollection SubActions { get; set; }

    internal bool HasSubActions { get; set; }

    /// <summary>
    /// The buttons a navigation bar button opens on the sub bar; null when it opens none.
    /// </summary>
    internal ButtonCollection SubBarButtons { get; set; }

    /// <summary>
    /// The name of the parent's method a click calls with this button; empty calls the parent's
    /// CaptionBarClickButton.
    /// </summary>
    internal string Command { get; set; }

    internal XConsoleControl.ImageView Image { get; set; }

    internal string ToolTipText { get { return toolTipText; } set { toolTipText = value; } }

    internal string BadgeText { get { return badgeText; } set { badgeText = value; } }

    /// <summary>
    /// A new button is visible and enabled.
    /// </summary>
    internal bool Visible { get { return visible; } set { visible = value; } }

    internal bool Enabled { get { return enabled; } set { enabled = value; } }

    internal bool Selected { get { return selected; } set { selected = value; } }

    #endregion Properties

    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// A width the bar's layout keeps; 0 lets the layout compute it.
    /// </summary>
    internal int FixedWidth { get; set; }

    /// <summary>
    /// The button's colours (on a navigation bar the background while it is selected) and its
    /// least height in a grouped bar; empty colours and 0 keep the bar's own.
    /// </summary>
    internal Color BackColor { get { return backColor; } set { backColor = value; } }

    internal Color ForeColor { get { return foreColor; } set { foreColor = value; } }

    internal int MinimumHeight { get; set; }
}
