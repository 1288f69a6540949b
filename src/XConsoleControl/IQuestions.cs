/*
 * COM-visible list of Question items with count, enumeration, Add and a settable indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Questions"/> class.
    /// </summary>
    [Guid("C668F5F4-25EF-4689-A59D-D72C6753D9AD"), ComVisible(true)]
    public interface IQuestions
    {
        /// <summary>
        /// DispId -4 is the COM enumerator ID that lets script clients use For Each.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the settable indexer the default member.
        /// </summary>
        [DispId(0)]
        Question this[int index] { get; set; }
        int Count { get; }
		void Add(Question item);
    }
}
