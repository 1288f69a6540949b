using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

class ChartStyle
{
    private int minimum;

    private int maximum;

    private int interval;

    private string title;

    private string subtitle;

    private int width;

    private int height;

    private string xAxisLabel;

    private string yAxisLabel;

    private bool showGrid;

    private bool showLegend;

    private bool showLabels;

    private bool showTitle;

    private bool isStacked;

    private Color backColor;

    private Color foreColor;

    private Color gridColor;

    private Color axisColor;

    private Color lineColor;

    private Color fillColor;

    private float lineWidth;

    private object tag;

    private int marginLeft;

    private int marginTop;

    private int marginRight;

    private int marginBottom;

    /// <summary>
    /// Major and minor tick spacing and the step of the axis.
    /// </summary>
    internal int Major { get; set; }

    internal int Minor { get; set; }

    internal int Step { get; set; }

    /// <summary>
    /// As the descriptor of an owner-drawn menu item (held in MenuItem.Tag): the code the item
    /// stands for, its main and little texts with their sizes in percent of the menu font, the
    /// icons drawn left and right (the check mark, or nothing when empty), and whether it is
    /// selected or has a divider under it.
    /// </summary>
    internal object UserData { get; set; }

    internal string MainText { get; set; }

    internal string LittleText { get; set; }

    internal string LeftIcon { get; set; }

    internal string RightIcon { get; set; }

    internal int IconHeight { get; set; }

    internal int IconWidth { get; set; }

    internal bool ColorEnable { get; set; }

    internal bool Selected { get; set; }

    internal float MainFontSize { get; set; }

    internal float LittleFontSize { get; set; }

    internal object Values { get; set; }

    internal bool ValuesVisible { get; set; }

    internal bool DividerBottom { get; set; }

    internal int DataId { get; set; }
}
