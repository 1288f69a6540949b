/*
 * COM-visible list of Account items, read by position, counted and enumerated, with Add as its
 * only mutator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Accounts"/> class.
    /// </summary>
    [Guid("292ECBEC-884D-4032-8C0E-6DDA01B4AFCE"), ComVisible(true)]
	public interface IAccounts
	{
        /// <summary>
        /// DispId -4 is the standard COM enumerator ID, which lets script clients loop over the
        /// list with For Each.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer the default member, so COM clients can index the object
        /// directly.
        /// </summary>
        [DispId(0)]
		Account this[int index] { get; }
        int Count { get; }
		void Add(Account item);
	}
}
