using System;
using System.Windows.Forms;

internal partial class SearchPanel : UserControl
{
    private TextBox txtSearch;
    private ActionMenuHost actionMenu;

    // Things for the search panel.
    internal event System.EventHandler SearchGo;
    internal event System.EventHandler SearchExit; 

    /// <summary>
    /// Kept separately from txtSearch; setting this property does not change the text box itself.
    /// </summary>
    public string SearchText { get; set; }

    /// <summary>
    /// Ignores the sender and just clears the search state.
    /// </summary>
    private void HideSearch(Object sender)
    {
        resetSearch();
    }

    /// <summary>
    /// Empties the search and tells the listeners that the search is left.
    /// </summary>
    private void resetSearch()
    {
        SearchText = "";
        txtSearch.Text = "";
        if (SearchExit != null)
            SearchExit(this, EventArgs.Empty);
    }
}
