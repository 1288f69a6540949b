/*
 * Declares the COM-visible contract for an action bar button: Id and ParentId, text and tooltip,
 * an image, an owning page object, state flags such as Checked, Enabled and Pressed, layout flags,
 * a background colour and Clone returning Object.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="ActionBarButton"/> class.
    /// </summary>
    [Guid("423F7551-2822-4411-B7AD-CA1353BE1918"), ComVisible(true)]
    public interface IActionBarButton
    {
		Int32 Id { get; set; }
        Int32 ParentId { get; set; }
        String Text { get; set; }
        String ToolTipText { get; set; }
		ImageView Image { get; set; }
        BasePageCom PageCom { get; set; }
        Boolean Checked { get; set; }
        Boolean Enabled { get; set; }
        Boolean Visible { get; set; }
        Boolean Pressed { get; set; }
        Boolean ShowImageOnly { get; set; }
		Boolean FirstRightAligned { get; set; }
		Boolean DrawSeparator { get; set; }
		/// <summary>
		/// The colour is a plain Int32 rather than a System.Drawing.Color, so COM callers pass it
		/// as an ordinary integer.
		/// </summary>
		Int32 BkColorRGB { get; set; }
        Boolean Overflow { get; set; }
        Boolean Circular { get; set; }

        Object Clone();
    }
}
