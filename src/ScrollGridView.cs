/*
 * A DataGridView base that gives derived grids shared protected fields and reports whether its
 * vertical scroll bar shows.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

internal class ScrollGridView : DataGridView {
	public event EventHandler VerticalScrollBarVisibleChanged;
	public event EventHandler HorizontalScrollBarVisibleChanged;

	protected System.Windows.Forms.ToolTip toolTip;
	protected Color highlightColor;
	protected bool isHighlighted;
	protected string caption;
	protected int rowCount;
	protected int columnCount;
	protected int selectedIndex;

	private WindowHandleHolder windowHandleHolder;
	private ControlTheme theme;

	/// <summary>
	/// Reads only the vertical bar's Visible, so a grid that scrolls only horizontally reports
	/// false.
	/// </summary>
	public bool IsScrollable {
		get {
			return VerticalScrollBar.Visible;
		}
	}
}
