/*
 * Draws a calendar page's time grid or month grid with its appointments, and turns mouse input on
 * it into selection, dragging, editing and tooltips. Every size and position comes from the parent
 * CalendarPage through Page, so the control only works once it sits inside one. CellBounds and
 * SlotAt convert between cells and pixels in both directions, and all painting and hit testing go
 * through them. A press records the appointment, point and cell, moves update the cell under the
 * pointer, and the release asks the page to move the appointment. A hover timer, restarted when
 * the pointer reaches another appointment, lets the page supply a tooltip.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;

class AppointmentView : ScrollGridView
{
    /// <summary>
    /// Kind numbers are compared with the page's CalendarView cast to int; KindMonth switches the
    /// grid to the month layout.
    /// </summary>
    public const int KindDay = 0;

    public const int KindWeek = 1;

    public const int KindMonth = 2;

    public const int KindYear = 3;

    public const int KindAgenda = 4;

    public const int KindTimeline = 5;

    public const int KindGantt = 6;

    public const int KindList = 7;

    public const int KindGrid = 8;

    public const int KindCalendar = 9;

    public const int KindMap = 10;

    public const int KindChart = 11;

    protected System.Drawing.Image icon;

    protected Appointment appointment;

    protected System.Nullable<System.Drawing.Point> location;

    protected int columnIndex;

    protected XConsoleControl.Appointment selectedAppointment;

    protected int rowIndex;

    protected int startIndex;

    protected int endIndex;

    protected bool isSelected;

    protected bool isDragging;

    public int Duration { get; set; }

    public int Offset { get; set; }

    #region Calendar grid

    /// <summary>
    /// Width of the time labels column left of the day columns; month view has none, since GridLeft
    /// is 0 there.
    /// </summary>
    private const int GutterWidth = 48;
    private VScrollBar scrollBar;
    private Timer tipTimer;
    private Appointment tipAppointment;

    /// <summary>
    /// The grid of its CalendarPage, drawn here: the time rows of each day and calendar (or the
    /// weeks of the month) with the page's appointments. It has no rows or columns of its own;
    /// appointment is the one pressed, location where, and columnIndex and rowIndex the cell a
    /// drag is over.
    /// </summary>
    public AppointmentView()
    {
        // Double buffering keeps the full repaint done on every scroll or drag step from
        // flickering.
        DoubleBuffered = true;
        toolTip = new ToolTip();
        // The bar stays hidden until UpdateScrollBar finds the time rows taller than the room; any
        // change of its value repaints, because CellBounds subtracts it.
        scrollBar = new VScrollBar { Visible = false };
        scrollBar.ValueChanged += delegate { Invalidate(); };
        Controls.Add(scrollBar);
        // The system hover time sets how long the pointer must rest on an appointment before
        // TipTimer_Tick runs.
        tipTimer = new Timer { Interval = SystemInformation.MouseHoverTime };
        tipTimer.Tick += TipTimer_Tick;
    }

    /// <summary>
    /// Null until the control is placed in a CalendarPage; OnResize checks for that, and most other
    /// members use it without a check.
    /// </summary>
    private CalendarPage Page => Parent as CalendarPage;

    private int Kind => (int)Page.CalendarView;

    /// <summary>
    /// Two header lines, the date and the calendar name, need 40 pixels when several schedules
    /// share a day or week view; otherwise 24.
    /// </summary>
    private int HeaderHeight => Kind != KindMonth && Page.IsMultiSchedule ? 40 : 24;

    private int GridLeft => Kind == KindMonth ? 0 : GutterWidth;

    /// <summary>
    /// Width left after the gutter and a visible scroll bar, split evenly: 848 wide with a 48
    /// gutter and a 17 pixel bar over 7 columns gives 783 / 7 = 111. It is never below 1, since
    /// SlotAt divides by it.
    /// </summary>
    private int ColumnWidth => Math.Max(1, (ClientSize.Width - GridLeft - (scrollBar.Visible ? scrollBar.Width : 0)) / Page.ColumnCount);

    /// <summary>
    /// Month rows share the height under the header evenly; time rows keep the page's fixed height
    /// and scroll instead.
    /// </summary>
    private int RowHeight => Kind == KindMonth ? Math.Max(1, (ClientSize.Height - HeaderHeight) / Page.RowCount) : Page.RowHeight;

    private int ScrollTop => scrollBar.Visible ? scrollBar.Value : 0;

    /// <summary>
    /// Rows are shifted up by ScrollTop, so rows scrolled off get tops above the header, and
    /// callers skip or cover them.
    /// </summary>
    internal Rectangle CellBounds(int intColumn, int intRow) => new Rectangle(GridLeft + intColumn * ColumnWidth, HeaderHeight + intRow * RowHeight - ScrollTop, ColumnWidth, RowHeight);

    /// <summary>
    /// The cell under a point of the grid; false over the header, the time gutter or past the end.
    /// </summary>
    internal bool SlotAt(Point objPoint, out int intColumn, out int intRow)
    {
        // Division truncates toward zero, so a point just left of the grid or just above the rows
        // still yields 0; the range checks in the return reject those points.
        intColumn = (objPoint.X - GridLeft) / ColumnWidth;
        intRow = (objPoint.Y - HeaderHeight + ScrollTop) / RowHeight;
        return objPoint.X >= GridLeft && objPoint.Y >= HeaderHeight && intColumn < Page.ColumnCount && intRow < Page.RowCount;
    }

    /// <summary>
    /// Day and week: the appointment's lane of its column over its rows; month: its line in the
    /// cell of its date, empty where the cell has no more room.
    /// </summary>
    internal Rectangle AppointmentBounds(Appointment objItem)
    {
        Rectangle objCell = CellBounds(objItem.ColumnIndex, objItem.RowIndex);
        if (Kind == KindMonth)
        {
            int intLine = Font.Height + 2;
            // The cell's first line holds the day number, so ZOrder n takes line n + 1. With 15
            // pixel lines in a 60 pixel cell, ZOrders 0 to 2 fit, and ZOrder 3 would end at 75 and
            // gets an empty rectangle.
            int intTop = objCell.Top + intLine * (objItem.ZOrder + 1);
            return intTop + intLine > objCell.Bottom ? Rectangle.Empty : new Rectangle(objCell.Left + 2, intTop, objCell.Width - 4, intLine - 1);
        }
        // The cell is split into Lanes equal lanes and ZOrder picks one: a 120 pixel cell with 3
        // lanes gives lane 1 the span from left + 41, 37 wide; the height covers VisibleHeight
        // rows.
        int intWidth = objCell.Width / objItem.Lanes;
        return new Rectangle(objCell.Left + objItem.ZOrder * intWidth + 1, objCell.Top + 1, intWidth - 3, objItem.VisibleHeight * RowHeight - 2);
    }

    /// <summary>
    /// The last match wins because appointments are painted in list order, so the one on top is
    /// picked; points on the header never hit, because rows scrolled under it are painted over.
    /// </summary>
    internal Appointment AppointmentAt(Point objPoint) => objPoint.Y < HeaderHeight ? null : Page.Appointments.LastOrDefault(a => AppointmentBounds(a).Contains(objPoint));

    /// <summary>
    /// The scroll bar shows where the time rows are taller than the room under the header.
    /// </summary>
    internal void UpdateScrollBar()
    {
        // For example, 24 rows of 30 pixels give 720 pixels of content; with 400 pixels of room
        // the bar shows, Maximum becomes 719 and the highest reachable value is 320.
        int intContent = Page.RowCount * RowHeight;
        int intRoom = Math.Max(0, ClientSize.Height - HeaderHeight);
        scrollBar.SetBounds(ClientSize.Width - scrollBar.Width, HeaderHeight, scrollBar.Width, intRoom);
        // Month view never shows the bar; its rows share the room instead.
        scrollBar.Visible = Kind != KindMonth && intContent > intRoom;
        scrollBar.Maximum = Math.Max(0, intContent - 1);
        scrollBar.LargeChange = Math.Max(1, intRoom);
        scrollBar.SmallChange = RowHeight;
        // Reapplying the current value clamps it to the new range after a resize or a change of
        // rows.
        ScrollTo(scrollBar.Value);
    }

    /// <summary>
    /// Maximum - LargeChange + 1 is the largest value a user can scroll to; clamping to it and to 0
    /// keeps the last row at the bottom edge and never past it.
    /// </summary>
    private void ScrollTo(int intTop) => scrollBar.Value = Math.Max(0, Math.Min(intTop, scrollBar.Maximum - scrollBar.LargeChange + 1));

    internal void ScrollToRow(int intRow) => ScrollTo(intRow * RowHeight);

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        if (Page != null)
            UpdateScrollBar();
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        // Each 40 units of wheel delta scroll one row, so a standard 120-unit notch moves three
        // rows; a positive delta scrolls up.
        ScrollTo(scrollBar.Value - e.Delta / 40 * RowHeight);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        CalendarPage objPage = Page;
        Graphics g = e.Graphics;
        int intHeader = HeaderHeight;
        g.Clear(SystemColors.Window);
        // Cells outside working time, and month cells of a month other than FirstDate's, are
        // filled with BackColor over the window background.
        using (SolidBrush objOff = new SolidBrush(BackColor))
        {
            for (int intColumn = 0; intColumn < objPage.ColumnCount; intColumn++)
            {
                for (int intRow = 0; intRow < objPage.RowCount; intRow++)
                {
                    Rectangle objCell = CellBounds(intColumn, intRow);
                    if (objCell.Bottom < intHeader || objCell.Top > ClientSize.Height)
                        continue;
                    DateTime dtmDate = objPage.ColumnDate(intColumn, intRow);
                    if (Kind == KindMonth ? dtmDate.Month != objPage.FirstDate.Month : !objPage.IsWorkTime(intColumn, intRow))
                        g.FillRectangle(objOff, objCell);
                    g.DrawRectangle(SystemPens.ControlDark, objCell);
                    // Month cells show the day number on their first line, in the highlight colour
                    // for the page's current date.
                    if (Kind == KindMonth)
                        TextRenderer.DrawText(g, dtmDate.Day.ToString(), Font, new Point(objCell.Left + 2, objCell.Top + 1), dtmDate == objPage.CurrentDate ? SystemColors.Highlight : ForeColor);
                }
            }
        }
        // Appointments are drawn in list order, so later ones cover earlier ones, matching
        // AppointmentAt.
        foreach (Appointment objItem in objPage.Appointments)
            DrawAppointment(g, objItem, objPage.SelectedItems.Contains(objItem));
        int intColumnFrom, intRowFrom;
        // The drag preview is the appointment's own rectangle, shifted by the whole cells between
        // the press cell and the cell now under the pointer: pressed in column 1, row 4 and now
        // over column 3, row 6, it moves two columns and two rows.
        if (isDragging && SlotAt(location.Value, out intColumnFrom, out intRowFrom))
        {
            Rectangle objDrop = AppointmentBounds(appointment);
            objDrop.Offset((columnIndex - intColumnFrom) * ColumnWidth, (rowIndex - intRowFrom) * RowHeight);
            using (Pen objPen = new Pen(SystemColors.Highlight, 2))
            {
                objPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawRectangle(objPen, objDrop);
            }
        }
        // The header is painted after cells and appointments so that rows scrolled up under it are
        // covered.
        g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, intHeader);
        for (int intColumn = 0; intColumn < objPage.ColumnCount; intColumn++)
        {
            DateTime dtmDate = objPage.ColumnDate(intColumn, 0);
            // With several schedules each column belongs to a calendar, whose name goes on a
            // second header line, bold while that calendar is selected.
            Calendar objCalendar = objPage.IsMultiSchedule ? objPage.ColumnCalendar(intColumn) : null;
            string strText = Kind == KindMonth ? dtmDate.ToString("dddd") : dtmDate.ToString("ddd d");
            if (objCalendar != null)
                strText += "\n" + objCalendar.Name;
            Rectangle objHeader = new Rectangle(GridLeft + intColumn * ColumnWidth, 0, ColumnWidth, intHeader);
            using (Font objFont = new Font(Font, objCalendar != null && objCalendar.Selected ? FontStyle.Bold : FontStyle.Regular))
                TextRenderer.DrawText(g, strText, objFont, objHeader, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            g.DrawLine(SystemPens.ControlDark, objHeader.Left, 0, objHeader.Left, intHeader);
        }
        if (Kind == KindMonth)
            return;
        // The gutter is painted last so that nothing shows through it; the clip keeps labels of
        // rows scrolled up out of the header.
        g.FillRectangle(SystemBrushes.Control, 0, intHeader, GutterWidth, ClientSize.Height - intHeader);
        g.SetClip(new Rectangle(0, intHeader, GutterWidth, ClientSize.Height - intHeader));
        for (int intRow = 0; intRow < objPage.RowCount; intRow++)
        {
            int intMinutes = objPage.RowMinutes(intRow);
            // Every row gets a label when a row is at least as tall as the text; otherwise only
            // rows that start on a full hour do, so labels do not overlap.
            if (RowHeight >= Font.Height || intMinutes % 60 == 0)
                TextRenderer.DrawText(g, CalendarPage.FormatTime(intMinutes), Font, new Point(4, CellBounds(0, intRow).Top), ForeColor);
        }
        g.ResetClip();
    }

    /// <summary>
    /// The host's colours, the photo where ShowPhoto, and subject, location and names (month: the
    /// start time and subject); the selected ones framed.
    /// </summary>
    private void DrawAppointment(Graphics g, Appointment objItem, bool booSelected)
    {
        // Month appointments with no room left in their cell come back empty and are not drawn.
        Rectangle objBounds = AppointmentBounds(objItem);
        if (objBounds.IsEmpty)
            return;
        // An appointment with no colour of its own is light steel blue, framed in a darker shade,
        // or in a 2 pixel highlight when selected.
        Color objBack = objItem.BkColor.IsEmpty ? Color.LightSteelBlue : objItem.BkColor;
        using (SolidBrush objBrush = new SolidBrush(objBack))
            g.FillRectangle(objBrush, objBounds);
        using (Pen objPen = new Pen(booSelected ? SystemColors.Highlight : ControlPaint.Dark(objBack), booSelected ? 2 : 1))
            g.DrawRectangle(objPen, objBounds);
        Rectangle objText = Rectangle.Inflate(objBounds, -2, -1);
        // The photo is a square of at most 32 pixels, or of the text height if that is less, and
        // the text moves right of it.
        Image objPhoto = Page.ShowPhoto && objItem.Image != null ? objItem.Image.GetImage() : null;
        if (objPhoto != null)
        {
            int intSize = Math.Min(objText.Height, 32);
            g.DrawImage(objPhoto, objText.Left, objText.Top, intSize, intSize);
            objText.X += intSize + 2;
            objText.Width -= intSize + 2;
        }
        // Month view shows one line of start time and subject; other views stack subject, location
        // and the trimmed name, leaving out empty ones.
        string strText = Kind == KindMonth ? objItem.StartTime + " " + objItem.Subject : string.Join("\n", new string[] { objItem.Subject, objItem.Location, (objItem.FirstName + " " + objItem.LastName).Trim() }.Where(s => !string.IsNullOrEmpty(s)));
        TextRenderer.DrawText(g, strText, Font, objText, objItem.TextColor.IsEmpty ? ForeColor : objItem.TextColor, TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
    }

    /// <summary>
    /// A press selects; moving past the drag size with an appointment pressed drags it, and the
    /// release drops it on the cell under the pointer.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        int intColumn, intRow;
        // Only left presses inside the grid count; presses on the header, the gutter or past the
        // rows change nothing.
        if (e.Button != MouseButtons.Left || !SlotAt(e.Location, out intColumn, out intRow))
            return;
        appointment = AppointmentAt(e.Location);
        location = e.Location;
        columnIndex = intColumn;
        rowIndex = intRow;
        // The page gets the cell, the appointment under the pointer (null on free time) and
        // whether Ctrl is down.
        Page.ClickAt(intColumn, intRow, appointment, (ModifierKeys & Keys.Control) == Keys.Control);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        int intColumn, intRow;
        if (appointment != null && e.Button == MouseButtons.Left)
        {
            tipTimer.Stop();
            // Dragging begins once the pointer leaves a box of half the system drag size around
            // the press point on either axis; the |= keeps it on until release, even if the
            // pointer comes back.
            isDragging |= Math.Abs(e.X - location.Value.X) > SystemInformation.DragSize.Width / 2 || Math.Abs(e.Y - location.Value.Y) > SystemInformation.DragSize.Height / 2;
            // Only grid positions update the target cell; over the header or gutter the last cell
            // stays.
            if (isDragging && SlotAt(e.Location, out intColumn, out intRow))
            {
                columnIndex = intColumn;
                rowIndex = intRow;
                Invalidate();
            }
            return;
        }
        Appointment objOver = AppointmentAt(e.Location);
        // The timer restarts only when the pointer reaches a different appointment, so moving
        // within one keeps the wait running; moving onto free time stops it.
        if (objOver != tipAppointment)
        {
            tipTimer.Stop();
            toolTip.Hide(this);
            tipAppointment = objOver;
            if (objOver != null)
                tipTimer.Start();
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        int intColumn, intRow, intColumnFrom, intRowFrom;
        // A drop moves the appointment only if the press point and the release point are both in
        // the grid and in different cells; otherwise the release just ends the press.
        if (isDragging && SlotAt(e.Location, out intColumn, out intRow) && SlotAt(location.Value, out intColumnFrom, out intRowFrom) && (intColumn != intColumnFrom || intRow != intRowFrom))
            Page.MoveAppointment(appointment, intColumnFrom, intRowFrom, intColumn, intRow);
        // Drag state is cleared on every release, and the repaint removes the preview.
        isDragging = false;
        appointment = null;
        Invalidate();
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        tipTimer.Stop();
        toolTip.Hide(this);
        tipAppointment = null;
    }

    /// <summary>
    /// A double click on an appointment edits it; on free time it asks for a new one there.
    /// </summary>
    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
        base.OnMouseDoubleClick(e);
        int intColumn, intRow;
        if (e.Button != MouseButtons.Left || !SlotAt(e.Location, out intColumn, out intRow))
            return;
        Appointment objItem = AppointmentAt(e.Location);
        // ClickAt runs first, with Ctrl treated as up, so the page has the clicked cell and
        // appointment before EditAppointment or NewAppointment is called.
        Page.ClickAt(intColumn, intRow, objItem, false);
        if (objItem != null)
            Page.EditAppointment();
        else
            Page.NewAppointment();
    }

    /// <summary>
    /// The pointer rested on an appointment: the host hears it, and may set the tip shown.
    /// </summary>
    private void TipTimer_Tick(object sender, EventArgs e)
    {
        tipTimer.Stop();
        // The page is told first, so any text it puts into ToolTipText is what shows, 12 pixels
        // right of and below the pointer; with no text, nothing shows.
        Page.ActivateTip(tipAppointment);
        Point objPoint = PointToClient(Cursor.Position);
        if (!string.IsNullOrEmpty(tipAppointment.ToolTipText))
            toolTip.Show(tipAppointment.ToolTipText, this, objPoint.X + 12, objPoint.Y + 12);
    }

    #endregion Calendar grid
}
