/*
 * Declares the COM-visible description of an image: a name and a selected-state name, a size, a
 * resource flag, layout flags such as CircularView, Centered, Stretching and FitToCellWidth, a
 * transparent colour, a background colour, a bitmap handle held as Int32, and a Single
 * transparency.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to Image view.
    /// </summary>
    [Guid("6DC2DC4A-759C-460c-9419-3112F3C25F92"), ComVisible(true)]
	public interface IImageView
	{
		String Name { get; set; }
		String NameSelected { get; set; }
		int Height { get; set; }
		int Width { get; set; }
		Boolean IsResource { get; set; }
		Boolean CircularView { get; set; }
		Boolean Centered { get; set; }
		Boolean Stretching { get; set; }
		Boolean FitToCellWidth { get; set; }
		/// <summary>
		/// This colour is separate from the Single Transparency level declared below.
		/// </summary>
		Int32 TransparentColorRGB { get; set; }
        Int32 BkColorRGB { get; set; }
        Int32 HBitmap { get; set; }
        Single Transparency { get; set; }
    }
}
