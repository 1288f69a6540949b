using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Resources;
using XConsoleControl;

/// <summary>
/// Schedule data and layout options are set through write-only properties. They are all plain field
/// stores, so the order of assignment does not matter. The pages: for each group of GroupSize days
/// from StartDate to EndDate (1 a day a page, 7 a week a page) the time rows from TimeFrom to TimeTo
/// in TimeScale minutes down the page and a column for each day and calendar across it (by date,
/// the calendars of each day side by side; by resource, the days of each calendar), with the
/// appointments in their places and the to-do list beside them when ShowNavigation. Rows and
/// columns that do not fit go on further pages.
/// </summary>
internal class SchedulePrintDocument : PagedPrintDocument {
	private Calendars calendars;
	private Appointments appointments;
	private NavigationListItems navigationListItems;

	private List<DateTime> currentDates;
	private List<int[]> currentSortedAppointments;
	private List<TimeSlot> currentTimes;

	private string title;
	private string subtitle;
	private string fontName;

	private DateTime startDate;
	private DateTime endDate;
	private DateTime currentMonth;
	private DateTime currentWeek;

	private bool showAppointments;
	private bool showCalendars;
	private bool showNavigation;

	private string headerFontName;
	private string footerFontName;

	private int rowsPerPage;
	private int columnsPerPage;
	private int groupSize;
	private int firstDayOffset;
	private int zoom;
	private int barTimesWidth;
	private int barTimesHeight;
	private int daysOnWeek;
	private int dayHeaderHeight;
	private int groupsHeaderHeight;
	private int columnWidthByWeek;
	private decimal cellHeightByMonth;

	private int cellWidthByMonth;
	private int cellHeightByWeek;
	private int groupsHeaderWidth;
	private int groupsHeaderHorizontalMargin;
	private int groupsHeaderVerticalMargin;

	private Color colorGridLines;
	private int gridGroupsWidth;
	private ScheduleGrouping grouping;

	private int tabHeight;
	private int tabCaptionWidth;
	private int tabCaptionHeight;

	private string timeFrom;
	private string timeTo;
	private int timeScale;
	private bool drawPhoto;
	private bool drawColors;
	private string footerText;
	private string footerNote;
	private float fontSize;

	/// <summary>
	/// Each page as its group of days, its first column and its first time row; counted at the first
	/// page, where the page's size is known.
	/// </summary>
	private List<int[]> pages;
	private int pageIndex;

	public Calendars CalendarSource {
		set {
			calendars = value;
		}
	}

	public Appointments AppointmentSource {
		set {
			appointments = value;
		}
	}

	public NavigationListItems NavigationSource {
		set {
			navigationListItems = value;
		}
	}

	public DateTime StartDate {
		set {
			startDate = value;
		}
	}

	public DateTime EndDate {
		set {
			endDate = value;
		}
	}

	public string Title {
		set {
			title = value;
		}
	}

	public string Subtitle {
		set {
			subtitle = value;
		}
	}

	public bool ShowAppointments {
		set {
			showAppointments = value;
		}
	}

	public bool ShowCalendars {
		set {
			showCalendars = value;
		}
	}

	public bool ShowNavigation {
		set {
			showNavigation = value;
		}
	}

	public int RowsPerPage {
		set {
			rowsPerPage = value;
		}
	}

	public int ColumnsPerPage {
		set {
			columnsPerPage = value;
		}
	}

	public string FontName {
		set {
			fontName = value;
		}
	}

	public string HeaderFontName {
		set {
			headerFontName = value;
		}
	}

	public string FooterFontName {
		set {
			footerFontName = value;
		}
	}

	public int GroupSize {
		set {
			groupSize = value;
		}
	}

	public ScheduleGrouping Grouping {
		set {
			grouping = value;
		}
	}

	public int FirstDayOffset {
		set {
			firstDayOffset = value;
		}
	}

	/// <summary>
	/// Takes a short so COM hosts pass a 16-bit value. It is widened to the int field without loss.
	/// </summary>
	public short Zoom {
		set {
			zoom = value;
		}
	}

	/// <summary>
	/// Written straight into the document's PrinterSettings, so the new printer affects both the
	/// preview and any print started from it.
	/// </summary>
	public string PrinterName {
		set {
			PrinterSettings.PrinterName = value;
		}
	}

