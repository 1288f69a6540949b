/*
 * Declares the COM interface of one work time span: from and to times as strings, a day number,
 * and an Object-returning Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Worktime"/> class.
    /// </summary>
    [Guid("BA5473A3-CAEE-4B21-959B-2AAE3FFFA187"), ComVisible(true)]
    public interface IWorktime
    {
        String TimeFrom { get; set; }
        String TimeTo { get; set; }
        Int32 Day { get; set; }

        Object Clone();
    }
}
