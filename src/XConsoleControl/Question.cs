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


        // Color properties: Win32 COLORREF values (0x00BBGGRR) of BkColor and TextColor.
        public int BkColorRGB { get => ColorTranslator.ToWin32(BkColor); set => BkColor = ColorTranslator.FromWin32(value); }
        public int TextColorRGB { get => ColorTranslator.ToWin32(TextColor); set => TextColor = ColorTranslator.FromWin32(value); }

        /// <summary>
        /// Clears the answer: Value goes back to null, as on a new question.
        /// </summary>
        public void ResetValue()
        {
            Value = null;
        }

        public void SetValue(Object value)
        {
            Value = value;
        }

        public void SetTag(Object tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// Returns a copy with its own clip region. Value and Tag are shared, not copied.
        /// </summary>
        public Object Clone()
        {
            Question objClone = (Question)MemberwiseClone();
            objClone.ClipRegion = ClipRegion?.Clone();
            return objClone;
        }

        /// <summary>
        /// Releases the clip region.
        /// </summary>
        public void Dispose()
        {
            if (ClipRegion != null)
            {
                ClipRegion.Dispose();
                ClipRegion = null;
            }
        }
    }
}
