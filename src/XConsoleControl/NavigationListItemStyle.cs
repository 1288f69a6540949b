using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Number of text rows a navigation list item shows; the row is as high as its text rows.
    /// NavigationListItem.StyleInt is its int form, so the values are explicit.
    /// </summary>
    [ComVisible(true)]
    public enum NavigationListItemStyle : int
    {
        OneTextRow = 0,
        TwoTextRows = 1,
        ThreeTextRows = 2
    }
}
