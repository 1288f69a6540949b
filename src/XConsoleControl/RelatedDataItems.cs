using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("4E3C6641-D1D1-4C2D-B297-070980BEF460")]
    public class RelatedDataItems : Collection<RelatedData>, IRelatedDataItems
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IRelatedDataItems.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