	/// <summary>
	/// Times of day as the host writes them, hours and minutes apart ("08:00").
	/// </summary>
	public string TimeFrom {
		set {
			timeFrom = value;
		}
	}

	public string TimeTo {
		set {
			timeTo = value;
		}
	}

	/// <summary>
	/// The minutes of one time row.
	/// </summary>
	public int TimeScale {
		set {
			timeScale = value;
		}
	}

	/// <summary>
	/// The calendars' and appointments' pictures.
	/// </summary>
	public bool DrawPhoto {
		set {
			drawPhoto = value;
		}
	}

	/// <summary>
	/// The calendars' and appointments' colours; without them the schedule prints black on white.
	/// </summary>
	public bool DrawColors {
		set {
			drawColors = value;
		}
	}

	/// <summary>
	/// The footer of each page: the text at the left, the note at the right.
	/// </summary>
	public string FooterText {
		set {
			footerText = value;
		}
	}

	public string FooterNote {
		set {
			footerNote = value;
		}
	}

	/// <summary>
	/// The size in points of the FontName text; the page headers are two points larger.
	/// </summary>
	public int FontSize {
		set {
			fontSize = value;
		}
	}

	/// <summary>
	/// Lists the days and the time rows again; the pages are counted at the first page.
	/// </summary>
	protected override void OnBeginPrint(PrintEventArgs e) {
		base.OnBeginPrint(e);
		currentDates = new List<DateTime>();
		for (DateTime datDay = startDate.Date; datDay <= endDate.Date; datDay = datDay.AddDays(1)) {
			currentDates.Add(datDay);
		}
		currentTimes = new List<TimeSlot>();
		for (int intMinute = CalendarPage.Minutes(timeFrom); intMinute < CalendarPage.Minutes(timeTo); intMinute += timeScale) {
			currentTimes.Add(new TimeSlot { Hour = intMinute / 60, Minute = intMinute % 60 });
		}
		pages = null;
		pageIndex = 0;
	}

	protected override void OnPrintPage(PrintPageEventArgs e) {
		base.OnPrintPage(e);
		string strFont = string.IsNullOrEmpty(fontName) ? Control.DefaultFont.FontFamily.Name : fontName;
		using (Font objFont = new Font(strFont, fontSize))
		using (Font objBold = new Font(strFont, fontSize + 2, FontStyle.Bold)) {
			if (pages == null) {
				Measure(e.Graphics, e.MarginBounds, objFont, objBold);
			}
			if (pageIndex < pages.Count) {
				DrawPage(e.Graphics, e.MarginBounds, objFont, objBold, pages[pageIndex]);
			}
		}
		pageIndex++;
		e.HasMorePages = pageIndex < pages.Count;
	}

	/// <summary>
	/// Lays the page out: the day header, the footer, the to-do list on the right quarter, the time
	/// bar and two header rows (group, then calendar or day) over the grid. A time row is at least a
	/// line high and a column at least as wide as the time bar; the pages follow from what fits.
	/// </summary>
	private void Measure(Graphics g, Rectangle objBounds, Font objFont, Font objBold) {
		int intLine = (int)Math.Ceiling(objFont.GetHeight(g)) + 2;
		barTimesWidth = (int)g.MeasureString(CalendarPage.FormatTime(0), objFont).Width + 6;
		dayHeaderHeight = (int)Math.Ceiling(objBold.GetHeight(g)) + 6;
		groupsHeaderHeight = (drawPhoto ? 2 : 1) * intLine;
		gridGroupsWidth = (showNavigation ? objBounds.Width * 3 / 4 : objBounds.Width) - barTimesWidth;
		int intGridHeight = objBounds.Height - dayHeaderHeight - 2 * groupsHeaderHeight - intLine;
		rowsPerPage = Math.Max(1, Math.Min(currentTimes.Count, intGridHeight / intLine));
		barTimesHeight = intGridHeight / rowsPerPage;
		columnsPerPage = Math.Max(1, gridGroupsWidth / barTimesWidth);
		pages = new List<int[]>();
		for (int intGroup = 0; intGroup * groupSize < currentDates.Count; intGroup++) {
			int intColumns = Columns(intGroup).Count;
			for (int intColumn = 0; intColumn < intColumns; intColumn += columnsPerPage) {
				for (int intRow = 0; intRow < currentTimes.Count; intRow += rowsPerPage) {
					pages.Add(new int[] { intGroup, intColumn, intRow });
				}
			}
		}
		pageCount = pages.Count;
	}

