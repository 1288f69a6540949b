/*
 * Carries a button group's settings for COM clients as plain properties. Clone returns a shallow
 * copy whose Image, when set, is a separate copy, so the two groups never share one image object.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("0F69A4A4-CA89-4A8E-990C-15268C928925")]
    public partial class ButtonGroup : IButtonGroup, ICloneable
    {
        public Int32 Id { get; set; }

        public Int32 ButtonId { get; set; }

        public String Text { get; set; }

        public Boolean NewColumn { get; set; }

        public ImageView Image { get; set; }

        internal Int32 RowIndex { get; }

        /// <summary>
        /// Returns a copy of the group with its own image.
        /// </summary>
        public Object Clone()
        {
            // MemberwiseClone copies the ids, flag and Text reference; strings are immutable, so
            // sharing Text is harmless.
            ButtonGroup objClone = (ButtonGroup)MemberwiseClone();
            // The null-conditional call keeps a null Image null instead of throwing.
            objClone.Image = Image?.Clone();
            return objClone;
        }
    }
}
