/*
 * COM-visible list of FilterListItem items with count, enumeration, Add and a settable indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="FilterListItems"/> class.
    /// </summary>
    [Guid("A4FE3636-8B24-4827-87BE-CFA68E137B67"), ComVisible(true)]
	public interface IFilterListItems
	{
        /// <summary>
        /// DispId -4 is the COM enumerator ID that makes For Each work.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer the default member; its setter replaces the item at that
        /// position.
        /// </summary>
        [DispId(0)]
        FilterListItem this[int index] { get; set; }
        int Count { get; }
		void Add(FilterListItem item);
	}
}
