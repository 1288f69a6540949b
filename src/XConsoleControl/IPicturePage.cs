/*
 * COM-visible contract for the picture page: action buttons, close and full-screen flags, fit and
 * info display options, a float zoom percentage, and commands to refresh, close, save or copy the
 * image.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="PicturePageCom"/> class.
    /// </summary>
    [Guid("EA503E23-4AD5-4db3-B633-65167C70A4C3"), ComVisible(true)]
	public interface IPicturePage
	{
		ActionBarButtons Actions { get; set; }
		bool EnableClose { get; set; }
		bool FullScreen { get; set; }
		bool FitImage { get; set; }
		bool ShowImageInfo { get; set; }
		float ZoomPercentage { get; set; }

		void RefreshImage();
		void CloseImage();
        /// <summary>
        /// The target path is passed in by the caller as a plain string.
        /// </summary>
        void SaveImage(string filename);
        void CopyImageToClipboard();
    }
}
