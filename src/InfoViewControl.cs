/*
 * Shows a set of InfoViewRows as a borderless grid, filtered to the rows of the current tab, and
 * paints each cell itself with an image, caption, text and footer. Setting CurrentTab runs
 * ShowCells, which rebuilds every column and row. Each grid cell is an InfoViewTextCell that
 * points back at its source cell, and painting, clicking and editing all read the source through
 * OwnerCell. A click on an editable cell starts editing, and the edited text is written back into
 * the source cell before InfoViewCellEndEdit is raised; a click on a selectable cell raises
 * InfoViewCellClick. Rows should be set before CurrentTab, because only the tab setter rebuilds
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using XConsoleControl;

class InfoViewControl : ScrollGridView
{
    private InfoViewCellClickEventHandler infoViewCellClick;

    private XConsoleControl.InfoViewRows rows;

    /// <summary>
    /// The last selectable cell the user clicked.
    /// </summary>
    private XConsoleControl.InfoViewCell currentCell;

    private XConsoleControl.InfoViewTab currentTab;

    /// <summary>
    /// This property hides the grid's own Rows, so grid rows are reached as base.Rows throughout;
    /// setting it shows nothing until CurrentTab is set.
    /// </summary>
    public XConsoleControl.InfoViewRows Rows { private get => rows; set => rows = value; }

    /// <summary>
    /// Setting the tab shows its rows in its columns.
    /// </summary>
    public XConsoleControl.InfoViewTab CurrentTab { get => currentTab; set { currentTab = value; ShowCells(); } }

    public event InfoViewCellClickEventHandler InfoViewCellClick;

    public event InfoViewCellEndEditEventHandler InfoViewCellEndEdit;

    public InfoViewControl()
    {
        AllowUserToAddRows = false;
        AllowUserToDeleteRows = false;
        AllowUserToResizeRows = false;
        RowHeadersVisible = false;
        ColumnHeadersVisible = false;
        MultiSelect = false;
        BorderStyle = BorderStyle.None;
        BackgroundColor = SystemColors.Window;
        // Editing starts only from code, through BeginEdit in OnMouseUp, so key presses and double
        // clicks do not open an editor.
        EditMode = DataGridViewEditMode.EditProgrammatically;
    }

    /// <summary>
    /// The rows of the current tab (all rows when there is none), a cell for each column of the
    /// tab's layout: a fixed width, or a share of the width left (full and equal-width columns).
    /// </summary>
    private void ShowCells()
    {
        // Leaving the current cell ends its edit while its row is still there.
        CurrentCell = null;
        base.Rows.Clear();
        Columns.Clear();
        // With no rows the grid is emptied; with no tab every row is shown, whatever its TabId.
        List<XConsoleControl.InfoViewRow> shown = rows == null ? new List<XConsoleControl.InfoViewRow>() : rows.Where(p => currentTab == null || p.TabId == currentTab.Id).ToList();
        // Without tab widths there is one fill column for each cell of the widest row, so rows
        // with 2 and 3 cells give three equal columns. DefaultIfEmpty makes an empty list give 0,
        // which is raised to one column.
        List<int> widths = currentTab != null && currentTab.ColumnWidths.Count > 0 ? currentTab.ColumnWidths : Enumerable.Repeat(-1, Math.Max(1, shown.Select(p => p.Cells == null ? 0 : p.Cells.Count).DefaultIfEmpty().Max())).ToList();
        foreach (int width in widths)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable };
            // A width of 0 or below means a fill column that shares the space the fixed columns
            // leave.
            if (width > 0)
                column.Width = width;
            else
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns.Add(column);
        }
        foreach (XConsoleControl.InfoViewRow row in shown)
        {
            DataGridViewRow gridRow = base.Rows[base.Rows.Add()];
            // Font height plus 8 is the least row height; the tallest cell of the row can raise
            // it.
            int height = Font.Height + 8;
            for (int i = 0; i < Columns.Count; i++)
            {
                // Columns past a row's own cells get a null owner; they are painted blank and stay
                // read-only.
                XConsoleControl.InfoViewCell cell = row.Cells != null && i < row.Cells.Count ? row.Cells[i] : null;
                InfoViewTextCell textCell = new InfoViewTextCell { OwnerCell = cell, Value = cell == null ? null : cell.Text };
                gridRow.Cells[i] = textCell;
                textCell.ReadOnly = cell == null || !cell.Editable;
                if (cell != null)
                    height = Math.Max(height, cell.FixedHeight > 0 ? cell.FixedHeight : CellHeight(cell));
            }
            gridRow.Height = height;
        }
    }

    private Font CaptionFont(XConsoleControl.InfoViewCell cell)
    {
        // A CaptionFontSize above 0 sets the point size; otherwise it is 85 percent of the grid
        // font, for example 7.65 for 9 point. Callers dispose the new font.
        return new Font(Font.FontFamily, cell.CaptionFontSize > 0 ? cell.CaptionFontSize : Font.Size * 0.85f);
    }

    private Font TextFont(XConsoleControl.InfoViewCell cell)
    {
        return new Font(Font.FontFamily, cell.TextFontSize > 0 ? cell.TextFontSize : Font.Size, cell.TextBold ? FontStyle.Bold : FontStyle.Regular);
    }

    /// <summary>
    /// Caption, text and footer one under the other within the margins, or the image if taller.
    /// </summary>
    private int CellHeight(XConsoleControl.InfoViewCell cell)
    {
        int height;
        using (Font caption = CaptionFont(cell))
        using (Font text = TextFont(cell))
            height = (string.IsNullOrEmpty(cell.Caption) ? 0 : caption.Height) + text.Height + (string.IsNullOrEmpty(cell.Footer) ? 0 : caption.Height);
        if (cell.Image != null && cell.Image.GetImage() != null)
            height = Math.Max(height, cell.Image.Height > 0 ? cell.Image.Height : 32);
        // The 6 matches the 3 pixel padding painted above and below the content.
        return height + cell.InnerMarginTop + cell.InnerMarginBottom + 6;
    }

    /// <summary>
    /// A cell: its colour, its border sides, its image on the left, its caption, its text (in its
    /// TextFormat) and its footer at the bottom.
    /// </summary>
    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
        base.OnCellPainting(e);
        // Header cells have a negative index and no owner.
        XConsoleControl.InfoViewCell cell = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : (base.Rows[e.RowIndex].Cells[e.ColumnIndex] as InfoViewTextCell).OwnerCell;
        if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0) return;
        Rectangle bounds = e.CellBounds;
        // Cells without an owner are only cleared to the window colour.
        if (cell == null)
        {
            e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
            e.Handled = true;
            return;
        }
        using (SolidBrush brush = new SolidBrush(cell.BkColor.IsEmpty ? SystemColors.Window : cell.BkColor))
            e.Graphics.FillRectangle(brush, bounds);
        if ((cell.Border & InfoViewCellBorder.Left) != 0) e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
        if ((cell.Border & InfoViewCellBorder.Top) != 0) e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
        if ((cell.Border & InfoViewCellBorder.Right) != 0) e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
        if ((cell.Border & InfoViewCellBorder.Bottom) != 0) e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
        Rectangle content = new Rectangle(bounds.Left + 3 + cell.InnerMarginLeft, bounds.Top + 3 + cell.InnerMarginTop, bounds.Width - 6 - cell.InnerMarginLeft - cell.InnerMarginRight, bounds.Height - 6 - cell.InnerMarginTop - cell.InnerMarginBottom);
        Image image = cell.Image == null ? null : cell.Image.GetImage();
        if (image != null)
        {
            int width = cell.Image.Width > 0 ? cell.Image.Width : 32;
            e.Graphics.DrawImage(image, content.Left, content.Top, width, cell.Image.Height > 0 ? cell.Image.Height : 32);
            // Text starts 4 pixels right of the image, which is 32 pixels wide when the image sets
            // no width.
            content = new Rectangle(content.Left + width + 4, content.Top, content.Width - width - 4, content.Height);
        }
        TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
        using (Font caption = CaptionFont(cell))
        using (Font text = TextFont(cell))
        {
            int top = content.Top;
            if (!string.IsNullOrEmpty(cell.Caption))
            {
                TextRenderer.DrawText(e.Graphics, cell.Caption, caption, new Rectangle(content.Left, top, content.Width, caption.Height), cell.CaptionColor.IsEmpty ? SystemColors.GrayText : cell.CaptionColor, flags);
                top += caption.Height;
            }
            // A footer keeps a strip one caption high at the bottom, and the main text fills what
            // is left between the caption and that strip.
            int footer = string.IsNullOrEmpty(cell.Footer) ? 0 : caption.Height;
            // The cell's TextFormat value is used directly as TextFormatFlags bits, added to the
            // ellipsis and no-prefix flags.
            TextRenderer.DrawText(e.Graphics, cell.Text ?? "", text, new Rectangle(content.Left, top, content.Width, content.Bottom - top - footer), cell.ForeColor.IsEmpty ? SystemColors.ControlText : cell.ForeColor, flags | (TextFormatFlags)cell.TextFormat);
            if (footer > 0)
                TextRenderer.DrawText(e.Graphics, cell.Footer, caption, new Rectangle(content.Left, content.Bottom - footer, content.Width, footer), SystemColors.GrayText, flags);
        }
        // Marking the event handled keeps the grid from painting its default content over this.
        e.Handled = true;
    }

    /// <summary>
    /// A click on an editable cell edits its text; on a selectable cell it raises
    /// InfoViewCellClick with it.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        HitTestInfo hit = HitTest(e.X, e.Y);
        if (e.Button != MouseButtons.Left || hit.RowIndex < 0 || hit.ColumnIndex < 0) return;
        XConsoleControl.InfoViewCell cell = (base.Rows[hit.RowIndex].Cells[hit.ColumnIndex] as InfoViewTextCell).OwnerCell;
        if (cell == null) return;
        // BeginEdit(true) opens the editor with all of its text selected.
        if (cell.Editable)
        {
            CurrentCell = base.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            BeginEdit(true);
        }
        // A cell that is both editable and selectable starts editing and also raises
        // InfoViewCellClick.
        if (!cell.Selectable) return;
        currentCell = cell;
        if (InfoViewCellClick != null)
            InfoViewCellClick(cell);
    }

    /// <summary>
    /// The edited text goes back to the host's cell, which InfoViewCellEndEdit then hands over.
    /// </summary>
    protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
    {
        base.OnCellEndEdit(e);
        XConsoleControl.InfoViewCell cell = (base.Rows[e.RowIndex].Cells[e.ColumnIndex] as InfoViewTextCell).OwnerCell;
        // A null value becomes an empty string; the source cell then holds the text that the next
        // ShowCells will show.
        cell.Text = Convert.ToString(base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        if (InfoViewCellEndEdit != null)
            InfoViewCellEndEdit(cell);
    }
}
