/*
 * COM-visible list of InfoViewTab items, read by index, counted, enumerated and extended with Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="InfoViewTabs"/> class.
    /// </summary>
    [Guid("B6AEBD56-A4CA-4fdd-A4A5-196E6E9E771A"), ComVisible(true)]
    public interface IInfoViewTabs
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
        InfoViewTab this[int index] { get; }
        int Count { get; }
		void Add(InfoViewTab item);
	}
}
