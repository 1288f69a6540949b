/*
 * COM-visible list of QuestionTab items, read by index, counted, enumerated and extended with Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="QuestionTabs"/> class.
    /// </summary>
    [Guid("684AC926-3E68-4844-B847-F374234AC5F3"), ComVisible(true)]
    public interface IQuestionTabs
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
        QuestionTab this[int index] { get; }
        int Count { get; }
		void Add(QuestionTab item);
    }
}
