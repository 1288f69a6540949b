using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("CA1AA77D-4D25-423C-9215-A2D474B27F14")]
    public class Accounts : Collection<Account>, IAccounts
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IAccounts.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
