using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("51C88E34-4CD0-438F-B4DA-8140AB48B83E")]
    public partial class InfoViewRows : Collection<InfoViewRow>, IInfoViewRows, ICloneable
        {
            /// <summary>
            /// The inherited GetEnumerator returns the generic enumerator, which does not match the
            /// interface's IEnumerator, so COM's For Each is served here.
            /// </summary>
            IEnumerator IInfoViewRows.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// Returns a new collection holding a copy of each row.
            /// </summary>
            public object Clone()
            {
                InfoViewRows objClone = new InfoViewRows();
                foreach (InfoViewRow objRow in this)
                {
                    objClone.Add((InfoViewRow)objRow?.Clone());
                }
                return objClone;
            }
        }
}
