/*
 * COM-visible list of NavigationBarButton items, read by index, counted, enumerated and extended
 * with Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="NavigationBarButtons"/> class.
    /// </summary>
    [Guid("BA3B5CF6-AE7A-4263-827A-136C41C41A83"), ComVisible(true)]
    public interface INavigationBarButtons
    {
        /// <summary>
        /// DispId -4 is the COM enumerator ID that lets late-bound clients use For Each.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks the read-only indexer as the default member.
        /// </summary>
        [DispId(0)]
        NavigationBarButton this[int index] { get; }
        int Count { get; }
		void Add(NavigationBarButton item);
    }
}
