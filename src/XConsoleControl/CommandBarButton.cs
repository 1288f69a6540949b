using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("AE6BAC8D-8A40-4948-85D9-6B04403E32D7")]
    public partial class CommandBarButton : ICommandBarButton, ICloneable
    {
        /// <summary>
        /// Command-bar button exposed to COM; GroupId and ParentId hold int ids linking it to other
        /// objects.
        /// </summary>
        public Int32 Id { get; set; }

        public Int32 GroupId { get; set; }

        public Int32 ParentId { get; set; }

        public String Text { get; set; }

        public System.Drawing.Color BkColor { get; set; }   

        public System.Drawing.Color TextColor { get; set; }

        public Int32 MinimumHeight { get; set; }
        
        public ImageView Image { get; set; }

        // Public property to set alpha setting of BkColor.
        public byte BkColorAlpha { 
            // Write-only; it keeps the RGB of BkColor and replaces only the alpha, so 128 on Red
            // gives ARGB (128, 255, 0, 0).
            set { this.BkColor = System.Drawing.Color.FromArgb(value, this.BkColor); }
        }
   
        // The ...RGB forms are Win32 COLORREF values (0x00BBGGRR) of BkColor and TextColor; setting
        // one sets the Color with alpha 255.
        public int BkColorRGB { get => System.Drawing.ColorTranslator.ToWin32(BkColor); set => BkColor = System.Drawing.ColorTranslator.FromWin32(value); }

        public int TextColorRGB { get => System.Drawing.ColorTranslator.ToWin32(TextColor); set => TextColor = System.Drawing.ColorTranslator.FromWin32(value); }

        /// <summary>
        /// Returns a copy of the button with its own image.
        /// </summary>
        public Object Clone()
        {
            CommandBarButton objClone = (CommandBarButton)MemberwiseClone();
            objClone.Image = Image?.Clone();
            return objClone;
        }
   }
}
