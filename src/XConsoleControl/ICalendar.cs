/*
 * COM-visible contract for one calendar: a name, an image, a background colour, a selection flag,
 * a resource code and type, its own Workweeks collection, and Clone returning Object.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Calendar"/> class.
    /// </summary>
    [Guid("D7CBA929-F602-4A47-8AA9-810A2426167D"), ComVisible(true)]
    public interface ICalendar
    {
        Int32 BkColorRGB { get; set; }
        Boolean Selected { get; set; }
        String Name { get; set; }
        ImageView Image { get; set; }
        String ResourceCode { get; set; }
        String ResourceType { get; set; }
        Workweeks Workweeks { get; set; }
        
        Object Clone();
    }
}
