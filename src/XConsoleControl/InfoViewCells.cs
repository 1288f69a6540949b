using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("F1A7443A-5258-4316-A068-5D6C076EBC21")]
    public class InfoViewCells : Collection<InfoViewCell>, IInfoViewCells
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IInfoViewCells.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
