/*
 * COM-visible list of HeaderBarItem entries. It has no Count member, so clients walk it with the
 * enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="HeaderBarItems"/> class.
    /// </summary>
    [Guid("B0E0FDFB-0859-40A2-A716-BF381078BBC5"), ComVisible(true)]
    public interface IHeaderBarItems
    {
        /// <summary>
        /// DispId -4 is the COM enumerator ID that supports For Each.
        /// </summary>
        [DispId(-4)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks the read-only indexer as the default member.
        /// </summary>
        [DispId(0)]
        HeaderBarItem this[int index] { get; }
        void Add(HeaderBarItem item);
    }
}
