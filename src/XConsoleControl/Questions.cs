using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("F1CBE369-DB39-4CDA-B559-5599E4077FFD")]
    public class Questions : Collection<Question>, IQuestions
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IQuestions.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
