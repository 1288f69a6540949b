using System.Drawing;
using System.Windows.Forms;
using XConsoleControl;

/// <summary>
/// Scrolling list that draws NavigationListItems: one row for each item, and for each sub-item
/// of an expanded item, with its expand glyph, check box, image, title, subtitle, value and
/// status.
/// </summary>
class NavigationListPanel : ScrollGridView
{
    private const int GlyphWidth = 16;

    /// <summary>
    /// The background of a list in dark colours (NavigationListItem.IsDarkColor).
    /// </summary>
    internal static readonly Color DarkBackColor = Color.FromArgb(45, 45, 48);

    private NavigationListItems items;

    private Color selectionColor;

    private bool isDrawn;

    private bool isUpdating;

    private bool hasExpandable;

    /// <summary>
    /// The item last made current, so that the grid making the same row current again (as it
    /// does when it takes the focus) is no change.
    /// </summary>
    private NavigationListItem currentItem;

    /// <summary>
    /// A click on an item, on its expand glyph, on its check box; ItemChange tells that the user
    /// moved the current row.
    /// </summary>
    internal event ItemSelectEventHandler ItemSelect;
    internal event ItemExpandEventHandler ItemExpand;
    internal event ItemChangeEventHandler ItemChange;
    internal event CheckBoxClickedEventHandler CheckBoxClicked;

    public NavigationListPanel()
    {
        AllowUserToAddRows = false;
        AllowUserToDeleteRows = false;
        AllowUserToResizeRows = false;
        ReadOnly = true;
        RowHeadersVisible = false;
        ColumnHeadersVisible = false;
        CellBorderStyle = DataGridViewCellBorderStyle.None;
        BorderStyle = BorderStyle.None;
        SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        MultiSelect = false;
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        BackgroundColor = SystemColors.Window;
        selectionColor = SystemColors.Highlight;
        // The one column holds each row's nesting level; the row's Tag holds its item.
        Columns.Add(new DataGridViewTextBoxColumn());
    }

    public bool IsDrawn { get; set; }

    /// <summary>
    /// If True, each item shows a check box.
    /// </summary>
    internal bool HasCheckBoxes { get; set; }

    /// <summary>
    /// Setting the items shows them, with no row current.
    /// </summary>
    public NavigationListItems Items
    {
        get { return items; }
        set
        {
            items = value;
            FillRows();
        }
    }

    /// <summary>
    /// The item of the current row; setting it moves the current row without raising ItemChange.
    /// An item that is not shown leaves no row current.
    /// </summary>
    public NavigationListItem SelectedItem
    {
        get { return CurrentRow == null ? null : (NavigationListItem)CurrentRow.Tag; }
        set
        {
            isUpdating = true;
            SetCurrentRow(RowOf(value));
            currentItem = SelectedItem;
            isUpdating = false;
        }
    }

    /// <summary>
    /// The shown item with the code; null when none has it.
    /// </summary>
    internal NavigationListItem ItemByCode(string strCode)
    {
        foreach (DataGridViewRow objRow in Rows)
        {
            NavigationListItem objItem = (NavigationListItem)objRow.Tag;
            if (objItem.ItemCode == strCode)
                return objItem;
        }
        return null;
    }

    /// <summary>
    /// Makes the row intStep rows after the current one current, as the user would; nothing
    /// happens past either end.
    /// </summary>
    internal void MoveCurrentRow(int intStep)
    {
        int intRow = (CurrentRow == null ? -1 : CurrentRow.Index) + intStep;
        if (intRow >= 0 && intRow < Rows.Count)
            SetCurrentRow(intRow);
    }

    private int RowOf(NavigationListItem objItem)
    {
        foreach (DataGridViewRow objRow in Rows)
        {
            if (objRow.Tag == objItem)
                return objRow.Index;
        }
        return -1;
    }

    private void SetCurrentRow(int intRow)
    {
        ClearSelection();
        if (intRow < 0)
        {
            CurrentCell = null;
            return;
        }
        CurrentCell = Rows[intRow].Cells[0];
        Rows[intRow].Selected = true;
    }

    private void FillRows()
    {
        isUpdating = true;
        Rows.Clear();
        hasExpandable = false;
        if (items != null)
            AddRows(items, 0);
        SetCurrentRow(-1);
        currentItem = null;
        isUpdating = false;
    }

    private void AddRows(NavigationListItems objItems, int intLevel)
    {
        foreach (NavigationListItem objItem in objItems)
        {
            DataGridViewRow objRow = Rows[Rows.Add(new object[] { intLevel })];
            objRow.Tag = objItem;
            objRow.Height = ((int)objItem.Style + 1) * (Font.Height + 2) + 8;
            hasExpandable |= objItem.IsExpandable;
            if (objItem.Expanded && objItem.IsExpandable)
                AddRows(objItem.Subitems, intLevel + 1);
        }
    }

    /// <summary>
    /// The left edge of a row's check box; its expand glyph, when the list has one, is just
    /// before it.
    /// </summary>
    private int CheckBoxLeft(int intLevel)
    {
        return 4 + intLevel * GlyphWidth + (hasExpandable ? GlyphWidth : 0);
    }

    protected override void OnCurrentCellChanged(System.EventArgs e)
    {
        base.OnCurrentCellChanged(e);
        if (isUpdating || CurrentRow == null || SelectedItem == currentItem)
            return;
        currentItem = SelectedItem;
        if (ItemChange != null)
            ItemChange(this, currentItem);
    }

