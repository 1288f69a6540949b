/*
 * COM-visible contract for an info view tab: an Id, a height, a caption, separator and badge
 * flags, an image and Clone.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="InfoViewTab"/> class.
    /// </summary>
    [Guid("8410B9DE-89F8-4815-BEA2-21886E8B2171"), ComVisible(true)]
    public interface IInfoViewTab
    {
        Int32 Id { get; set; }
		Int32 Height { get; set; }
		String Caption { get; set; }
		Boolean DrawSeparator { get; set; }
		Boolean DrawBadge { get; set; }
		ImageView Image { get; set; }

		Object Clone();
		/// <summary>
		/// Columns are added one call at a time: one fixed-width column of the given width, one
		/// full-width column, or count equal-width columns.
		/// </summary>
		void AddFixedWidthColumn(Int32 width);
		void AddFullWidthColumn();
		void AddEqualWidthColumns(Int32 count);
    }
}
