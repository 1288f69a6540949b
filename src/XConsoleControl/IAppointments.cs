/*
 * COM-visible list of Appointment items with count, enumeration, Add and an indexer that can also
 * replace items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Appointments"/> class.
    /// </summary>
    [Guid("89CE3AB5-F73E-4E09-B654-B42906E1EAB6"), ComVisible(true)]
    public interface IAppointments
    {
        /// <summary>
        /// DispId -4 is the COM enumerator ID used by For Each in script clients.
        /// </summary>
        [DispId(-4)]
		IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member; the setter lets a client replace the item at an
        /// index in place.
        /// </summary>
        [DispId(0)]
        Appointment this[int index] { get; set; }
        int Count { get; }
		void Add(Appointment item);
	}
}
