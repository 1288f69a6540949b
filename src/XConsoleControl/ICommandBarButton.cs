/*
 * COM-visible contract for a command bar button: Id, GroupId and ParentId, text, colours, a
 * minimum height, an image and Clone returning Object.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="CommandBarButton"/> class.
    /// </summary>
    [Guid("01A0E650-1886-47A7-A4EC-8DEBDC710CCA"), ComVisible(true)]
    public interface ICommandBarButton
    {
        Int32 Id { get; set; }
        Int32 GroupId { get; set; }
        Int32 ParentId { get; set; }
		String Text { get; set; }
        Int32 BkColorRGB { get; set; }
        /// <summary>
        /// This write-only Byte keeps the alpha apart from the Int32 RGB value and limits it to 0
        /// through 255.
        /// </summary>
        Byte BkColorAlpha { set; }
        Int32 TextColorRGB { get; set; }
        Int32 MinimumHeight { get; set; }
        ImageView Image { get; set; }

        Object Clone();
    }
}
