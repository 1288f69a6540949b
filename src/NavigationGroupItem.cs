using System;
using System.Drawing;

#pragma warning disable 0169 // The field is never used

internal partial class NavigationGroupItem : ICloneable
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

    private string text;

    private bool expanded;
    private bool selected;

    private int itemCount;

    private string toolTipText;

    private Color backColor;
    private Color foreColor;

    private bool bold;

    private float fontSize;

    private int imageIndex;

    #endregion Variables

    #region Public Properties

    public int Index { get; set; }

    public int Width { get; set; }

    public int Height { get; set; }

    /// <summary>
    /// This is a plain stored count. Nothing here keeps it matched to any actual collection.
    /// </summary>
    public int ItemCount { get; set; }

    public string Text { get { return text; } set { text = value; } }

    /// <summary>
    /// The key of the group, and the key of the group it opens from.
    /// </summary>
    public int Key { get; set; }

    public int ParentKey { get; set; }

    #endregion Public Properties

    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// A group of a grouped bar: its header's position from the last layout, its image, and
    /// whether it starts a new column.
    /// </summary>
    public int Left { get; set; }

    public int Top { get; set; }

    public bool NewColumn { get; set; }

    public XConsoleControl.ImageView Image { get; set; }
}
