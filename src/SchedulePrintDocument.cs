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
/// stores, so the order of assignment does not matter.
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

	private sealed class TextPair {
		public string First;
		public string Second;
	}
}
