using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#pragma warning disable 0067 // The event 'event' is never used

/// <summary>
/// This adds sizing preferences on top of ActionMenuHost.
/// </summary>
internal class ActionBar : ActionMenuHost
{
    #region Private objects

    private bool compact;
    private int? preferredWidth;
    private int? preferredHeight;

    #endregion Private objects

    #region Properties

    public bool Compact { set; private get; }

    /// <summary>
    /// A null value means no preference was given, as distinct from 0.
    /// </summary>
    public int? PreferredWidth { get; set; }

    public int? PreferredHeight { get; set; }

    /// <summary>
    /// Placeholders until the picture issue.
    /// </summary>
    public bool DarkColor { set; private get; }

    public string SideBarEditText { set; private get; }

    public int SortGroup { get; private set; }

    #endregion Properties

    public void SetVisible(int index, bool visible)
    {
    }

    public void SetSortGroup(int group, bool visible)
    {
    }

    public void DisableSelectionNotFitted()
    {
    }

    /// <summary>
    /// The action bar colour of Settings, where the host has set one.
    /// </summary>
    public override System.Drawing.Color BackColor
    {
        get
        {
            System.Drawing.Color objColor = ResourceHolder.Settings.ActionBarBkColor;
            return objColor.IsEmpty ? base.BackColor : objColor;
        }
        set { base.BackColor = value; }
    }
}
