using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Layout of the account page timeline; IAccountPage.TimelineLayoutInt is its int form, so the
    /// values are explicit.
    /// </summary>
    [ComVisible(true)]
    public enum TimelineLayout : int
    {
        Standard = 0,
        Wide = 1
    }
}