	/// <summary>
	/// The columns of a group of days, each a day and a calendar, in the order of the grouping.
	/// </summary>
	private List<KeyValuePair<DateTime, Calendar>> Columns(int intGroup) {
		int intFirst = intGroup * groupSize;
		List<DateTime> lstDays = currentDates.GetRange(intFirst, Math.Min(groupSize, currentDates.Count - intFirst));
		List<KeyValuePair<DateTime, Calendar>> lstColumns = new List<KeyValuePair<DateTime, Calendar>>();
		if (grouping == ScheduleGrouping.ByResource) {
			foreach (Calendar objCalendar in calendars) {
				foreach (DateTime datDay in lstDays) {
					lstColumns.Add(new KeyValuePair<DateTime, Calendar>(datDay, objCalendar));
				}
			}
		} else {
			foreach (DateTime datDay in lstDays) {
				foreach (Calendar objCalendar in calendars) {
					lstColumns.Add(new KeyValuePair<DateTime, Calendar>(datDay, objCalendar));
				}
			}
		}
		return lstColumns;
	}

	private void DrawPage(Graphics g, Rectangle objBounds, Font objFont, Font objBold, int[] arrPage) {
		List<KeyValuePair<DateTime, Calendar>> lstColumns = Columns(arrPage[0]);
		int intColumns = Math.Min(columnsPerPage, lstColumns.Count - arrPage[1]);
		int intRows = Math.Min(rowsPerPage, currentTimes.Count - arrPage[2]);
		int intColumnWidth = gridGroupsWidth / intColumns;
		int intLeft = objBounds.Left + barTimesWidth;
		int intHeaderTop = objBounds.Top + dayHeaderHeight;
		int intTop = intHeaderTop + 2 * groupsHeaderHeight;
		bool booByDate = grouping != ScheduleGrouping.ByResource;

		int intFirstDay = arrPage[0] * groupSize;
		DateTime datFirst = currentDates[intFirstDay];
		DateTime datLast = currentDates[Math.Min(intFirstDay + groupSize, currentDates.Count) - 1];
		string strTitle = datFirst == datLast ? datFirst.ToLongDateString() : datFirst.ToLongDateString() + " - " + datLast.ToLongDateString();
		g.DrawString(strTitle, objBold, Brushes.Black, objBounds.Left, objBounds.Top);

		for (int intRow = 0; intRow < intRows; intRow++) {
			int intY = intTop + intRow * barTimesHeight;
			TimeSlot objTime = currentTimes[arrPage[2] + intRow];
			g.DrawString(CalendarPage.FormatTime(objTime.Hour * 60 + objTime.Minute), objFont, Brushes.Black, objBounds.Left, intY);
			g.DrawLine(Pens.Silver, objBounds.Left, intY, intLeft + intColumns * intColumnWidth, intY);
		}
		for (int i = 0; i < intColumns; i++) {
			KeyValuePair<DateTime, Calendar> objColumn = lstColumns[arrPage[1] + i];
			int intX = intLeft + i * intColumnWidth;
			if (i == 0 || !SameGroup(lstColumns[arrPage[1] + i - 1], objColumn, booByDate)) {
				int intSpan = 1;
				while (i + intSpan < intColumns && SameGroup(lstColumns[arrPage[1] + i + intSpan], objColumn, booByDate)) {
					intSpan++;
				}
				DrawHeader(g, new Rectangle(intX, intHeaderTop, intSpan * intColumnWidth, groupsHeaderHeight), objFont, objColumn.Key, booByDate ? null : objColumn.Value);
			}
			DrawHeader(g, new Rectangle(intX, intHeaderTop + groupsHeaderHeight, intColumnWidth, groupsHeaderHeight), objFont, objColumn.Key, booByDate ? objColumn.Value : null);
			g.DrawLine(Pens.Silver, intX, intTop, intX, intTop + intRows * barTimesHeight);
			DrawAppointments(g, new Rectangle(intX, intTop, intColumnWidth, intRows * barTimesHeight), objFont, objColumn, arrPage[2]);
		}
		g.DrawRectangle(Pens.Gray, intLeft, intHeaderTop, intColumns * intColumnWidth, intTop - intHeaderTop + intRows * barTimesHeight);

		if (showNavigation) {
			DrawTodo(g, new Rectangle(objBounds.Left + objBounds.Width * 3 / 4 + 6, intHeaderTop, objBounds.Width / 4 - 6, objBounds.Bottom - intHeaderTop - groupsHeaderHeight), objFont, objBold);
		}

		float fltFooterTop = objBounds.Bottom - objFont.GetHeight(g) - 2;
		g.DrawLine(Pens.Gray, objBounds.Left, fltFooterTop, objBounds.Right, fltFooterTop);
		RectangleF objFooter = new RectangleF(objBounds.Left, fltFooterTop + 2, objBounds.Width, objBounds.Bottom - fltFooterTop - 2);
		g.DrawString(footerText, objFont, Brushes.Black, objFooter);
		using (StringFormat objFormat = new StringFormat { Alignment = StringAlignment.Far }) {
			g.DrawString(footerNote, objFont, Brushes.Black, objFooter, objFormat);
		}
	}

