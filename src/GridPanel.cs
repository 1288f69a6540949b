/*
 * A user control that fills itself with a timeline view and raises collapse and expand events,
 * followed by a list item record that holds its texts, icon, date, row, category and bounds.
 * GridPanel exposes the timeline through Timeline. ListItemRecord copies itself field by field
 * through Clone.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using XConsoleControl;

internal class GridPanel : UserControl
{
	internal event KeyEventHandler GridEscape;
	internal event DataGridViewCellEventHandler GridCellDoubleClick;
	internal event EventHandler PanelCollapse;
	internal event EventHandler PanelExpand;
	private ActionMenuHost objActionMenu;
	private TimelineView objTimeline;
	private Panel objPanel;
	private TimelineLayout enuLayout;
	private int intContentWidth;
	private int intContentHeight;
	public int ContentWidth => intContentWidth;

	/// <summary>
	/// The panel of the account's data: the timeline fills it, the overview goes over it.
	/// </summary>
	public GridPanel()
	{
		objTimeline = new TimelineView();
		// Fill docking makes the timeline take the panel's whole client area and follow its
		// resizes.
		objTimeline.Dock = DockStyle.Fill;
		Controls.Add(objTimeline);
	}

	internal TimelineView Timeline => objTimeline;

	private void ActionCollapse(object sender)
	{
		// Without handlers the event is null, so nothing is raised; the panel itself, not the
		// sender argument, is passed on.
		if (PanelCollapse != null)
			PanelCollapse(this, new EventArgs());
	}

	private void ActionExpand(object sender)
	{
		if (PanelExpand != null)
			PanelExpand(this, new EventArgs());
	}
}

internal partial class ListItemRecord : ICloneable
{
	private int intId1;
	private int intId2;
	private string strText1;
	private string strText2;
	private bool booDisabled;
	private bool booFixed;
	private int intIconWidth;
	private int intIconHeight;
	private ImageView objIcon;
	private DateTime datDate;
	private int intTop;
	private int intTop2;
	private DataViewRows objRow;
	private int intIndent;
	private string strCategory;
	private Color colorSeparator;
	public int Left { get; set; }
	public int Top { get; set; }
	public int Right { get; set; }
	public int Bottom { get; set; }

	public object Clone()
	{
		// MemberwiseClone is shallow: the copy shares objIcon and objRow with this record, while
		// the bounds and other values are copied.
		return MemberwiseClone();
	}
}
