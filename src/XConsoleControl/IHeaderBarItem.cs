/*
 * COM-visible contract for one header bar entry: text, a bold flag, a text colour, a font size, an
 * image and Clone.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="HeaderBarItem"/> class.
    /// </summary>
    [Guid("AB76F4CD-B895-4A44-8696-BD1AC695C175"), ComVisible(true)]
	public interface IHeaderBarItem
	{
		String Text { get; set; }
		Boolean Bold { get; set; }
		Int32 TextColorRGB { get; set; }
        /// <summary>
        /// The size is a Single, the same float type as the currentFontSize passed to
        /// HeaderBarPopulateEventHandler.
        /// </summary>
        Single TextFontSize { get; set; }
		ImageView Image { get; set; }

		Object Clone();
    }
}
