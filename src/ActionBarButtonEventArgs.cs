using System;
using System.Drawing;

#pragma warning disable 0169 // The field is never used

internal partial class ActionBarButtonEventArgs : ICloneable
{
    #region Variables

    /// <summary>
    /// Fields in this region are not read by the properties below, which keep their own storage.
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

    #region Properties

    internal bool IsHovered { get; set; }

    internal bool IsPressed { get; set; }
    
    /// <summary>
    /// Left and Top can be set but not read outside this class, so hit testing must happen inside
    /// it.
    /// </summary>
    internal int Left { set; private get; }

    internal int Top { set; private get; }

    /// <summary>
    /// Width and Height stay 0 until assigned. A zero-sized button covers no area.
    /// </summary>
    internal int Width { get; set; }

    internal int Height { get; set; }

    /// <summary>
    /// This Size is stored apart from Width and Height. Setting it does not change them.
    /// </summary>
    internal Size Size { set; private get; }

    #endregion Properties
}
