using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("8C7A7251-5B57-4AC2-A939-EECF54205D9F")]
    public class NavigationBarButtons : Collection<NavigationBarButton>, INavigationBarButtons
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator INavigationBarButtons.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
