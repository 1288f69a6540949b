/*
 * COM-visible list of ButtonGroup items, read by index, counted, enumerated and extended with Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="ButtonGroups"/> class.
    /// </summary>
    [Guid("6853F6A3-93F3-4B46-89E6-C671FA8189D6"), ComVisible(true)]
	public interface IButtonGroups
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
        ButtonGroup this[int index] { get; }
        int Count { get; }
		void Add(ButtonGroup item);
	}
}
