/*
 * COM-visible list of RelatedData sections, read by index, counted, enumerated and extended with
 * Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="RelatedDataItems"/> class.
    /// </summary>
    [Guid("2671133F-BFEA-4559-AC1C-3812ADA6B2F5"), ComVisible(true)]
    public interface IRelatedDataItems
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
        RelatedData this[int index] { get; }
        int Count { get; }
		void Add(RelatedData item);
    }
}
