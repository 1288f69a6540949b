using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("28AE13CC-AD41-4335-AEA0-C3370A76DC99")]
    public class Appointments : Collection<Appointment>, IAppointments
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IAppointments.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
