using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

class TimelineControlBase : ScrollGridView
{
    /// <summary>
    /// Column keys used to look up the date and item columns; renaming them breaks any code that
    /// finds columns by these strings.
    /// </summary>
    public const string DateColumnKey = "TL_DATE";

    public const string ItemColumnKey = "TL_ITEM";

    /// <summary>
    /// Default upper bound on the number of rows, 500.
    /// </summary>
    protected const int DefaultRowLimit = 500;

    /// <summary>
    /// Keys for the item name and description values within a row.
    /// </summary>
    protected const string ItemNameKey = "TL_ITEMNAME";

    protected const string ItemDescKey = "TL_ITEMDESC";

    protected XConsoleControl.RelatedDataItems relatedItems;

    protected RelatedDataSource dataSource;

    protected XConsoleControl.DataViewRow currentRow;

    protected XConsoleControl.DataViewRow previousRow;

    protected DataGridViewCell currentCell;

    protected string[] columnKeys;

    protected string titleText;

    protected string subtitleText;

    protected Color accentColor;

    protected XConsoleControl.DataViewAs viewMode;

    protected XConsoleControl.TimelineLayout layout;

    protected Color headerColor;

    protected Color gridColor;

    protected int rowHeight;

    protected int headerHeight;

    protected int columnWidth;

    protected int leftMargin;

    protected int rightMargin;

    protected int topMargin;

    protected int bottomMargin;

    protected int scrollOffset;

    protected int visibleRows;

    protected int firstVisibleRow;

    protected int lastVisibleRow;

    protected int dateColumnWidth;

    protected int itemColumnWidth;

    protected int descColumnWidth;

    protected int indentLevel;

    protected int expandedRows;

    protected int collapsedRows;

    protected int selectedRow;

    protected int hoverRow;

    protected int dragRow;

    protected int dropRow;

    protected int pixelsPerDay;

    protected int zoomLevel;

    protected int minZoom;

    protected bool showDates;

    protected bool showItems;

    protected bool showDescriptions;

    protected bool allowScroll;

    private int currentRowIndex;

    private int currentColumnIndex;

    private EventHandler currentRowChanged;

    /// <summary>
    /// Raised when the current row changes, for internal listeners only.
    /// </summary>
    internal event EventHandler CurrentRowChanged;

    public int CurrentRowIndex { get; set; }

    public int CurrentColumnIndex { get; set; }

    /// <summary>
    /// Write-only from outside; only this class and its subclasses read the items and source.
    /// </summary>
    public XConsoleControl.RelatedDataItems RelatedItems { private get; set; }

    public RelatedDataSource Source { private get; set; }
}
