using System.Drawing.Drawing2D;
using System.Windows.Forms;
using XConsoleControl;

/// <summary>
/// Grid view that shows InfoViewRows and raises InfoViewCellClick for cell clicks.
/// </summary>
class InfoViewControl : ScrollGridView
{
    private InfoViewCellClickEventHandler infoViewCellClick;

    private XConsoleControl.InfoViewRows rows;

    private XConsoleControl.InfoViewCell currentCell;

    private XConsoleControl.InfoViewTab currentTab;

    public XConsoleControl.InfoViewRows Rows { private get; set; }

    public XConsoleControl.InfoViewTab CurrentTab { get; set; }

    public event InfoViewCellClickEventHandler InfoViewCellClick;
}
