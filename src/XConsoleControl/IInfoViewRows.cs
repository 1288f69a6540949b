/*
 * COM-visible list of InfoViewRow items, read by index, counted, enumerated and extended with Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="InfoViewRows"/> class.
    /// </summary>
    [Guid("3821300D-8048-487B-B189-40829F72F69B"), ComVisible(true)]
    public interface IInfoViewRows
    {
        /// <summary>
        /// DispId -4 is the COM enumerator ID that lets script clients use For Each.
        /// </summary>
        [DispId(-4)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks the read-only indexer as the default member.
        /// </summary>
        [DispId(0)]
        InfoViewRow this[int index] { get; }
        int Count { get; }
        void Add(InfoViewRow item);
    }
}
