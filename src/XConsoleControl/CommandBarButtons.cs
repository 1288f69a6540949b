using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("ECD65F9F-0DE2-4445-98E8-3A6202260964")]
    public class CommandBarButtons : Collection<CommandBarButton>, ICommandBarButtons
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator ICommandBarButtons.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
