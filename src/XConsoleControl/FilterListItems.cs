using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("FFB4ACFC-201D-4944-9205-E31CA0112C76")]
    public class FilterListItems : Collection<FilterListItem>, IFilterListItems
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IFilterListItems.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
