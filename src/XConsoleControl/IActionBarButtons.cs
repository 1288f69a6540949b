/*
 * COM-visible list of ActionBarButton items, read by index, counted, enumerated and extended with
 * Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="ActionBarButtons"/> class.
    /// </summary>
    [Guid("679DF3B7-0CC0-44A6-84B4-E74C79EAD7F8"), ComVisible(true)]
    public interface IActionBarButtons
    {
        /// <summary>
        /// DispId -4 is the COM enumerator ID that makes For Each work for late-bound clients.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks the indexer as the default member.
        /// </summary>
        [DispId(0)]
        ActionBarButton this[int index] { get; }
        int Count { get; }
		void Add(ActionBarButton item);
    }
}
