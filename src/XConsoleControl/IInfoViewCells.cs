/*
 * COM-visible list of InfoViewCell items, read by index, counted, enumerated and extended with
 * Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="InfoViewCells"/> class.
    /// </summary>
    [Guid("0D997946-1192-4FC3-92FB-5D661796FE99"), ComVisible(true)]
    public interface IInfoViewCells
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
        InfoViewCell this[int index] { get; }
        int Count { get; }
		void Add(InfoViewCell item);
	}
}
