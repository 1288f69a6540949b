using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("68B39738-90AE-4E27-9FBF-97D247205A21")]
    public class QuestionTabs : Collection<QuestionTab>, IQuestionTabs
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator IQuestionTabs.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
