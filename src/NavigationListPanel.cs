using System.Drawing;
using System.Windows.Forms;
using XConsoleControl;

/// <summary>
/// Scrolling list that draws NavigationListItems.
/// </summary>
class NavigationListPanel : ScrollGridView
{
    private NavigationListItems items;

    private Color selectionColor;

    private bool isDrawn;

    private bool isUpdating;

    public bool IsDrawn { get; set; }

    /// <summary>
    /// Placeholders until the console issue.
    /// </summary>
    public NavigationListItems Items
    {
        get { return items; }
        set { items = value; }
    }

    public NavigationListItem SelectedItem { get; set; }
}
