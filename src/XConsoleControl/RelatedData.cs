using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("5E1625A9-8084-442C-8231-BDB9DA8E4F9A")]
    public partial class RelatedData : IRelatedData, ICloneable
    {
        /// <summary>
        /// Related-data section exposed to COM, set up by the host.
        /// </summary>
        public int Id { get; set; }
        public string Caption { get; set; }
        public string Abbreviation { get; set; }
        public bool Enabled { get; set; }
        public bool ShowSectionAlways { get; set; }
        public System.Drawing.Color BkColor { get; set; }
        public System.Drawing.Color TextColor { get; set; }
        public int ColumnWidth { get; set; }
        /// <summary>
        /// Style can also be set as the int StyleInt, which reads and writes Style.
        /// </summary>
        public RelatedDataStyle Style { get; set; }
        public ImageView Image { get; set; }

        /// <summary>
        /// Getter-only auto-properties with no initialiser stay null for the life of the object.
        /// </summary>
        internal string ShortCaption { get; }
        internal string FullCaption { get; }

        /// <summary>
        /// The header set by SetHeader: the caption the section's column shows instead of
        /// Caption, aligned as HorzAlignment says; the type is the host's own code and is not kept.
        /// </summary>
        internal string HeaderCaption { get; private set; }
        internal HorzAlignment HeaderAlignment { get; private set; }

        // Win32 COLORREF values (0x00BBGGRR) of BkColor and TextColor.
        public int BkColorRGB { get => System.Drawing.ColorTranslator.ToWin32(BkColor); set => BkColor = System.Drawing.ColorTranslator.FromWin32(value); }

        public int TextColorRGB { get => System.Drawing.ColorTranslator.ToWin32(TextColor); set => TextColor = System.Drawing.ColorTranslator.FromWin32(value); }

        public int StyleInt { get => (int)Style; set => Style = (RelatedDataStyle)value; }

        public void SetHeader(int type, string caption, int alignment)
        {
            HeaderCaption = caption;
            HeaderAlignment = (HorzAlignment)alignment;
        }

        /// <summary>
        /// Returns a copy of the section with its own image.
        /// </summary>
        public object Clone()
        {
            RelatedData objClone = (RelatedData)MemberwiseClone();
            objClone.Image = Image?.Clone();
            return objClone;
        }
    }
}
