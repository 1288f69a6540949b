using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="QuestionTab"/> class.
    /// </summary>
    [Guid("119DF5C3-71C4-4231-8913-85DC9ACD6604"), ComVisible(true)]
    public interface IQuestionTab
    {
        /// <summary>
        /// The tab Id is a string matched by SelectQuestionTab and CurrentQuestionTabId.
        /// </summary>
        String Id { get; set; }
        String Text { get; set; }

        Object Clone();
    }
}
