/*
 * Defines a two-value alignment enum and the COM-visible contract for a data view row. A row holds
 * its related data section Id, an Object key and tag, a date, a label, three text columns with
 * their alignments, a tooltip, two images and a disabled flag.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    public enum HorzAlignment : int
    {
        Left = 0,
        Right = 1,
    }

    /// <summary>
    /// Interface to  <see cref="DataViewRow"/> class.
    /// </summary>
    [Guid("EE3EB030-24FD-45C4-B29D-22A637E4462A"), ComVisible(true)]
    public interface IDataViewRow
    {
        Int32 RelatedDataId { get; set; }
        Object Key { get; set; }
        Object Tag { get; set; }
        DateTime Date { get; set; }
        String Label { get; set; }
        String Text1 { get; set; }
        String Text2 { get; set; }
        String Text3 { get; set; }
        /// <summary>
        /// These alignments are Int32 rather than HorzAlignment, so a COM client passes 0 for Left
        /// or 1 for Right; the enum defines no other value.
        /// </summary>
        Int32 Text1Alignment { get; set; }
        Int32 Text2Alignment { get; set; }
        Int32 Text3Alignment { get; set; }
		String ToolTipText { get; set; }
		ImageView Image { get; set; }
		ImageView Picture { get; set; }
		Boolean Disabled { get; set; }

		void SetKey(object key);
		void SetTag(object tag);
        Object Clone();
    }
}
