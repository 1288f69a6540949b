using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("90397A13-D938-49A4-9B13-0E4A439BF83C")]
    public partial class InfoViewCell : IInfoViewCell, ICloneable
    {
        /// <summary>
        /// Private rectangle field, separate from the internal Left, Top, Width and Height
        /// properties.
        /// </summary>
        private System.Drawing.Rectangle bounds;

        /// <summary>
        /// Info-view cell exposed to COM; the host sets content, fonts, colours, margins and
        /// border.
        /// </summary>
        public int Id { get; set; }

        public String Caption { get; set; }

        public String Text { get; set; }

        public String Footer { get; set; }

        public Single CaptionFontSize { get; set; }

        public Boolean TextBold { get; set; }

        public Int32 TextFormat { get; set; }

        /// <summary>
        /// Colours exist both as Color and as int RGB properties; the RGB forms read and write the
        /// Color ones.
        /// </summary>
        public System.Drawing.Color BkColor { get; set; }

        public System.Drawing.Color ForeColor { get; set; }

        public System.Drawing.Color CaptionColor { get; set; }

        public Single TextFontSize { get; set; }

        public Int32 FixedHeight { get; set; }

        public Int32 InnerMarginLeft { get; set; }

        public Int32 InnerMarginRight { get; set; }

        public Int32 InnerMarginTop { get; set; }

        public Int32 InnerMarginBottom { get; set; }

        public Boolean Selectable { get; set; }

        public Boolean Editable { get; set; }

        /// <summary>
        /// Border is available both as the enum and as BorderInt, an int for COM clients that reads
        /// and writes Border.
        /// </summary>
        public InfoViewCellBorder Border { get; set; }

        public Int32 BorderInt { get => (Int32)Border; set => Border = (InfoViewCellBorder)value; }

        public ImageView Image { get; set; }

        // Win32 COLORREF values (0x00BBGGRR); setting one sets the Color with alpha 255.
        public int BkColorRGB { get => System.Drawing.ColorTranslator.ToWin32(BkColor); set => BkColor = System.Drawing.ColorTranslator.FromWin32(value); }

        public int ForeColorRGB { get => System.Drawing.ColorTranslator.ToWin32(ForeColor); set => ForeColor = System.Drawing.ColorTranslator.FromWin32(value); }

        public int CaptionColorRGB { get => System.Drawing.ColorTranslator.ToWin32(CaptionColor); set => CaptionColor = System.Drawing.ColorTranslator.FromWin32(value); }

        /// <summary>
        /// Internal layout values in pixels that COM clients cannot reach.
        /// </summary>
        internal int Left { get; set; }

        internal int Top { get; set; }

        internal int Width { get; set; }

        internal int Height { get; set; }

        internal int ContentLeft { get; set; }

        internal int ContentTop { get; set; }

        internal int ContentWidth { get; set; }

        internal int ContentHeight { get; set; }

        internal int Spacing { get; set; }

        internal int Padding { get; set; }

        /// <summary>
        /// Returns a copy of the cell with its own image.
        /// </summary>
        public Object Clone()
        {
            InfoViewCell objClone = (InfoViewCell)MemberwiseClone();
            objClone.Image = Image?.Clone();
            return objClone;
        }
    }
}