    /// <summary>
    /// A click on the expand glyph opens or closes the item's sub-items, one on the check box
    /// checks or unchecks it, one elsewhere selects the item.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        HitTestInfo objHit = HitTest(e.X, e.Y);
        if (objHit.RowIndex < 0)
            return;
        DataGridViewRow objRow = Rows[objHit.RowIndex];
        NavigationListItem objItem = (NavigationListItem)objRow.Tag;
        int intLeft = CheckBoxLeft((int)objRow.Cells[0].Value);
        if (objItem.IsExpandable && e.X >= intLeft - GlyphWidth && e.X < intLeft)
        {
            objItem.Expanded = !objItem.Expanded;
            if (ItemExpand != null)
                ItemExpand(this, objItem);
            NavigationListItem objCurrent = SelectedItem;
            FillRows();
            SelectedItem = objCurrent;
        }
        else if (HasCheckBoxes && e.X >= intLeft && e.X < intLeft + GlyphWidth)
        {
            objItem.Checked = !objItem.Checked;
            if (CheckBoxClicked != null)
                CheckBoxClicked(this, objItem);
            InvalidateRow(objRow.Index);
        }
        else if (ItemSelect != null)
        {
            ItemSelect(this, objItem);
        }
    }

    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
        if (e.RowIndex < 0)
        {
            base.OnCellPainting(e);
            return;
        }
        DataGridViewRow objRow = Rows[e.RowIndex];
        DrawItem(e.Graphics, e.CellBounds, (NavigationListItem)objRow.Tag, (int)objRow.Cells[0].Value, objRow.Selected);
        e.Handled = true;
    }

    /// <summary>
    /// Title and value on the first line, subtitle on the second, status on the last line of a
    /// two or three line item. Critical values and statuses are red.
    /// </summary>
    private void DrawItem(Graphics g, Rectangle objBounds, NavigationListItem objItem, int intLevel, bool booSelected)
    {
        Color objBack = objItem.IsDarkColor ? DarkBackColor : SystemColors.Window;
        Color objText = objItem.IsDarkColor ? Color.Gainsboro : SystemColors.WindowText;
        if (!objItem.BkColor.IsEmpty) objBack = objItem.BkColor;
        if (!objItem.TextColor.IsEmpty) objText = objItem.TextColor;
        if (booSelected)
        {
            objBack = selectionColor;
            objText = SystemColors.HighlightText;
        }
        using (SolidBrush objBrush = new SolidBrush(objBack))
            g.FillRectangle(objBrush, objBounds);
        int intLeft = objBounds.Left + CheckBoxLeft(intLevel);
        int intTop = objBounds.Top + 4;
        if (objItem.IsExpandable)
        {
            int intX = intLeft - GlyphWidth / 2 - 2;
            int intY = intTop + Font.Height / 2;
            Point[] objGlyph = objItem.Expanded
                ? new Point[] { new Point(intX - 4, intY - 2), new Point(intX + 4, intY - 2), new Point(intX, intY + 3) }
                : new Point[] { new Point(intX - 2, intY - 4), new Point(intX - 2, intY + 4), new Point(intX + 3, intY) };
            using (SolidBrush objBrush = new SolidBrush(objText))
                g.FillPolygon(objBrush, objGlyph);
        }
        if (HasCheckBoxes)
        {
            ControlPaint.DrawCheckBox(g, intLeft, intTop, 13, 13, objItem.Checked ? ButtonState.Checked : ButtonState.Normal);
            intLeft += GlyphWidth + 2;
        }
        int intRight = objBounds.Right - 4;
        Image objImage = objItem.Image == null ? null : objItem.Image.GetImage();
        if (objImage != null)
        {
            int intSize = objBounds.Height - 8;
            if (objItem.ImageRightAligned)
            {
                intRight -= intSize + 4;
                g.DrawImage(objImage, intRight + 4, intTop, intSize, intSize);
            }
            else
            {
                g.DrawImage(objImage, intLeft, intTop, intSize, intSize);
                intLeft += intSize + 4;
            }
        }
        string strFont = ResourceHolder.Settings.FontUI;
        int intLines = (int)objItem.Style + 1;
        Rectangle objLine = new Rectangle(intLeft, intTop, intRight - intLeft, (objBounds.Height - 8) / intLines);
        TextFormatFlags enuLeft = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
        TextFormatFlags enuRight = TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix;
        using (Font objFont = new Font(string.IsNullOrEmpty(strFont) ? Font.FontFamily.Name : strFont, Font.Size))
        using (Font objBold = new Font(objFont, FontStyle.Bold))
        {
            TextRenderer.DrawText(g, objItem.Value, objFont, objLine, objItem.CriticalValue ? Color.Red : objText, enuRight);
            objLine.Width -= TextRenderer.MeasureText(objItem.Value ?? "", objFont, Size.Empty, enuRight).Width;
            TextRenderer.DrawText(g, objItem.Title, objBold, objLine, objText, enuLeft);
            objLine.Width = intRight - intLeft;
            if (intLines > 1)
            {
                objLine.Offset(0, objLine.Height);
                TextRenderer.DrawText(g, objItem.Subtitle, objFont, objLine, objText, enuLeft);
                objLine.Offset(0, (intLines - 2) * objLine.Height);
                TextRenderer.DrawText(g, objItem.Status, objFont, objLine, objItem.CriticalStatus ? Color.Red : objText, enuRight);
            }
        }
        if (objItem.Separator)
            g.DrawLine(SystemPens.ControlDark, objBounds.Left, objBounds.Bottom - 1, objBounds.Right, objBounds.Bottom - 1);
    }
}
