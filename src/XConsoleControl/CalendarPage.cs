using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace XConsoleControl
{
	/// <summary>
	/// Defines a page specialized in appointment books: a tool bar of the host's actions, a caption
	/// bar that moves the range shown, and the day, week or month of the calendars shown with the
	/// appointments the host adds in CalendarPopulate.
	/// </summary>
	public partial class CalendarPage : BasePage
	{
		#region vars

		public event CalendarPopulateEventHandler CalendarPopulate;
		public event AppointmentNewEventHandler AppointmentNew;
		public event AppointmentEditEventHandler AppointmentEdit;
		public event AppointmentDeleteEventHandler AppointmentDelete;
		public event AppointmentDragEventHandler AppointmentDrag;
		public event AppointmentTipActivateEventHandler AppointmentTipActivate;
		public event CalendarDateRangeChangedEventHandler CalendarDateRangeChanged;
		public event ActionBarPopulateEventHandler CalendarToolBarPopulate;
		public event ActionBarButtonClickEventHandler CalendarToolBarButtonClick;

		private ActionBar objToolBar;
		private ActionBar objCaptionBar;
		private AppointmentView objView;
		private Timer objRefreshTimer;
		private Calendars objCalendars = new Calendars();
		/// <summary>
		/// The calendars shown in column order, and the index among them of each appointment's.
		/// </summary>
		private Calendars objShown = new Calendars();
		private Dictionary<Appointment, int> objCalendarOf = new Dictionary<Appointment, int>();
		private Appointments objAppointments = new Appointments();
		private Appointments objSelectedItems = new Appointments();
		/// <summary>
		/// The free time clicked last; null until a click, and again after the range moves.
		/// </summary>
		private TimeSlot objSlot;
		private CalendarViews enmView = CalendarViews.Week;
		private ScheduleGrouping enmGrouping = ScheduleGrouping.ByDate;
		private DateTime dtmCurrentDate = DateTime.Today;
		private DateTime dtmFirstDate;
		private DateTime dtmLastDate;
		private int intStartDay = (int)DayOfWeek.Monday;
		private int intWeekDays = 7;
		private int intTimeScale = 30;
		private int intPixelPerMinute = 1;
		private string strStartTime = "07:00";
		private bool booMultiSchedule;
		private bool booShowPhoto;

		#endregion vars

		public CalendarPage()
		{
			objView = new AppointmentView { Dock = DockStyle.Fill };
			objCaptionBar = new ActionBar { Dock = DockStyle.Top, Height = 56, CaptionBarVisible = true, CaptionBold = true };
			objToolBar = new ActionBar { Dock = DockStyle.Top, Height = 30 };
			Controls.Add(objView);
			Controls.Add(objCaptionBar);
			Controls.Add(objToolBar);
			objRefreshTimer = new Timer();
			objRefreshTimer.Tick += delegate { RefreshCalendar(false); };
			ComputeRange(out dtmFirstDate, out dtmLastDate);
			SetupBars();
			ShowAppointments();
		}

		#region Props

		public Calendars Calendars { get => objCalendars; set => objCalendars = value; }

		public Appointments Appointments => objAppointments;

		public Appointments SelectedItems => objSelectedItems;

		/// <summary>
		/// The calendars drawn in a selected state; a click selects the calendar of its column.
		/// </summary>
		public Calendars SelectedCalendars
		{
			get
			{
				Calendars objSelected = new Calendars();
				foreach (Calendar objCalendar in objCalendars.Where(c => c.Selected))
					objSelected.Add(objCalendar);
				return objSelected;
			}
		}

		/// <summary>
		/// The colour of the time outside working hours.
		/// </summary>
		public Color BkColor { set { objView.BackColor = value; objView.Invalidate(); } }

		internal ScheduleGrouping ScheduleGrouping { get => enmGrouping; set { enmGrouping = value; ShowAppointments(); } }

		public CalendarViews CalendarView { get => enmView; set { enmView = value; SetRange(); } }

		public DateTime CurrentDate { get => dtmCurrentDate; set { dtmCurrentDate = value.Date; SetRange(); } }

		public DateTime FirstDate => dtmFirstDate;

		public DateTime LastDate => dtmLastDate;

		public int StartDay { get => intStartDay; set { intStartDay = value; SetRange(); } }

		public string StartTime { get => strStartTime; set { strStartTime = value; ShowAppointments(); } }

		public int WeekDays { get => intWeekDays; set { intWeekDays = value; SetRange(); } }

		public bool MultiSchedule { get => booMultiSchedule; set { booMultiSchedule = value; RefreshCalendar(false); } }

		public bool ShowPhoto { get => booShowPhoto; set { booShowPhoto = value; ShowAppointments(); } }

		public string CurrentResCode { get; set; }

		public string CurrentResType { get; set; }

		/// <summary>
		/// The seconds between two refreshes of the appointments; 0 stops them.
		/// </summary>
		public int AutoRefreshInterval
		{
			set
			{
				objRefreshTimer.Enabled = false;
				objRefreshTimer.Interval = Math.Max(value, 1) * 1000;
				objRefreshTimer.Enabled = value > 0;
			}
		}

		public int PixelPerMinute { get => intPixelPerMinute; set { intPixelPerMinute = value; ShowAppointments(); } }

		public int TimeScale { get => intTimeScale; set { intTimeScale = value; ShowAppointments(); } }

		#endregion Props

		#region Bars

		/// <summary>
		/// Asks the host for its actions, then builds the tool bar (the actions, Close when
		/// EnableClose, layout) and the caption bar (views, back, forward, today and the options).
		/// </summary>
		private void SetupBars()
		{
			if (CalendarToolBarPopulate != null)
				CalendarToolBarPopulate();
			ButtonCollection objButtons = CreateActionButtons(actions);
			if (enableClose)
				objButtons.Add(NewButton(ResourceHolder.GetText(ResourceHolder.Strings.Quit, UiResourceKeys.Quit), "ActionClose", null));
			objButtons.Add(NewButton(ResourceHolder.GetText(ResourceHolder.Strings.Expand, UiResourceKeys.Expand), "ActionLayout", null));
			objToolBar.Buttons = objButtons;
			objCaptionBar.Buttons = new ButtonCollection {
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.Day, UiResourceKeys.Day), "SelectView", CalendarViews.Day),
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.Week, UiResourceKeys.Week), "SelectView", CalendarViews.Week),
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.Month, UiResourceKeys.Month), "SelectView", CalendarViews.Month),
				NewButton("<", "ActionBack", null),
				NewButton(">", "ActionForward", null),
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.Today, UiResourceKeys.Today), "ActionToday", null),
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.TimeScale, UiResourceKeys.TimeScale), "ShowTimeScale", null),
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.ShowPhotos, UiResourceKeys.ShowPhotos), "ActionShowPhotos", null),
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.MultiScheduleView, UiResourceKeys.MultiScheduleView), "ActionMultiSchedule", null),
				NewButton(ResourceHolder.GetText(ResourceHolder.Strings.GroupScheduleBy, UiResourceKeys.GroupScheduleBy), "ShowGrouping", null) };
			objCaptionBar.Visible = !fullScreen;
		}

		private static ActionBarButtonEventArgs NewButton(string strText, string strCommand, object objTag)
		{
			return new ActionBarButtonEventArgs { Text = strText, Command = strCommand, Tag = objTag };
		}

		/// <summary>
		/// The range in the caption; the buttons of the view and the options on.
		/// </summary>
		private void ShowCaption()
		{
			if (enmView == CalendarViews.Day)
				objCaptionBar.CaptionText = dtmFirstDate.ToLongDateString();
			else if (enmView == CalendarViews.Week)
				objCaptionBar.CaptionText = dtmFirstDate.ToShortDateString() + " - " + dtmLastDate.ToShortDateString();
			else
				objCaptionBar.CaptionText = dtmFirstDate.ToString("Y");
			foreach (ActionBarButtonEventArgs objButton in objCaptionBar.Buttons)
			{
				if (objButton.Command == "SelectView")
					objButton.Selected = (CalendarViews)objButton.Tag == enmView;
				else if (objButton.Command == "ActionShowPhotos")
					objButton.Selected = booShowPhoto;
				else if (objButton.Command == "ActionMultiSchedule")
					objButton.Selected = booMultiSchedule;
			}
			objCaptionBar.Invalidate();
		}

		private void CaptionBarClickButton(object sender, object button)
		{
			ActionBarButtonEventArgs objButton = button as ActionBarButtonEventArgs;
			if (objButton != null)
				OnActionBarButtonClick((int)objButton.Tag);
		}

		private void ActionClose(object sender)
		{
			(Parent as XConsole).SelectPreviousNavigationBarButton();
		}

		/// <summary>
		/// Close shows at once; full screen hides the caption bar and leaves the grid the room.
		/// </summary>
		public new bool EnableClose { get => enableClose; set { enableClose = value; SetupBars(); } }

		public new bool FullScreen { get => fullScreen; set { fullScreen = value; objCaptionBar.Visible = !fullScreen; } }

		private void ActionLayout(object sender)
		{
			FullScreen = !fullScreen;
		}

		private void ShowSubActions(object button)
		{
			FillSubActions(button, objToolBar, actions);
		}

		private void SelectView(object sender)
		{
			CalendarView = (CalendarViews)((ActionBarButtonEventArgs)sender).Tag;
		}

		private void ActionBack(object sender)
		{
			MoveRange(-1);
		}

		private void ActionForward(object sender)
		{
			MoveRange(1);
		}

		/// <summary>
		/// Back or forward by a day, a week or a month.
		/// </summary>
		private void MoveRange(int intStep)
		{
			if (enmView == CalendarViews.Month)
				CurrentDate = dtmCurrentDate.AddMonths(intStep);
			else
				CurrentDate = dtmCurrentDate.AddDays(enmView == CalendarViews.Week ? 7 * intStep : intStep);
		}

		private void ActionToday(object sender)
		{
			CurrentDate = DateTime.Today;
		}

		private void ActionShowPhotos(object sender)
		{
			ShowPhoto = !booShowPhoto;
		}

		private void ActionMultiSchedule(object sender)
		{
			MultiSchedule = !booMultiSchedule;
		}

		private void ShowTimeScale(object sender)
		{
			int[] arrScales = { 5, 10, 15, 20, 30, 60 };
			ShowChoices(sender, arrScales, arrScales.Select(i => i.ToString()).ToArray(), intTimeScale, i => TimeScale = i);
		}

		private void ShowGrouping(object sender)
		{
			ShowChoices(sender, new[] { (int)ScheduleGrouping.ByDate, (int)ScheduleGrouping.ByResource }, new[] { ResourceHolder.GetText(ResourceHolder.Strings.GroupByDate, UiResourceKeys.GroupByDate), ResourceHolder.GetText(ResourceHolder.Strings.GroupByResource, UiResourceKeys.GroupByResource) }, (int)enmGrouping, i => ScheduleGrouping = (ScheduleGrouping)i);
		}

		/// <summary>
		/// A menu of choices under the button, the current value checked.
		/// </summary>
		private void ShowChoices(object sender, int[] arrValues, string[] arrTexts, int intValue, Action<int> objChoose)
		{
			ContextMenu objMenu = new ContextMenu();
			for (int intIndex = 0; intIndex < arrValues.Length; intIndex++)
			{
				int intChoice = arrValues[intIndex];
				MenuItem objItem = new MenuItem(arrTexts[intIndex], delegate { objChoose(intChoice); });
				objItem.RadioCheck = true;
				objItem.Checked = intChoice == intValue;
				objMenu.MenuItems.Add(objItem);
			}
			ActionBarButtonEventArgs objButton = sender as ActionBarButtonEventArgs;
			objCaptionBar.ShowMenu(objMenu, objButton.Left, objButton.Top, objButton.Height, LeftRightAlignment.Right);
		}

		private void OnActionBarButtonClick(int intActionId)
		{
			if (CalendarToolBarButtonClick != null)
				CalendarToolBarButtonClick(intActionId);
		}

		#endregion Bars

		#region Range and grid

		/// <summary>
		/// Day: the current date; week: WeekDays days from the last StartDay on or before it;
		/// month: the days of its month.
		/// </summary>
		private void ComputeRange(out DateTime dtmFirst, out DateTime dtmLast)
		{
			dtmFirst = dtmLast = dtmCurrentDate;
			if (enmView == CalendarViews.Week)
			{
				dtmFirst = WeekStart(dtmCurrentDate);
				dtmLast = dtmFirst.AddDays(intWeekDays - 1);
			}
			else if (enmView == CalendarViews.Month)
			{
				dtmFirst = dtmCurrentDate.AddDays(1 - dtmCurrentDate.Day);
				dtmLast = dtmFirst.AddMonths(1).AddDays(-1);
			}
		}

		private DateTime WeekStart(DateTime dtmDate)
		{
			return dtmDate.AddDays(-(((int)dtmDate.DayOfWeek - intStartDay + 7) % 7));
		}

		/// <summary>
		/// A new range is told to the host and filled again.
		/// </summary>
		private void SetRange()
		{
			DateTime dtmFirst, dtmLast;
			ComputeRange(out dtmFirst, out dtmLast);
			if (dtmFirst == dtmFirstDate && dtmLast == dtmLastDate)
			{
				ShowAppointments();
				return;
			}
			dtmFirstDate = dtmFirst;
			dtmLastDate = dtmLast;
			objSlot = null;
			if (CalendarDateRangeChanged != null)
				CalendarDateRangeChanged();
			RefreshCalendar(false);
		}

		private bool IsMonth => enmView == CalendarViews.Month;

		internal bool IsMultiSchedule => objShown.Count > 1;

		private int StartMinutes => Minutes(strStartTime);

		private int CalendarCount => Math.Max(objShown.Count, 1);

		private int DayCount => (dtmLastDate - dtmFirstDate).Days + 1;

		/// <summary>
		/// The first day of the grid; in the month view the StartDay on or before the first.
		/// </summary>
		private DateTime GridStart => IsMonth ? WeekStart(dtmFirstDate) : dtmFirstDate;

		/// <summary>
		/// Month: the seven days of the week; day and week: a column for each day and calendar,
		/// the calendars side by side within each day (by date) or the days within each calendar.
		/// </summary>
		internal int ColumnCount => IsMonth ? 7 : DayCount * CalendarCount;

		/// <summary>
		/// Month: the weeks of the month; day and week: the time rows from StartTime to midnight.
		/// </summary>
		internal int RowCount => IsMonth ? (dtmLastDate - GridStart).Days / 7 + 1 : (1440 - StartMinutes + intTimeScale - 1) / intTimeScale;

		internal int RowHeight => intTimeScale * intPixelPerMinute;

		internal int RowMinutes(int intRow) => StartMinutes + intRow * intTimeScale;

		internal DateTime ColumnDate(int intColumn, int intRow)
		{
			if (IsMonth)
				return GridStart.AddDays(intRow * 7 + intColumn);
			return dtmFirstDate.AddDays(enmGrouping == ScheduleGrouping.ByDate ? intColumn / CalendarCount : intColumn % DayCount);
		}

		/// <summary>
		/// The calendar of a day or week column; null in the month view and when none is shown.
		/// </summary>
		internal Calendar ColumnCalendar(int intColumn)
		{
			if (IsMonth || objShown.Count == 0)
				return null;
			return objShown[enmGrouping == ScheduleGrouping.ByDate ? intColumn % CalendarCount : intColumn / DayCount];
		}

		/// <summary>
		/// Whether a time row of a column falls in the working hours of its calendar: a work time
		/// of the date's day in a workweek valid on that date.
		/// </summary>
		internal bool IsWorkTime(int intColumn, int intRow)
		{
			Calendar objCalendar = ColumnCalendar(intColumn);
			DateTime dtmDate = ColumnDate(intColumn, intRow);
			int intMinutes = RowMinutes(intRow);
			if (objCalendar == null || objCalendar.Workweeks == null)
				return false;
			return objCalendar.Workweeks.Any(w => dtmDate >= w.ValidFrom.Date && dtmDate <= w.ValidTo.Date && w.Worktimes != null
				&& w.Worktimes.Any(t => t.Day == (int)dtmDate.DayOfWeek && intMinutes >= Minutes(t.TimeFrom) && intMinutes < Minutes(t.TimeTo)));
		}

		/// <summary>
		/// Minutes after midnight of a time such as "9:30", "09.30" or "0930".
		/// </summary>
		internal static int Minutes(string strTime)
		{
			Match objMatch = Regex.Match(strTime ?? "", @"(\d{1,2})\D?(\d{2})?");
			if (!objMatch.Success)
				return 0;
			return int.Parse(objMatch.Groups[1].Value) * 60 + (objMatch.Groups[2].Success ? int.Parse(objMatch.Groups[2].Value) : 0);
		}

		internal static string FormatTime(int intMinutes)
		{
			string strSep = ResourceHolder.Settings.TimeSep;
			return (intMinutes / 60).ToString("00") + (string.IsNullOrEmpty(strSep) ? ":" : strSep) + (intMinutes % 60).ToString("00");
		}

		#endregion Range and grid

		#region Appointments

		/// <summary>
		/// Asks the host to fill each calendar shown with its appointments of the range: the first
		/// selected calendar or, in a multi-schedule, all of them side by side.
		/// </summary>
		public void RefreshCalendar(bool setup)
		{
			if (setup)
				SetupBars();
			objShown = new Calendars();
			foreach (Calendar objCalendar in objCalendars)
			{
				if (booMultiSchedule || (objCalendar.Selected && objShown.Count == 0))
					objShown.Add(objCalendar);
			}
			if (objShown.Count == 0 && objCalendars.Count > 0)
				objShown.Add(objCalendars[0]);
			objAppointments = new Appointments();
			objCalendarOf.Clear();
			for (int intCalendar = 0; intCalendar < objShown.Count; intCalendar++)
			{
				Appointments objItems = new Appointments();
				if (CalendarPopulate != null)
					CalendarPopulate(objItems, objShown[intCalendar], dtmFirstDate, dtmLastDate);
				foreach (Appointment objItem in objItems.Where(a => a.StartDate.Date >= dtmFirstDate && a.StartDate.Date <= dtmLastDate))
				{
					int intOwner = objShown.ToList().FindIndex(c => c.ResourceCode == objItem.ResourceCode && c.ResourceType == objItem.ResourceType);
					objAppointments.Add(objItem);
					objCalendarOf[objItem] = intOwner >= 0 ? intOwner : intCalendar;
				}
			}
			foreach (Appointment objItem in objSelectedItems.Except(objAppointments).ToList())
				objSelectedItems.Remove(objItem);
			ShowAppointments();
		}

		private void ShowAppointments()
		{
			LayoutAppointments();
			ShowCaption();
			objView.UpdateScrollBar();
			objView.Invalidate();
		}

		/// <summary>
		/// Day and week: the column of the appointment's date and calendar (by its resource, else
		/// the calendar it was added to), from the row of its start to the row its end reaches;
		/// month: the cell of its date. Appointments that overlap in a column share it, each in its
		/// lane (ZOrder) of the group's Lanes.
		/// </summary>
		private void LayoutAppointments()
		{
			foreach (Appointment objItem in objAppointments)
			{
				int intDay = (objItem.StartDate.Date - GridStart).Days;
				int intCalendar = objCalendarOf[objItem];
				objItem.ColumnIndex = IsMonth ? intDay % 7 : enmGrouping == ScheduleGrouping.ByDate ? intDay * CalendarCount + intCalendar : intCalendar * DayCount + intDay;
				objItem.ColumnSpan = objItem.ColumnIndex + 1;
				objItem.RowIndex = IsMonth ? intDay / 7 : Math.Max(0, (Minutes(objItem.StartTime) - StartMinutes) / intTimeScale);
				objItem.RowSpan = IsMonth ? objItem.RowIndex + 1 : Math.Max(objItem.RowIndex + 1, (Minutes(objItem.EndTime) - StartMinutes + intTimeScale - 1) / intTimeScale);
			}
			List<Appointment> objGroup = new List<Appointment>();
			List<int> objLaneEnds = new List<int>();
			foreach (Appointment objItem in objAppointments.OrderBy(a => a.ColumnIndex).ThenBy(a => a.RowIndex).ThenBy(a => Minutes(a.StartTime)).ThenByDescending(a => a.RowSpan))
			{
				if (objGroup.Count > 0 && (objItem.ColumnIndex != objGroup[0].ColumnIndex || objItem.RowIndex >= objGroup.Max(a => a.RowSpan)))
				{
					objGroup.ForEach(a => a.Lanes = objLaneEnds.Count);
					objGroup.Clear();
					objLaneEnds.Clear();
				}
				int intLane = objLaneEnds.FindIndex(e => e <= objItem.RowIndex);
				if (intLane < 0)
				{
					intLane = objLaneEnds.Count;
					objLaneEnds.Add(0);
				}
				objLaneEnds[intLane] = objItem.RowSpan;
				objItem.ZOrder = intLane;
				objGroup.Add(objItem);
			}
			objGroup.ForEach(a => a.Lanes = objLaneEnds.Count);
		}

		#endregion Appointments

		#region Editing

		/// <summary>
		/// A click in a cell selects the appointment (adding it to the selection when booAdd) or
		/// the free time, the calendar of the column and its resource, and the date.
		/// </summary>
		internal void ClickAt(int intColumn, int intRow, Appointment objItem, bool booAdd)
		{
			Calendar objCalendar = objItem != null ? objShown[objCalendarOf[objItem]] : ColumnCalendar(intColumn);
			DateTime dtmDate = ColumnDate(intColumn, intRow);
			int intMinutes = IsMonth ? StartMinutes : RowMinutes(intRow);
			if (!booAdd)
				objSelectedItems.Clear();
			if (objItem == null)
				objSlot = new TimeSlot { Date = dtmDate, Hour = intMinutes / 60, Minute = intMinutes % 60 };
			else if (!objSelectedItems.Contains(objItem))
				objSelectedItems.Add(objItem);
			if (dtmDate >= dtmFirstDate && dtmDate <= dtmLastDate)
				dtmCurrentDate = dtmDate;
			if (objCalendar != null)
			{
				foreach (Calendar objOther in objCalendars)
					objOther.Selected = objOther == objCalendar;
				CurrentResCode = objItem != null ? objItem.ResourceCode : objCalendar.ResourceCode;
				CurrentResType = objItem != null ? objItem.ResourceType : objCalendar.ResourceType;
			}
			objView.Invalidate();
		}

		/// <summary>
		/// Asks the host for a new appointment in the free time clicked last, or at StartTime of
		/// the current date, for the current resource.
		/// </summary>
		public void NewAppointment()
		{
			TimeSlot objNew = objSlot ?? new TimeSlot { Date = dtmCurrentDate, Hour = StartMinutes / 60, Minute = StartMinutes % 60 };
			int intFrom = objNew.Hour * 60 + objNew.Minute;
			if (AppointmentNew != null)
				AppointmentNew(objNew.Date, FormatTime(intFrom), FormatTime(Math.Min(intFrom + intTimeScale, 1440)), CurrentResCode, CurrentResType);
		}

		public void EditAppointment()
		{
			if (objSelectedItems.Count > 0 && AppointmentEdit != null)
				AppointmentEdit(objSelectedItems[0]);
		}

		public void DeleteAppointment()
		{
			foreach (Appointment objItem in objSelectedItems.ToList())
			{
				if (AppointmentDelete != null)
					AppointmentDelete(objItem);
			}
		}

		/// <summary>
		/// Moves a dragged appointment by the days and, in the day and week views, the time rows
		/// between the cell it was taken from and the cell it was dropped on; its length stays. A
		/// drop on another calendar's column gives it that calendar's resource.
		/// </summary>
		internal void MoveAppointment(Appointment objItem, int intColumnFrom, int intRowFrom, int intColumnTo, int intRowTo)
		{
			Calendar objCalendarTo = ColumnCalendar(intColumnTo);
			if (objCalendarTo != null && objCalendarTo != objShown[objCalendarOf[objItem]])
			{
				objItem.ResourceCode = objCalendarTo.ResourceCode;
				objItem.ResourceType = objCalendarTo.ResourceType;
				objCalendarOf[objItem] = objShown.IndexOf(objCalendarTo);
			}
			objItem.StartDate = objItem.StartDate.AddDays((ColumnDate(intColumnTo, intRowTo) - ColumnDate(intColumnFrom, intRowFrom)).Days);
			if (!IsMonth)
			{
				int intStart = Minutes(objItem.StartTime);
				int intLength = Minutes(objItem.EndTime) - intStart;
				intStart = Math.Max(0, Math.Min(1440 - intLength, intStart + (intRowTo - intRowFrom) * intTimeScale));
				objItem.StartTime = FormatTime(intStart);
				objItem.EndTime = FormatTime(intStart + intLength);
			}
			ShowAppointments();
			if (AppointmentDrag != null)
				AppointmentDrag(objItem);
		}

		internal void ActivateTip(Appointment objItem)
		{
			if (AppointmentTipActivate != null)
				AppointmentTipActivate(objItem);
		}

		/// <summary>
		/// Shows today and scrolls its time rows to now.
		/// </summary>
		public void SelectCurrentTime()
		{
			CurrentDate = DateTime.Today;
			objView.ScrollToRow(((int)DateTime.Now.TimeOfDay.TotalMinutes - StartMinutes) / intTimeScale);
		}

		#endregion Editing
	}
}
