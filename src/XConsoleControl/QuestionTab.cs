/*
 * Holds a COM-visible question tab with an id and a text. Clone returns a shallow copy.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("9A15CFB2-0BDB-451f-B4AA-CF05ED485BA8")]
    public partial class QuestionTab : IQuestionTab, ICloneable
    {
        public String Id { get; set; }
        public String Text { get; set; }

        /// <summary>
        /// Returns a copy of the tab.
        /// </summary>
        public Object Clone()
        {
            // Both fields are strings, so the memberwise copy can be changed without touching the
            // source tab.
            return MemberwiseClone();
        }
    }
}
