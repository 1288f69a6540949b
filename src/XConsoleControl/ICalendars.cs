/*
 * COM-visible list of Calendar items with count, enumeration, Add and a settable indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Calendars"/> class.
    /// </summary>
    [Guid("9DA1F814-B66B-4D59-AF22-6231655E49AF"), ComVisible(true)]
	public interface ICalendars
	{
        /// <summary>
        /// DispId -4 is the COM enumerator ID used for For Each.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer, with its getter and setter, the default member.
        /// </summary>
        [DispId(0)]
        Calendar this[int index] { get; set; }
        int Count { get; }
		void Add(Calendar item);
	}
}
