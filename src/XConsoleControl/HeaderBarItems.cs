using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("0C3B1BEE-37BC-42DC-8A69-2887139E192C")]
    public class HeaderBarItems : Collection<HeaderBarItem>, IHeaderBarItems
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IHeaderBarItems.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
