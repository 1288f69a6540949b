/*
 * COM-visible list of NavigationListItem entries with count, enumeration, Add and a settable
 * indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="NavigationListItems"/> class.
    /// </summary>
    [Guid("0CFDB25A-7E83-4842-A449-50D9A52D0999"), ComVisible(true)]
	public interface INavigationListItems
	{
        /// <summary>
        /// DispId -4 is the COM enumerator ID that script clients use for For Each.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer the default member; its setter replaces the entry at that
        /// position.
        /// </summary>
        [DispId(0)]
        NavigationListItem this[int index] { get; set; }
        int Count { get; }
		void Add(NavigationListItem item);
	}
}
