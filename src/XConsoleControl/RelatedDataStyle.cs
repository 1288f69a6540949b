using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// How the rows of a related-data section are drawn: the line, compact and calendar options
    /// (Strings.OptionLine, OptionCompact, OptionCalendar). RelatedData.StyleInt is its int form,
    /// so the values are explicit.
    /// </summary>
    [ComVisible(true)]
    public enum RelatedDataStyle : int
    {
        Line = 0,
        Compact = 1,
        Calendar = 2
    }
}
