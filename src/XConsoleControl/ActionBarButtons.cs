using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("6E576360-169D-4D33-9D1D-56DDC984340D")]
    public class ActionBarButtons : Collection<ActionBarButton>, IActionBarButtons
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IActionBarButtons.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
