using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("B23108F3-D639-4D15-82B1-D9D92AA66816")]
    public class DataViewRows : Collection<DataViewRow>, IDataViewRows
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IDataViewRows.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
