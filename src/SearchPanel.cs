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
    /// The search box, and a button that leaves the search (HideSearch). Enter in the box starts
    /// the search (SearchGo).
    /// </summary>
    public SearchPanel()
    {
        txtSearch = new TextBox();
        txtSearch.Dock = DockStyle.Fill;
        txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
        actionMenu = new ActionMenuHost();
        actionMenu.Dock = DockStyle.Right;
        actionMenu.Width = 28;
        ActionBarButtonEventArgs objHide = new ActionBarButtonEventArgs();
        objHide.Text = "\u00d7";
        objHide.ToolTipText = ResourceHolder.GetText(ResourceHolder.Strings.TipClose, UiResourceKeys.TipClose);
        objHide.Command = "HideSearch";
        actionMenu.Buttons.Add(objHide);
        Controls.Add(txtSearch);
        Controls.Add(actionMenu);
        Height = txtSearch.PreferredHeight + 4;
    }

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
    /// Shows a search the list already has: the text in the box and as SearchText.
    /// </summary>
    internal void SetSearch(string strText)
    {
        SearchText = strText ?? "";
        txtSearch.Text = SearchText;
    }

    private void txtSearch_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Enter) return;
        e.SuppressKeyPress = true;
        SearchText = txtSearch.Text;
        if (SearchGo != null)
            SearchGo(this, EventArgs.Empty);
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
