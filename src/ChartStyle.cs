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
}
