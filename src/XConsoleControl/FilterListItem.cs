/*
 * Holds a COM-visible filter entry with a code, a name and a Circular flag. Clone gives a shallow
 * copy.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("20368F6D-9BF1-410F-92A8-562305456F1B")]
    public partial class FilterListItem : IFilterListItem, ICloneable
    {
        public String Code { get; set; }

        public String Name { get; set; }

        public Boolean Circular { get; set; }

        /// <summary>
        /// Returns a copy of the filter entry.
        /// </summary>
        public Object Clone()
        {
            // Every field is a string or bool, so the memberwise copy shares no mutable state with
            // the source.
            return MemberwiseClone();
        }
    }
}
