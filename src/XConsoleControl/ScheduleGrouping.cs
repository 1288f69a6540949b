namespace XConsoleControl
{
    /// <summary>
    /// How a multi-calendar schedule is grouped (Strings.GroupByDate, GroupByResource).
    /// ICalendarPage.ScheduleGroupingInt is its int form, so the values are explicit.
    /// </summary>
    internal enum ScheduleGrouping : int
    {
        ByDate = 0,
        ByResource = 1
    }
}
