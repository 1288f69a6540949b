using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace XConsoleControl
{
    /// <summary>
    /// <para>Data container used in the ConsoleControl's HeaderBar</para>
    /// </summary>
    [Guid("F0DC87B3-4917-481B-9E30-666783ADCB49"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public partial class HeaderBarItem : IHeaderBarItem, ICloneable
    {
        #region vars

        /// <summary>
        /// Fields in this region are not read by the properties below, which keep their own
        /// storage.
        /// </summary>
        private ImageView image;

        private string text;
        private bool bold;
        private Color textColor;
        private float textFontSize;
        private int textColorRGB;

        #endregion vars

        #region Props

        public string Text { get; set; }

        public bool Bold { get; set; }

        public Color TextColor { get; set; }

        public float TextFontSize { get; set; }

        public ImageView Image { get; set; }

        /// <summary>
        /// This is 0 when no image is set, so the layout reserves no space for a missing image.
        /// </summary>
        internal int VisibleWidth { get { return Image == null ? 0 : Image.Width; } }
        internal int VisibleHeight { get { return Image == null ? 0 : Image.Height; } } 

        /// <summary>
        /// TextColor as a Win32 COLORREF value (0x00BBGGRR); setting it sets TextColor with alpha 255.
        /// </summary>
        public int TextColorRGB { get => ColorTranslator.ToWin32(TextColor); set => TextColor = ColorTranslator.FromWin32(value); }

        #endregion Props

        #region Methods

        /// <summary>
        /// Returns a copy of the item with its own image.
        /// </summary>
        public object Clone()
        {
            HeaderBarItem objClone = (HeaderBarItem)MemberwiseClone();
            objClone.Image = Image?.Clone();
            return objClone;
        }

        #endregion Methods
    }
}
