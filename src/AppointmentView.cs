using System;
using System.Drawing;
using System.Windows.Forms;
using XConsoleControl;

class AppointmentView : ScrollGridView
{
    /// <summary>
    /// View kind codes from 0 to 11, one per view; they are compared as plain integers, so existing
    /// values must not be renumbered.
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

    /// <summary>
    /// Null until a point has been recorded.
    /// </summary>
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
}