	private static bool SameGroup(KeyValuePair<DateTime, Calendar> objFirst, KeyValuePair<DateTime, Calendar> objSecond, bool booByDate) {
		return booByDate ? objFirst.Key == objSecond.Key : objFirst.Value == objSecond.Value;
	}

	/// <summary>
	/// A header cell: the calendar (its colour, picture and name) when one is given, else the day.
	/// </summary>
	private void DrawHeader(Graphics g, Rectangle objCell, Font objFont, DateTime datDay, Calendar objCalendar) {
		int intTextLeft = objCell.Left + 2;
		string strText = datDay.ToString("ddd d MMM");
		if (objCalendar != null) {
			strText = objCalendar.Name;
			if (drawColors && !objCalendar.BkColor.IsEmpty) {
				using (SolidBrush objBrush = new SolidBrush(objCalendar.BkColor)) {
					g.FillRectangle(objBrush, objCell);
				}
			}
			Image objPhoto = drawPhoto && objCalendar.Image != null ? objCalendar.Image.GetImage() : null;
			if (objPhoto != null) {
				g.DrawImage(objPhoto, intTextLeft, objCell.Top + 1, objCell.Height - 2, objCell.Height - 2);
				intTextLeft += objCell.Height;
			}
		}
		g.DrawRectangle(Pens.Gray, objCell);
		g.DrawString(strText, objFont, Brushes.Black, new RectangleF(intTextLeft, objCell.Top + 1, objCell.Right - intTextLeft, objCell.Height - 1));
	}

	/// <summary>
	/// The appointments of a column's day and calendar that fall within the page's rows, from start
	/// to end time; appointments that overlap share the column's width.
	/// </summary>
	private void DrawAppointments(Graphics g, Rectangle objColumn, Font objFont, KeyValuePair<DateTime, Calendar> objDayCalendar, int intFirstRow) {
		List<Appointment> lstAppointments = new List<Appointment>();
		foreach (Appointment objAppointment in appointments) {
			if (objAppointment.StartDate.Date == objDayCalendar.Key && objAppointment.ResourceCode == objDayCalendar.Value.ResourceCode && objAppointment.ResourceType == objDayCalendar.Value.ResourceType) {
				lstAppointments.Add(objAppointment);
			}
		}
		lstAppointments.Sort((objFirst, objSecond) => CalendarPage.Minutes(objFirst.StartTime).CompareTo(CalendarPage.Minutes(objSecond.StartTime)));
		List<int> lstLaneEnds = new List<int>();
		int[] arrLanes = new int[lstAppointments.Count];
		for (int i = 0; i < lstAppointments.Count; i++) {
			int intLane = lstLaneEnds.FindIndex(intEnd => intEnd <= CalendarPage.Minutes(lstAppointments[i].StartTime));
			if (intLane < 0) {
				intLane = lstLaneEnds.Count;
				lstLaneEnds.Add(0);
			}
			lstLaneEnds[intLane] = EndMinutes(lstAppointments[i]);
			arrLanes[i] = intLane;
		}
		int intFrom = CalendarPage.Minutes(timeFrom) + intFirstRow * timeScale;
		int intTo = intFrom + objColumn.Height / barTimesHeight * timeScale;
		for (int i = 0; i < lstAppointments.Count; i++) {
			int intStart = Math.Max(CalendarPage.Minutes(lstAppointments[i].StartTime), intFrom);
			int intEnd = Math.Min(EndMinutes(lstAppointments[i]), intTo);
			if (intStart < intEnd) {
				int intWidth = objColumn.Width / lstLaneEnds.Count;
				int intTop = objColumn.Top + (intStart - intFrom) * barTimesHeight / timeScale;
				Rectangle objBox = new Rectangle(objColumn.Left + arrLanes[i] * intWidth + 1, intTop + 1, intWidth - 2, (intEnd - intFrom) * barTimesHeight / timeScale - (intTop - objColumn.Top) - 1);
				DrawAppointment(g, objBox, objFont, lstAppointments[i]);
			}
		}
	}

