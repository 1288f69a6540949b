/*
 * Keeps two question sets in local lists and a questionnaire page with two tabs whose ids choose
 * between them. The tab select handler sets the page's Questions to the set for the selected tab.
 * Both sets are captured by that handler and reused on every switch. The tool bar, switch and
 * end-edit handlers only print or set actions.
 */
using System.Drawing;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// A questionnaire of two tabs; the host gives each tab's questions when it is selected.
        /// </summary>
        partial void AddQuestionnairePage(NavigationBarButtons buttons)
        {
            // Each Value matches its ValueType name: a string, an int for Integer, a DateTime for
            // Date and a bool for Boolean.
            Questions visit = new Questions {
                new Question { Id = "name", Title = "Name", ValueType = "String", Value = "Ann Smith" },
                new Question { Id = "age", Title = "Age", ValueType = "Integer", Value = 42 },
                new Question { Id = "visited", Title = "Date of visit", ValueType = "Date", Value = System.DateTime.Today },
                new Question { Id = "insured", Title = "Insured", ValueType = "Boolean", Value = true } };
            // Allergies has no starting value, only text and background colors.
            Questions habits = new Questions {
                new Question { Id = "smoker", Title = "Smoker", ValueType = "Boolean", Value = false },
                new Question { Id = "sport", Title = "Hours of sport a week", ValueType = "Double", Value = 2.5 },
                new Question { Id = "allergies", Title = "Allergies", ValueType = "String", TextColor = Color.DarkRed, BkColor = Color.MistyRose } };

            QuestionnairePageCom questionnaire = new QuestionnairePageCom();
            questionnaire.EnableClose = true;
            questionnaire.QuestionTabs.Add(new QuestionTab { Id = "visit", Text = "Visit" });
            questionnaire.QuestionTabs.Add(new QuestionTab { Id = "habits", Text = "Habits" });
            // Actions get a new set each time. Ids 603 and 604 have ParentId 602, which places
            // them under More.
            questionnaire.QuestionnaireToolBarPopulate += delegate
            {
                Print("QuestionnaireToolBarPopulate");
                questionnaire.Actions = new ActionBarButtons {
                    new ActionBarButton { Id = 601, Text = "Save answers", Visible = true, Enabled = true },
                    new ActionBarButton { Id = 602, Text = "More", Visible = true, Enabled = true },
                    new ActionBarButton { Id = 603, ParentId = 602, Text = "Print answers", Visible = true, Enabled = true },
                    new ActionBarButton { Id = 604, ParentId = 602, Text = "Send answers", Visible = true, Enabled = true } };
            };
            questionnaire.QuestionnaireToolBarButtonClick += actionId => Print("QuestionnaireToolBarButtonClick " + actionId);
            questionnaire.QuestionTabSelect += tabId =>
            {
                Print("QuestionTabSelect " + tabId);
                // Any tab id other than "visit" gets the habits set.
                questionnaire.Questions = tabId == "visit" ? visit : habits;
            };
            // Both handlers print the question's id and its current value.
            questionnaire.QuestionSwitch += item => Print("QuestionSwitch " + item.Id + " = " + item.Value);
            questionnaire.QuestionEndEdit += item => Print("QuestionEndEdit " + item.Id + " = " + item.Value);
            buttons.Add(new NavigationBarButton { Id = 600, Name = "Questionnaire", PageCom = questionnaire });
        }
    }
}
