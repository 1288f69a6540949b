using System.Windows.Forms;

/// <summary>
/// Timeline view that uses the base grid with a selectable layout.
/// </summary>
class TimelineView : TimelineControlBase
{
    public XConsoleControl.TimelineLayout Layout { get; set; }
}
