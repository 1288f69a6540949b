using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("51C88E34-4CD0-438F-B4DA-8140AB48B83E")]
    public partial class InfoViewRows : Collection<InfoViewRow>, IInfoViewRows, ICloneable
        {
        }
}
