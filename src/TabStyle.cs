/*
 * Holds the position, size, padding, colours, text and state of one tab. Clone copies every field
 * and then replaces the region with a copy of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

partial class TabStyle : ICloneable
{
    private int left;

    private int top;

    private int height;

    private Color backColor;

    private int index;

    private string text;

    private string toolTipText;

    private int imageIndex;

    private object tag;

    private string command;

    private int width;

    private string key;

    private UserControl control;

    private Region region;

    private int state;

    private Mode mode;

    private Color textColor;

    private string imageKey;

    private int textWidth;

    private Color borderColor;

    private bool isSelected;

    private bool isEnabled;

    private bool isVisible;

    private int minWidth;

    private int maxWidth;

    private bool isHovered;

    private int paddingLeft;

    private int paddingRight;

    private int spacing;

    private int cornerRadius;

    public int Left { get; set; }

    public int Top { get; set; }

    public int Height { get; set; }

    internal int MinWidth { get; set; }

    internal int MaxWidth { get; set; }

    internal int PaddingLeft { get; set; }

    internal int PaddingRight { get; set; }

    internal int Spacing { get; set; }

    internal int CornerRadius { get; set; }

    /// <summary>
    /// The copy gets its own region; the control and tag are shared, not copied.
    /// </summary>
    public object Clone()
    {
        TabStyle clone = (TabStyle)MemberwiseClone();
        // Region is a GDI+ object; a separate clone lets either tab's region be changed or
        // disposed without touching the other, and a null region stays null.
        clone.region = region?.Clone();
        return clone;
    }
}
