/*
 * COM-visible contract for the control's settings: UI font and time separator, DPI, touch,
 * caption, animation and license location flags, bar colours, image defaults for size,
 * transparency and transparent colour, and the current language name.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="GlobalSettings"/> class.
    /// </summary>
    [Guid("4C18EAC1-7347-4920-92D8-B1D8561AE2A7"), ComVisible(true)]
    public interface ISettings
    {
        String FontUI { get; set; }
		String TimeSep { get; set; }
		Boolean DpiAware { get; set; }
		Boolean TouchOptimized { get; set; }
		Boolean HideButtonCaption { get; set; }
        Boolean EnableAnimation { get; set; }
        Int32 CaptionBarBkColorRGB { get; set; }
        Int32 NavigationBarBkColorRGB { get; set; }
        Int32 ActionBarBkColorRGB { get; set; }
        /// <summary>
        /// These image defaults mirror the TransparentColorRGB, Height, Width and Transparency
        /// members of an image view, with the same types.
        /// </summary>
        Int32 ImageDefaultTransparentColorRGB { get; set; }
        Int32 ImageDefaultHeight { get; set; }
        Int32 ImageDefaultWidth { get; set; }
        Single ImageDefaultTransparency { get; set; }
        String CurrentLanguageName { get; set; }
        Boolean LocalAppDataIsLicenseLocation { get; set; }
  }
}
