/*
 * Grid text cell that keeps the InfoViewCell it displays as OwnerCell.
 */
using System.Drawing.Design;
using System.Windows.Forms;

class InfoViewTextCell : DataGridViewTextBoxCell
{
    private XConsoleControl.InfoViewCell ownerCell;

    public XConsoleControl.InfoViewCell OwnerCell { get; set; }
}
