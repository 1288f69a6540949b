using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("FF261B71-5844-4510-A3A7-53602020271A")]
    public class ButtonGroups : Collection<ButtonGroup>, IButtonGroups
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IButtonGroups.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
