/*
 * COM-visible list of CommandBarButton items, read by index, counted, enumerated and extended with
 * Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="CommandBarButtons"/> class.
    /// </summary>
    [Guid("2B89FD97-63D2-45D2-8621-741A442E7B0F"), ComVisible(true)]
    public interface ICommandBarButtons
    {
		/// <summary>
		/// DispId -4 is the COM enumerator ID that lets script clients use For Each.
		/// </summary>
		[DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks the indexer as the default member.
        /// </summary>
        [DispId(0)]
		CommandBarButton this[int index] { get; }
        int Count { get; }
		void Add(CommandBarButton item);
    }
}
