using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("B32B6F91-3C97-4d89-BD31-F7291981CA14")]
    public partial class Question : IQuestion, ICloneable, IDisposable
    {
        /// <summary>
        /// Question data object exposed to COM; the host fills these properties and the control
        /// reads them back.
        /// </summary>
        public string Id { get; set; }
        public string Title { get; set; }
        public string ValueType { get; set; }
        public Object Value { get; set; }
        public Object Tag { get; set; }
        public Color TextColor { get; set; }
        public Color BkColor { get; set; }
        
        /// <summary>
        /// Not visible to COM; only code inside this assembly can set it.
        /// </summary>
        internal Region ClipRegion { get; set; }


        // Color properties.
        public int BkColorRGB { get; set; }
        public int TextColorRGB { get; set; }
    }
}
