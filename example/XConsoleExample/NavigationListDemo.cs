using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        partial void AddNavigationList(NavigationBarButtons buttons)
        {
            buttons.Add(new NavigationBarButton { Id = 10, Name = "Home", Page = new BasePage() });
            buttons.Add(new NavigationBarButton { Id = 20, Name = "Contacts", Page = new BasePage() });
        }
    }
}
