using System.Windows.Forms;

/// <summary>
/// Timeline view that uses the base grid with a selectable layout.
/// </summary>
class TimelineView : TimelineControlBase
{
    /// <summary>
    /// Standard gives each section column its own width; Wide has them share the view's width.
    /// </summary>
    public XConsoleControl.TimelineLayout Layout { get => layout; set => layout = value; }
}
