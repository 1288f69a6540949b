using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM-visible collection of Workweek objects. No interface is declared for it, so COM hosts
    /// reach it through the non-generic IList and IEnumerable that Collection implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("49F8CDD7-317B-40DF-B0F3-FFA7A694BFA2")]
    public class Workweeks : Collection<Workweek>
    {
    }
}
