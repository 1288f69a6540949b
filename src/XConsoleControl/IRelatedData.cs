/*
 * COM-visible contract for one related data section: an Id, caption and abbreviation, enabled and
 * always-show flags, an Int32 style, a column width, colours, an image, a header setter and Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="RelatedData"/> class.
    /// </summary>
    [Guid("4F986D81-7330-4028-A401-84DAB8E93965"), ComVisible(true)]
    public interface IRelatedData
    {
        Int32 Id { get; set; }
		String Caption { get; set; }
		String Abbreviation { get; set; }
		Boolean Enabled { get; set; }
        Boolean ShowSectionAlways { get; set; }
        Int32 StyleInt { get; set; }
        Int32 ColumnWidth { get; set; }
        Int32 BkColorRGB { get; set; }
        Int32 TextColorRGB { get; set; }
        ImageView Image { get; set; }

		/// <summary>
		/// The header type and alignment are plain Int32 codes; a client sets one header per call
		/// with its caption.
		/// </summary>
		void SetHeader(Int32 type, String caption, Int32 alignment);
        Object Clone();
    }
}
