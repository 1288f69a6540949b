using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM-visible collection of Worktime objects. No interface is declared for it, so COM hosts
    /// reach it through the non-generic IList and IEnumerable that Collection implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("C489904B-9B3B-49A2-A9A8-9E8CFDE908AC")]
    public class Worktimes : Collection<Worktime>
    {
    }
}
