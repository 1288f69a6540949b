/*
 * COM-visible contract for an info view row: an Int32 TabId, its own InfoViewCells collection and
 * Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="InfoViewRow"/> class.
    /// </summary>
    [Guid("7A47B4B0-F9F0-4C6E-BFF8-850FECCFFFA9"), ComVisible(true)]
    public interface IInfoViewRow
    {
        Int32 TabId { get; set; }
        InfoViewCells Cells { get; set; }    

        Object Clone();
    }
}
