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
        /// Style can also be set as the int StyleInt; the two properties are stored apart.
        /// </summary>
        public RelatedDataStyle Style { get; set; }
        public ImageView Image { get; set; }

        /// <summary>
        /// Getter-only auto-properties with no initialiser stay null for the life of the object.
        /// </summary>
        internal string ShortCaption { get; }
        internal string FullCaption { get; }

        public int BkColorRGB { get; set; }

        public int TextColorRGB { get; set; }

        public int StyleInt { get; set; }
    }
}
