/*
 * COM-visible list of DataViewRow items, read by index, counted, enumerated and extended with Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="DataViewRows"/> class.
    /// </summary>
    [Guid("13DBB575-97C8-4E39-B4D8-23F2C71DAC6C"), ComVisible(true)]
    public interface IDataViewRows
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
        DataViewRow this[int index] { get; }
        int Count { get; }
        void Add(DataViewRow item);
    }
}
