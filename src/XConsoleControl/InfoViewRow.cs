/*
 * Holds a row's tab id and its cells for COM clients. Clone makes a deep copy, with a new row, a
 * new cell collection and a copy of each cell.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("00ED870F-DA70-4BBA-BC8C-791E61BC1DB5")]
    public partial class InfoViewRow : IInfoViewRow, ICloneable
    {
        public Int32 TabId { get; set; }
        public InfoViewCells Cells { get; set; }

        /// <summary>
        /// Returns a copy of the row with its own copies of the cells.
        /// </summary>
        public Object Clone()
        {
            InfoViewRow objClone = (InfoViewRow)MemberwiseClone();
            // A null Cells stays null in the copy, since MemberwiseClone already copied the null.
            if (Cells != null)
            {
                // Without a new collection the copy would share the source's list, so adding a
                // cell to one would add it to both.
                objClone.Cells = new InfoViewCells();
                foreach (InfoViewCell objCell in Cells)
                {
                    // A null cell is copied as a null entry, so positions match the source row.
                    objClone.Cells.Add((InfoViewCell)objCell?.Clone());
                }
            }
            return objClone;
        }
    }
}
