using System.Drawing;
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
    private bool darkColor;

    #endregion Private objects

    #region Properties

    public bool Compact { set; private get; }

    /// <summary>
    /// A null value means no preference was given, as distinct from 0.
    /// </summary>
    public int? PreferredWidth { get; set; }

    public int? PreferredHeight { get; set; }

    /// <summary>
    /// Dark colours (light text on a dark back) or the usual ones.
    /// </summary>
    public bool DarkColor
    {
        set
        {
            darkColor = value;
            BackColor = value ? NavigationListPanel.DarkBackColor : SystemColors.Control;
            ForeColor = value ? Color.WhiteSmoke : SystemColors.ControlText;
        }
    }

    /// <summary>
    /// The value shown in the edit box at the right end of the bar; empty shows no box.
    /// </summary>
    public string SideBarEditText { set; private get; }

    /// <summary>
    /// The group of the bar's first button; the groups SetSortGroup shows and hides are counted
    /// from it.
    /// </summary>
    public int SortGroup
    {
        get { return Buttons.Count > 0 ? Buttons[0].Group : 0; }
    }

    #endregion Properties

    private const int SideBarWidth = 60;

    public void SetVisible(int index, bool visible)
    {
        Buttons[index].Visible = visible;
    }

    /// <summary>
    /// Shows or hides every button of the group.
    /// </summary>
    public void SetSortGroup(int group, bool visible)
    {
        foreach (ActionBarButtonEventArgs objButton in Buttons)
        {
            if (objButton.Group == group)
                objButton.Visible = visible;
        }
    }

    /// <summary>
    /// Lays the buttons out and disables those that do not fit beside the edit box, enabling the
    /// others.
    /// </summary>
    public void DisableSelectionNotFitted()
    {
        using (Graphics g = CreateGraphics())
            LayoutButtons(g);
        int intRight = string.IsNullOrEmpty(SideBarEditText) ? Width : Width - SideBarWidth;
        foreach (ActionBarButtonEventArgs objButton in Buttons)
            objButton.Enabled = objButton.Left + objButton.Width <= intRight;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (string.IsNullOrEmpty(SideBarEditText)) return;
        Rectangle objBox = new Rectangle(Width - SideBarWidth + 4, 4, SideBarWidth - 8, Height - 8);
        e.Graphics.FillRectangle(SystemBrushes.Window, objBox);
        e.Graphics.DrawRectangle(SystemPens.ControlDark, objBox);
        TextRenderer.DrawText(e.Graphics, SideBarEditText, Font, objBox, SystemColors.WindowText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }

    /// <summary>
    /// The action bar colour of Settings, where the host has set one, unless the bar is dark.
    /// </summary>
    public override System.Drawing.Color BackColor
    {
        get
        {
            System.Drawing.Color objColor = ResourceHolder.Settings.ActionBarBkColor;
            return objColor.IsEmpty || darkColor ? base.BackColor : objColor;
        }
        set { base.BackColor = value; }
    }
}