	private void DrawAppointment(Graphics g, Rectangle objBox, Font objFont, Appointment objAppointment) {
		Color objBack = drawColors && !objAppointment.BkColor.IsEmpty ? objAppointment.BkColor : Color.White;
		Color objText = drawColors && !objAppointment.TextColor.IsEmpty ? objAppointment.TextColor : Color.Black;
		using (SolidBrush objBrush = new SolidBrush(objBack)) {
			g.FillRectangle(objBrush, objBox);
		}
		g.DrawRectangle(Pens.Gray, objBox);
		int intTextLeft = objBox.Left + 2;
		Image objPhoto = drawPhoto && objAppointment.Image != null ? objAppointment.Image.GetImage() : null;
		if (objPhoto != null) {
			int intSize = Math.Min(objBox.Height - 2, objBox.Width / 3);
			g.DrawImage(objPhoto, intTextLeft, objBox.Top + 1, intSize, intSize);
			intTextLeft += intSize + 2;
		}
		using (SolidBrush objBrush = new SolidBrush(objText)) {
			g.DrawString(objAppointment.StartTime + "-" + objAppointment.EndTime + " " + objAppointment.Subject, objFont, objBrush, new RectangleF(intTextLeft, objBox.Top + 1, objBox.Right - intTextLeft, objBox.Height - 1));
		}
	}

	/// <summary>
	/// The to-do list: its heading, then each item's check box, title and subtitle, as far as the
	/// space goes.
	/// </summary>
	private void DrawTodo(Graphics g, Rectangle objArea, Font objFont, Font objBold) {
		g.DrawString(ResourceHolder.GetText(ResourceHolder.Strings.ToDo, UiResourceKeys.ToDo), objBold, Brushes.Black, objArea.Left, objArea.Top);
		float fltTop = objArea.Top + objBold.GetHeight(g) + 4;
		int intBox = (int)objFont.GetHeight(g) - 2;
		foreach (NavigationListItem objItem in navigationListItems) {
			string strText = string.IsNullOrEmpty(objItem.Subtitle) ? objItem.Title : objItem.Title + " - " + objItem.Subtitle;
			SizeF objSize = g.MeasureString(strText, objFont, objArea.Width - intBox - 4);
			if (fltTop + objSize.Height > objArea.Bottom) {
				break;
			}
			g.DrawRectangle(Pens.Black, objArea.Left, fltTop + 1, intBox, intBox);
			if (objItem.Checked) {
				g.DrawLine(Pens.Black, objArea.Left, fltTop + 1, objArea.Left + intBox, fltTop + 1 + intBox);
				g.DrawLine(Pens.Black, objArea.Left + intBox, fltTop + 1, objArea.Left, fltTop + 1 + intBox);
			}
			g.DrawString(strText, objFont, Brushes.Black, new RectangleF(objArea.Left + intBox + 4, fltTop, objArea.Width - intBox - 4, objSize.Height));
			fltTop += objSize.Height + 2;
		}
	}

	/// <summary>
	/// An appointment without an end time takes one time row.
	/// </summary>
	private int EndMinutes(Appointment objAppointment) {
		return string.IsNullOrEmpty(objAppointment.EndTime) ? CalendarPage.Minutes(objAppointment.StartTime) + timeScale : CalendarPage.Minutes(objAppointment.EndTime);
	}

	private sealed class TextPair {
		public string First;
		public string Second;
	}
}
