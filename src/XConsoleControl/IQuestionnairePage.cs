/*
 * COM-visible contract for the questionnaire page: action buttons, question tabs and questions,
 * the current tab Id, and close and full-screen flags.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="QuestionnairePage"/> class.
    /// </summary>
    [Guid("6DEBD3F4-6F0E-4b78-9AF5-08C908127D71"), ComVisible(true)]
    public interface IQuestionnairePage
    {
        ActionBarButtons Actions { get; set; }
        QuestionTabs QuestionTabs { get; set; }
        Questions Questions { get; set; }
        /// <summary>
        /// The current tab Id is read-only here; SelectQuestionTab is the way to change it through
        /// this interface.
        /// </summary>
        String CurrentQuestionTabId { get; }
        Boolean EnableClose { get; set; }
        Boolean FullScreen { get; set; }

        void SelectQuestionTab(String tabId);
        void RepaintQuestions();
    }
}
