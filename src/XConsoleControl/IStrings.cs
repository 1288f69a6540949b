/*
 * Declares the COM interface of a set of read-write UI texts, one property per label, tip or
 * option; code such as the caption bars passes a property to ResourceHolder.GetText together with
 * a UiResourceKeys entry.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Strings"/> class.
    /// </summary>
    [Guid("F6483748-D665-4CD8-B0F8-903DC1AF68F4"), ComVisible(true)]
    public interface IStrings
    {
        /// <summary>
        /// With no DispIds given, member order fixes the slots COM clients bind to, so new
        /// properties belong at the end and none should be reordered.
        /// </summary>
        String Timeline { get; set; }
        String Summary { get; set; }
        String Chart { get; set; }
        String Filter { get; set; }
        String SearchFor { get; set; }
        String SortAscending { get; set; }
        String SortDescending { get; set; }
        String OptionCompact { get; set; }
        String OptionCalendar { get; set; }
        String OptionLine { get; set; }
        String Modules { get; set; }
        /// <summary>
        /// Tabs labels the questionnaire button that lists the tabs hidden for lack of width.
        /// </summary>
        String Tabs { get; set; }
        String Calendars { get; set; }
        String RecentlyViewed { get; set; }
        String TipSearch { get; set; }
        String TipNew { get; set; }
        String TipEdit { get; set; }
        String TipDelete { get; set; }
        /// <summary>
        /// TipClose is the questionnaire's Close text and the tooltip of each account tab's close
        /// button.
        /// </summary>
        String TipClose { get; set; }
        String TipCloseAll { get; set; }
        String Items { get; set; }
        String Day { get; set; }
        String Week { get; set; }
        String Month { get; set; }
        String Today { get; set; }
        String TimeScale { get; set; }
        String ShowPhotos { get; set; }
        String MultiScheduleView { get; set; }
        String GroupScheduleBy { get; set; }
        String GroupByDate { get; set; }
        String GroupByResource { get; set; }
        String NoRows { get; set; }
        String FitImage { get; set; }
        String ToDo { get; set; }
        String PrintPreview { get; set; }
        String ShowImageInfo { get; set; }
        String ActionRefresh { get; set; }
        String Brightness { get; set; }
        String Contrast { get; set; }
        String Quit { get; set; }
        /// <summary>
        /// Expand labels the questionnaire's layout toggle, which shows as selected in full screen.
        /// </summary>
        String Expand { get; set; }
        String Collapse { get; set; }
        String InfoDetails { get; set; }
        String On { get; set; }
        String Off { get; set; }
    }
}
