/*
 * Shows related data rows in a grid in one of two forms. ShowRows builds the timeline: a date
 * column and a column for each section, with one grid row per day whose section cells hold DateRow
 * objects that OnCellPainting draws entry by entry. ShowOverview builds one grid row per section,
 * holding either a text summary or an array of monthly counts that DrawChart draws as bars.
 * EntryHeight sets row heights, hit testing in EntryAt and painting alike, so the three stay in
 * step. The building flag is set during either rebuild, so the column events raised while columns
 * are added do not reach the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;

class TimelineControlBase : ScrollGridView
{
    /// <summary>
    /// The date column is named DateColumnKey, and each section column is named ItemColumnKey
    /// followed by the section's id, which is how ShowRows finds a section's cell.
    /// </summary>
    public const string DateColumnKey = "TL_DATE";

    public const string ItemColumnKey = "TL_ITEM";

    protected const int DefaultRowLimit = 500;

    protected const string ItemNameKey = "TL_ITEMNAME";

    protected const string ItemDescKey = "TL_ITEMDESC";

    protected XConsoleControl.RelatedDataItems relatedItems;

    protected RelatedDataSource dataSource;

    /// <summary>
    /// The highlighted row, set by ShowRows or a click; previousRow holds the one before the last
    /// click.
    /// </summary>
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

    internal event EventHandler CurrentRowChanged;

    public int CurrentRowIndex { get; set; }

    public int CurrentColumnIndex { get; set; }

    public XConsoleControl.RelatedDataItems RelatedItems { private get; set; }

    public RelatedDataSource Source { private get; set; }

    /// <summary>
    /// The sections shown as columns, in their order on screen; the overview shows one per row.
    /// </summary>
    protected List<RelatedData> sections = new List<RelatedData>();

    /// <summary>
    /// The overview chart's axis: a minor tick each Minor months, a major tick (January) each
    /// Major months, Step pixels for each month.
    /// </summary>
    protected ChartStyle chartStyle = new ChartStyle { Major = 12, Minor = 1, Step = 1 };

    /// <summary>
    /// First day of the month of the earliest row in the last overview; MonthOf counts from it.
    /// </summary>
    protected DateTime startMonth;

    /// <summary>
    /// The row the tooltip was last set for, so the tip changes only when the pointer reaches
    /// another row.
    /// </summary>
    private DataViewRow tipRow;

    /// <summary>
    /// True while ShowRows or ShowOverview rebuilds the grid; the column width and order handlers
    /// ignore changes made then.
    /// </summary>
    private bool building;

    /// <summary>
    /// Raised when the mouse comes to a row with a tip, and when the user resizes or moves a
    /// section's column.
    /// </summary>
    internal event DataViewTipActivateEventHandler TipActivate;

    internal event DataViewColumnResizeEventHandler ColumnResize;

    internal event DataViewColumnMoveEventHandler ColumnMove;

    public TimelineControlBase()
    {
        ReadOnly = true;
        AllowUserToAddRows = false;
        AllowUserToDeleteRows = false;
        AllowUserToResizeRows = false;
        AllowUserToOrderColumns = true;
        RowHeadersVisible = false;
        MultiSelect = false;
        ShowCellToolTips = false;
        EnableHeadersVisualStyles = false;
        BorderStyle = BorderStyle.None;
        BackgroundColor = SystemColors.Window;
        // Grid selection shows no colour; DrawEntry highlights the current row instead.
        DefaultCellStyle.SelectionBackColor = SystemColors.Window;
        DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
        dateColumnWidth = 90;
        columnWidth = 200;
        toolTip = new ToolTip();
    }

    /// <summary>
    /// The row the user or the host selected last; null when none is.
    /// </summary>
    internal DataViewRow CurrentDataRow => currentRow;

    private int LineHeight => Font.Height + 2;

    /// <summary>
    /// The rows of the sections grouped by day, each day with one DateRow for every section that
    /// has rows on it; days and the rows of a day follow the sort direction.
    /// </summary>
    internal static List<DateGroup> GroupRows(IList<RelatedData> sections, DataViewRows rows, bool ascending)
    {
        List<DateGroup> groups = new List<DateGroup>();
        // Rows are sorted by full date and time, so the rows within a day also come out in order.
        IEnumerable<DataViewRow> ordered = ascending ? rows.OrderBy(p => p.Date) : rows.OrderByDescending(p => p.Date);
        foreach (DataViewRow row in ordered)
        {
            RelatedData section = sections.FirstOrDefault(p => p.Id == row.RelatedDataId);
            // Rows of sections that are not listed are left out.
            if (section == null) continue;
            // Only the last group needs checking, because the sort keeps rows of the same day
            // together: one row on day 1 and two on day 3 give two groups, the second holding both
            // rows.
            DateGroup group = groups.LastOrDefault();
            if (group == null || group.Date != row.Date.Date)
            {
                group = new DateGroup(row.Date.Date);
                groups.Add(group);
            }
            // A day gets one DateRow per section, in the order its sections first appear that day;
            // cells are found by column name, so that order does not affect placement.
            DateRow dateRow = group[section];
            if (dateRow == null)
            {
                dateRow = new DateRow(section, group.Date);
                group.Rows.Add(dateRow);
            }
            dateRow.Rows.Add(row);
        }
        return groups;
    }

    /// <summary>
    /// The timeline: a date column, then a column for each section (its width, or all sharing the
    /// view in the Wide layout), and a line for each day holding the rows of each section.
    /// </summary>
    internal void ShowRows(IList<RelatedData> shownSections, DataViewRows rows, bool ascending, DataViewRow selected)
    {
        building = true;
        viewMode = DataViewAs.Timeline;
        sections = new List<RelatedData>(shownSections);
        currentRow = selected;
        // selectedRow stays -1 unless a day holds the selected row.
        selectedRow = -1;
        Rows.Clear();
        Columns.Clear();
        ColumnHeadersVisible = true;
        SelectionMode = DataGridViewSelectionMode.CellSelect;
        Columns.Add(new DataGridViewTextBoxColumn { Name = DateColumnKey, HeaderText = " ", Width = dateColumnWidth, SortMode = DataGridViewColumnSortMode.NotSortable });
        foreach (RelatedData section in sections)
        {
            // The column's Tag holds its section for the column width and order handlers.
            DataGridViewColumn column = new DataGridViewTextBoxColumn { Name = ItemColumnKey + section.Id, HeaderText = section.HeaderCaption ?? section.Caption, Tag = section, SortMode = DataGridViewColumnSortMode.NotSortable };
            // In Wide, section columns fill and share the width; otherwise each uses the section's
            // own width, or the default of 200 when it has none.
            if (layout == TimelineLayout.Wide)
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            else
                column.Width = section.ColumnWidth > 0 ? section.ColumnWidth : columnWidth;
            // Header alignment is applied only when the section has its own header caption.
            if (section.HeaderCaption != null)
                column.HeaderCell.Style.Alignment = section.HeaderAlignment == HorzAlignment.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            if (!section.BkColor.IsEmpty) column.HeaderCell.Style.BackColor = section.BkColor;
            if (!section.TextColor.IsEmpty) column.HeaderCell.Style.ForeColor = section.TextColor;
            Columns.Add(column);
        }
        foreach (DateGroup group in GroupRows(sections, rows, ascending))
        {
            DataGridViewRow gridRow = Rows[Rows.Add()];
            gridRow.Tag = group;
            gridRow.Cells[0].Value = group.Date.ToShortDateString();
            int height = Font.Height + 8;
            foreach (DateRow dateRow in group.Rows)
            {
                gridRow.Cells[ItemColumnKey + dateRow.RelatedData.Id].Value = dateRow;
                // A day is as tall as its tallest section cell, its entries' heights plus 4, and
                // at least Font.Height + 8: two entries of 32 pixels give 68.
                height = Math.Max(height, dateRow.Rows.Sum(p => EntryHeight(p, dateRow.RelatedData)) + 4);
                if (dateRow.Rows.Contains(selected)) selectedRow = gridRow.Index;
            }
            gridRow.Height = height;
        }
        // The day holding the selected row is scrolled to the top.
        if (selectedRow >= 0) FirstDisplayedScrollingRowIndex = selectedRow;
        building = false;
    }

    /// <summary>
    /// The overview: a line for each section with its caption and its activity, as the count and
    /// the first and last date, or as a chart of its rows for each month.
    /// </summary>
    internal void ShowOverview(IList<RelatedData> shownSections, DataViewRows rows, bool chart, int currentId)
    {
        building = true;
        viewMode = chart ? DataViewAs.Chart : DataViewAs.Summary;
        sections = new List<RelatedData>(shownSections);
        Rows.Clear();
        Columns.Clear();
        ColumnHeadersVisible = false;
        SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        // Column 0 shows the caption; column 1 shows the activity and fills the rest.
        Columns.Add(new DataGridViewTextBoxColumn { Name = ItemColumnKey, Width = dateColumnWidth + 60 });
        Columns.Add(new DataGridViewTextBoxColumn { Name = DateColumnKey, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
        List<DataViewRow> shown = rows.Where(p => sections.Any(s => s.Id == p.RelatedDataId)).ToList();
        int months = 0;
        if (shown.Count > 0)
        {
            // Only the month and year of the earliest row count. With no rows, months stays 0,
            // startMonth keeps its last value and each chart gets an empty array.
            startMonth = new DateTime(shown.Min(p => p.Date).Year, shown.Min(p => p.Date).Month, 1);
            // Months are counted inclusively: the earliest row in November and the latest in
            // February of the next year give MonthOf 3, so 4 months.
            months = MonthOf(shown.Max(p => p.Date)) + 1;
        }
        string items = ResourceHolder.GetText(ResourceHolder.Strings.Items, UiResourceKeys.Items);
        foreach (RelatedData section in sections)
        {
            List<DataViewRow> own = shown.FindAll(p => p.RelatedDataId == section.Id);
            DataGridViewRow gridRow = Rows[Rows.Add()];
            gridRow.Tag = section;
            gridRow.Cells[0].Value = section.Caption;
            // The caption cell keeps the same colours when selected, so only the activity cell
            // shows the selection.
            gridRow.Cells[0].Style.BackColor = gridRow.Cells[0].Style.SelectionBackColor = section.BkColor.IsEmpty ? SystemColors.Window : section.BkColor;
            gridRow.Cells[0].Style.ForeColor = gridRow.Cells[0].Style.SelectionForeColor = section.TextColor.IsEmpty ? SystemColors.ControlText : section.TextColor;
            if (chart)
            {
                int[] counts = new int[months];
                foreach (DataViewRow row in own)
                    counts[MonthOf(row.Date)]++;
                gridRow.Cells[1].Value = counts;
                // Chart rows are three text lines high; summary rows are one line plus 8.
                gridRow.Height = 3 * Font.Height;
            }
            else
            {
                gridRow.Cells[1].Value = own.Count == 0 ? "" : own.Count + " " + items + ": " + own.Min(p => p.Date).ToShortDateString() + " - " + own.Max(p => p.Date).ToShortDateString();
                gridRow.Height = Font.Height + 8;
            }
            gridRow.Cells[1].Style.SelectionBackColor = SystemColors.Highlight;
            gridRow.Cells[1].Style.SelectionForeColor = SystemColors.HighlightText;
            // Only the section with currentId is selected.
            gridRow.Selected = section.Id == currentId;
        }
        // The control's height becomes the sum of its rows plus 2, so the overview shows every row
        // without scrolling.
        Height = Rows.Cast<DataGridViewRow>().Sum(p => p.Height) + 2;
        building = false;
    }

    private int MonthOf(DateTime date)
    {
        // Months from startMonth to the date: from November of one year to February of the next is
        // 12 × 1 + 2 − 11 = 3.
        return (date.Year - startMonth.Year) * 12 + date.Month - startMonth.Month;
    }

    /// <summary>
    /// A row takes a line for its label, and one for each text but in the Compact style.
    /// </summary>
    private int EntryHeight(DataViewRow row, RelatedData section)
    {
        int lines = 1;
        if (section.Style != RelatedDataStyle.Compact)
            lines += new[] { row.Text1, row.Text2, row.Text3 }.Count(p => !string.IsNullOrEmpty(p));
        // Each line is Font.Height + 2, plus 2 pixels of gap: a label and two texts with 15 pixel
        // lines take 47.
        return lines * LineHeight + 2;
    }

    /// <summary>
    /// The row drawn at a point of the timeline; null over a date or empty space.
    /// </summary>
    internal DataViewRow EntryAt(int x, int y)
    {
        HitTestInfo hit = HitTest(x, y);
        // Only the timeline has entries; overview rows and headers give null.
        if (viewMode != DataViewAs.Timeline || hit.RowIndex < 0 || hit.ColumnIndex < 0) return null;
        DateRow dateRow = Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value as DateRow;
        if (dateRow == null) return null;
        // Entries are walked down from 2 pixels below the cell top, as OnCellPainting lays them
        // out, and each entry also owns its 2 pixel gap.
        int top = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false).Top + 2;
        foreach (DataViewRow row in dateRow.Rows)
        {
            int height = EntryHeight(row, dateRow.RelatedData);
            if (y >= top && y < top + height) return row;
            top += height;
        }
        return null;
    }

    /// <summary>
    /// A click on a row that is not disabled makes it the current row.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        DataViewRow row = EntryAt(e.X, e.Y);
        // Other buttons, disabled rows and a click on the current row change nothing and raise no
        // event.
        if (e.Button != MouseButtons.Left || row == null || row.Disabled || row == currentRow) return;
        previousRow = currentRow;
        currentRow = row;
        Invalidate();
        if (CurrentRowChanged != null)
            CurrentRowChanged(this, EventArgs.Empty);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        DataViewRow row = EntryAt(e.X, e.Y);
        if (row == tipRow) return;
        tipRow = row;
        // A null row clears the tooltip; TipActivate fires only for rows with tip text.
        toolTip.SetToolTip(this, row == null ? null : row.ToolTipText);
        if (row != null && !string.IsNullOrEmpty(row.ToolTipText) && TipActivate != null)
            TipActivate(row);
    }

    /// <summary>
    /// A section column resized by the user keeps its new width (in the Standard layout).
    /// </summary>
    protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
    {
        base.OnColumnWidthChanged(e);
        RelatedData section = e.Column.Tag as RelatedData;
        // Changes made while building, on the date column, or in the Wide layout, where columns
        // fill, are not recorded.
        if (building || section == null || layout != TimelineLayout.Standard) return;
        // The old width is the one the column had: the section's own width, or the default when it
        // had none.
        int oldWidth = section.ColumnWidth > 0 ? section.ColumnWidth : columnWidth;
        section.ColumnWidth = e.Column.Width;
        if (ColumnResize != null)
            ColumnResize(section.Id, oldWidth, e.Column.Width);
    }

    /// <summary>
    /// One move shifts several columns; the section that moved farthest is the one reported,
    /// with its old and new place among the sections.
    /// </summary>
    protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
    {
        base.OnColumnDisplayIndexChanged(e);
        if (building) return;
        // Section columns in their new display order; the date column has no Tag and is left out.
        List<RelatedData> order = Columns.Cast<DataGridViewColumn>().Where(p => p.Tag != null).OrderBy(p => p.DisplayIndex).Select(p => (RelatedData)p.Tag).ToList();
        // Each section's shift is the difference between its old and new place. Moving the third
        // of four sections to the front turns A B C D into C A B D: C shifts 2, A and B shift 1,
        // so C is reported as moving from 2 to 0. Among equal shifts, the first in the new order
        // wins.
        RelatedData moved = order.OrderByDescending(p => Math.Abs(sections.IndexOf(p) - order.IndexOf(p))).FirstOrDefault();
        if (moved == null || sections.IndexOf(moved) == order.IndexOf(moved)) return;
        int oldIndex = sections.IndexOf(moved);
        // The new order is stored before the event is raised, so the host sees it already applied.
        sections = order;
        if (ColumnMove != null)
            ColumnMove(moved.Id, oldIndex, order.IndexOf(moved));
    }

    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
        base.OnCellPainting(e);
        if (e.RowIndex < 0 || e.Handled) return;
        DateRow dateRow = e.Value as DateRow;
        int[] counts = e.Value as int[];
        if (dateRow == null && counts == null) return;
        // Only chart cells show selection; timeline cells mark the current row inside DrawEntry.
        bool selected = counts != null && (e.State & DataGridViewElementStates.Selected) != 0;
        using (SolidBrush brush = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            e.Graphics.FillRectangle(brush, e.CellBounds);
        // The grid's own border is painted over the fill.
        e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
        if (dateRow != null)
        {
            int top = e.CellBounds.Top + 2;
            foreach (DataViewRow row in dateRow.Rows)
            {
                int height = EntryHeight(row, dateRow.RelatedData);
                DrawEntry(e.Graphics, new Rectangle(e.CellBounds.Left + 2, top, e.CellBounds.Width - 4, height - 2), row, dateRow.RelatedData);
                top += height;
            }
        }
        else
        {
            DrawChart(e.Graphics, e.CellBounds, counts, (RelatedData)Rows[e.RowIndex].Tag);
        }
        e.Handled = true;
    }

    /// <summary>
    /// A row: a bar in its section's colour, its image and label (with the time in the Calendar
    /// style, with its texts in the Compact style), its texts under it at their alignment, its
    /// picture on the right; the current row highlighted, a disabled one greyed.
    /// </summary>
    private void DrawEntry(Graphics g, Rectangle bounds, DataViewRow row, RelatedData section)
    {
        bool selected = row == currentRow;
        // Disabled grey wins over the highlight text colour.
        Color text = row.Disabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : ForeColor;
        if (selected) g.FillRectangle(SystemBrushes.Highlight, bounds);
        using (SolidBrush brush = new SolidBrush(section.BkColor.IsEmpty ? SystemColors.Highlight : section.BkColor))
            g.FillRectangle(brush, bounds.Left, bounds.Top, 3, bounds.Height);
        int left = bounds.Left + 6;
        int right = bounds.Right - 2;
        Image picture = row.Picture == null ? null : row.Picture.GetImage();
        if (picture != null)
        {
            // The picture is a square as tall as the entry at the right edge, and the text stops 4
            // pixels before it.
            g.DrawImage(picture, right - bounds.Height, bounds.Top, bounds.Height, bounds.Height);
            right -= bounds.Height + 4;
        }
        Image image = row.Image == null ? null : row.Image.GetImage();
        if (image != null)
        {
            // The 16 pixel image is centred in the label line.
            g.DrawImage(image, left, bounds.Top + (LineHeight - 16) / 2, 16, 16);
            left += 20;
        }
        string[] texts = new[] { row.Text1, row.Text2, row.Text3 };
        int[] alignments = new[] { row.Text1Alignment, row.Text2Alignment, row.Text3Alignment };
        string label = row.Label ?? "";
        if (section.Style == RelatedDataStyle.Calendar) label = row.Date.ToShortTimeString() + " " + label;
        // Compact puts the non-empty texts on the label line, two spaces apart, and draws nothing
        // under it.
        if (section.Style == RelatedDataStyle.Compact) label = string.Join("  ", new[] { label }.Concat(texts.Where(p => !string.IsNullOrEmpty(p))));
        TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
        using (Font bold = new Font(Font, FontStyle.Bold))
            TextRenderer.DrawText(g, label, bold, new Rectangle(left, bounds.Top, right - left, LineHeight), text, flags);
        if (section.Style == RelatedDataStyle.Compact) return;
        int top = bounds.Top + LineHeight;
        for (int i = 0; i < texts.Length; i++)
        {
            if (string.IsNullOrEmpty(texts[i])) continue;
            // A text aligned Right is drawn right-aligned; any other value is drawn left-aligned.
            TextRenderer.DrawText(g, texts[i], Font, new Rectangle(left, top, right - left, LineHeight), text, flags | (alignments[i] == (int)HorzAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left));
            top += LineHeight;
        }
    }

    /// <summary>
    /// A section's rows for each month as bars, scaled to the busiest month of all sections,
    /// over the axis's ticks.
    /// </summary>
    private void DrawChart(Graphics g, Rectangle bounds, int[] counts, RelatedData section)
    {
        // The busiest month across all chart rows sets the scale, so bars of different sections
        // compare; with no counts it is 0 and no bars are drawn.
        int most = Rows.Cast<DataGridViewRow>().Select(p => p.Cells[1].Value as int[]).Where(p => p != null).SelectMany(p => p).DefaultIfEmpty().Max();
        // Step is the pixels per month: a 408 pixel cell with 12 months gives 400 / 12 = 33.
        chartStyle.Step = Math.Max(1, (bounds.Width - 8) / Math.Max(1, counts.Length));
        int bottom = bounds.Bottom - 4;
        int height = bounds.Height - 10;
        using (SolidBrush brush = new SolidBrush(section.BkColor.IsEmpty ? SystemColors.Highlight : section.BkColor))
        {
            for (int month = 0; month < counts.Length; month++)
            {
                int left = bounds.Left + 4 + month * chartStyle.Step;
                // The month of the year decides the tick: with Major 12, each January gets a 4
                // pixel tick, and with Minor 1 every other month gets 2 pixels.
                int tick = (startMonth.Month - 1 + month) % chartStyle.Major == 0 ? 4 : month % chartStyle.Minor == 0 ? 2 : 0;
                g.DrawLine(SystemPens.GrayText, left, bottom, left, bottom + tick);
                if (counts[month] > 0 && most > 0)
                {
                    // Bars scale to the busiest month and are at least 1 pixel high: 3 rows
                    // against a busiest 12 in 40 pixels give 10.
                    int bar = Math.Max(1, height * counts[month] / most);
                    g.FillRectangle(brush, left + 1, bottom - bar, Math.Max(1, chartStyle.Step - 2), bar);
                }
            }
        }
        g.DrawLine(SystemPens.GrayText, bounds.Left + 4, bottom, bounds.Left + 4 + counts.Length * chartStyle.Step, bottom);
    }
}
