/*
 * Declares the COM-visible contract for an info view cell: an Id, caption, text and footer with
 * their fonts and colours, an Int32 text format, a fixed height, inner margins on four sides,
 * Selectable and Editable flags, a border code, an image and Clone returning Object.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="InfoViewCell"/> class.
    /// </summary>
    [Guid("ADB477CA-140F-4130-9276-41D6549AB100"), ComVisible(true)]
    public interface IInfoViewCell
    {
        Int32 Id { get; set; }
		String Caption { get; set; }
		String Text { get; set; }
		String Footer { get; set; }
		Single CaptionFontSize { get; set; }
		Single TextFontSize { get; set; }
		Boolean TextBold { get; set; }
		Int32 TextFormat { get; set; }
		Int32 BkColorRGB { get; set; }
		Int32 ForeColorRGB { get; set; }
		Int32 CaptionColorRGB { get; set; }
		Int32 FixedHeight { get; set; }
		Int32 InnerMarginLeft { get; set; }
		Int32 InnerMarginRight { get; set; }
		Int32 InnerMarginTop { get; set; }
		Int32 InnerMarginBottom { get; set; }
		Boolean Selectable { get; set; }
		Boolean Editable { get; set; }
		/// <summary>
		/// The border is an Int32 code rather than an enum, so COM clients pass a plain integer.
		/// </summary>
		Int32 BorderInt { get; set; }
		ImageView Image { get; set; }

		Object Clone();
    }
}
