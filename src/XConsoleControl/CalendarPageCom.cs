using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
	/// <summary>
	/// Defines a page specialized in appointment books: the day, week or month of the host's
	/// calendars. Every member forwards to its CalendarPage, and the page's events reach the host
	/// as events of this class.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("6B2F9D3E-1A7C-4E50-B8D4-2C9E5F7A1B08"), ComSourceInterfaces(typeof(ICalendarPageEvents))]
	public class CalendarPageCom : BasePageCom, ICalendarPage
	{
		private CalendarPage objPage;

		public CalendarPageCom()
		{
			objPage = new CalendarPage();
			page = objPage;
		}

		#region Events

		public event CalendarPopulateEventHandler CalendarPopulate { add => objPage.CalendarPopulate += value; remove => objPage.CalendarPopulate -= value; }
		public event AppointmentNewEventHandler AppointmentNew { add => objPage.AppointmentNew += value; remove => objPage.AppointmentNew -= value; }
		public event AppointmentEditEventHandler AppointmentEdit { add => objPage.AppointmentEdit += value; remove => objPage.AppointmentEdit -= value; }
		public event AppointmentDeleteEventHandler AppointmentDelete { add => objPage.AppointmentDelete += value; remove => objPage.AppointmentDelete -= value; }
		public event AppointmentDragEventHandler AppointmentDrag { add => objPage.AppointmentDrag += value; remove => objPage.AppointmentDrag -= value; }
		public event AppointmentTipActivateEventHandler AppointmentTipActivate { add => objPage.AppointmentTipActivate += value; remove => objPage.AppointmentTipActivate -= value; }
		public event CalendarDateRangeChangedEventHandler CalendarDateRangeChanged { add => objPage.CalendarDateRangeChanged += value; remove => objPage.CalendarDateRangeChanged -= value; }
		public event ActionBarPopulateEventHandler CalendarToolBarPopulate { add => objPage.CalendarToolBarPopulate += value; remove => objPage.CalendarToolBarPopulate -= value; }
		public event ActionBarButtonClickEventHandler CalendarToolBarButtonClick { add => objPage.CalendarToolBarButtonClick += value; remove => objPage.CalendarToolBarButtonClick -= value; }

		#endregion Events

		#region Props

		/// <summary>
		/// In a single schedule the first selected calendar is shown, in a multi-schedule all.
		/// </summary>
		public Calendars Calendars { get => objPage.Calendars; set => objPage.Calendars = value; }

		public ActionBarButtons Actions { get => objPage.Actions; set => objPage.Actions = value; }

		public Appointments Appointments => objPage.Appointments;

		public Appointments SelectedItems => objPage.SelectedItems;

		public Calendars SelectedCalendars => objPage.SelectedCalendars;

		/// <summary>
		/// The colour of the time outside working hours.
		/// </summary>
		public int BkColorRGB { set => objPage.BkColor = ColorTranslator.FromWin32(value); }

		public new bool EnableClose { get => objPage.EnableClose; set => objPage.EnableClose = value; }

		public new bool FullScreen { get => objPage.FullScreen; set => objPage.FullScreen = value; }

		public int ScheduleGroupingInt { get => (int)objPage.ScheduleGrouping; set => objPage.ScheduleGrouping = (ScheduleGrouping)value; }

		public DateTime CurrentDate { get => objPage.CurrentDate; set => objPage.CurrentDate = value; }

		public DateTime FirstDate => objPage.FirstDate;

		public DateTime LastDate => objPage.LastDate;

		/// <summary>
		/// The first day of the week as a DayOfWeek value (0 Sunday, 1 Monday, ...).
		/// </summary>
		public int StartDay { get => objPage.StartDay; set => objPage.StartDay = value; }

		public string StartTime { get => objPage.StartTime; set => objPage.StartTime = value; }

		public int WeekDays { get => objPage.WeekDays; set => objPage.WeekDays = value; }

		public bool MultiSchedule { get => objPage.MultiSchedule; set => objPage.MultiSchedule = value; }

		public bool ShowPhoto { get => objPage.ShowPhoto; set => objPage.ShowPhoto = value; }

		public string CurrentResCode { get => objPage.CurrentResCode; set => objPage.CurrentResCode = value; }

		public string CurrentResType { get => objPage.CurrentResType; set => objPage.CurrentResType = value; }

		/// <summary>
		/// The seconds between two refreshes of the appointments; 0 stops them.
		/// </summary>
		public int AutoRefreshInterval { set => objPage.AutoRefreshInterval = value; }

		public int CalendarViewInt { get => (int)objPage.CalendarView; set => objPage.CalendarView = (CalendarViews)value; }

		public int PixelPerMinute { get => objPage.PixelPerMinute; set => objPage.PixelPerMinute = value; }

		public int TimeScale { get => objPage.TimeScale; set => objPage.TimeScale = value; }

		#endregion Props

		#region Methods

		/// <summary>
		/// Asks the host for the appointments again; setup also asks for the tool bar's actions
		/// and builds the bars again.
		/// </summary>
		public void RefreshCalendar(bool setup) => objPage.RefreshCalendar(setup);

		public void SelectCurrentTime() => objPage.SelectCurrentTime();
		public void NewAppointment() => objPage.NewAppointment();
		public void EditAppointment() => objPage.EditAppointment();
		public void DeleteAppointment() => objPage.DeleteAppointment();

		#endregion Methods
	}
}
