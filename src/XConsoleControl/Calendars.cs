using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("65978225-AD5B-4E0E-A0A8-98F0B52D6484")]
    public class Calendars : Collection<Calendar>, ICalendars
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator ICalendars.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
