/*
 * Adds a Contacts button with filters, check boxes and a badge, and a Reports button with two
 * child buttons, then hooks the console's list events. The populate handler answers only for
 * button 10 and rebuilds its items from a fixed table on each call, by filter and search text. The
 * tool bar handler always assigns a new, empty action set first, and fills it only while button 10
 * is current. The other list events only print.
 */
using System.Drawing;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// A button with a list of contacts (filters, check boxes, search, a tool bar) and a
        /// button whose children open on the sub bar.
        /// </summary>
        partial void AddNavigationList(NavigationBarButtons buttons)
        {
            FilterListItems filters = new FilterListItems();
            filters.Add(new FilterListItem { Code = "ALL", Name = "All contacts" });
            filters.Add(new FilterListItem { Code = "CUS", Name = "Customers" });
            filters.Add(new FilterListItem { Code = "SUP", Name = "Suppliers" });
            // Button 10 starts on filter ALL, which the populate handler treats as no filter. The
            // badge shows a fixed 4, the number of rows in the contact table.
            buttons.Add(new NavigationBarButton { Id = 10, Name = "Contacts", Page = new BasePage(), ListWidth = 380, Filters = filters, CurrentFilterCode = "ALL", ListHasCheckBoxes = true, ShowBadgeValue = true, BadgeValue = "4", BkColor = Color.LightSteelBlue });
            // Reports has no page of its own. Buttons 21 and 22 name it as their ParentId.
            buttons.Add(new NavigationBarButton { Id = 20, Name = "Reports" });
            buttons.Add(new NavigationBarButton { Id = 21, ParentId = 20, Name = "Daily", Page = new BasePage() });
            buttons.Add(new NavigationBarButton { Id = 22, ParentId = 20, Name = "Monthly", Page = new BasePage() });

            // These console events are shared by every button, so each populate handler in the
            // form checks the button id itself.
            console.NavigationListPopulate += Console_NavigationListPopulate;
            console.NavigationListItemSelect += (sender, item) => Print("NavigationListItemSelect " + ((NavigationBarButton)sender).Name + " " + item.ItemCode);
            console.NavigationListItemChange += (sender, item) => Print("NavigationListItemChange " + ((NavigationBarButton)sender).Name + " " + item.ItemCode);
            console.NavigationListItemExpand += (sender, item) => Print("NavigationListItemExpand " + item.ItemCode + " expanded=" + item.Expanded);
            console.NavigationListCheckBoxClick += (sender, item) => Print("NavigationListCheckBoxClick " + item.ItemCode + " checked=" + item.Checked);
            console.NavigationListSearch += (sender, text) => Print("NavigationListSearch \"" + text + "\"");
            console.NavigationListFilterSelect += (sender, code) => Print("NavigationListFilterSelect " + code);
            console.NavigationListRefresh += sender => Print("NavigationListRefresh " + ((NavigationBarButton)sender).Name);
            console.NavigationListToolBarPopulate += Console_NavigationListToolBarPopulate;
            console.NavigationListToolBarButtonClick += id => Print("NavigationListToolBarButtonClick " + id);
        }

        private void Console_NavigationListToolBarPopulate()
        {
            Print("NavigationListToolBarPopulate");
            ActionBarButtons actions = new ActionBarButtons();
            // The set is assigned before the id check, so any button other than 10 gets an empty
            // set rather than none.
            console.NavigationListActions = actions;
            if (console.CurrentNavigationBarButton.Id != 10) return;
            actions.Add(new ActionBarButton { Id = 1, Text = "New", Visible = true, Enabled = true });
            actions.Add(new ActionBarButton { Id = 2, Text = "Export", Visible = true, Enabled = true });
            // CSV and vCard have ParentId 2, which places them under Export.
            actions.Add(new ActionBarButton { Id = 3, ParentId = 2, Text = "CSV", Visible = true, Enabled = true });
            actions.Add(new ActionBarButton { Id = 4, ParentId = 2, Text = "vCard", Visible = true, Enabled = true });
        }

        /// <summary>
        /// The contacts of the filter whose name holds the search text; a company lists its people.
        /// </summary>
        private void Console_NavigationListPopulate(NavigationListItems items, NavigationBarButton button, string filterCode, string searchText)
        {
            // Every call is printed, for any button, before the id check.
            Print("NavigationListPopulate " + button.Name + " filter=" + filterCode + " search=\"" + searchText + "\"");
            if (button.Id != 10) return;
            // Each row holds, in order: code, filter code, name, city, balance and status.
            string[][] contacts = {
                new[] { "C1", "CUS", "Adler Tools", "Berlin", "1,200.00", "open" },
                new[] { "C2", "CUS", "Brook & Sons", "Leeds", "80.50", "paid" },
                new[] { "S1", "SUP", "Cobalt Paper", "Lyon", "-310.00", "overdue" },
                new[] { "S2", "SUP", "Dune Freight", "Porto", "0.00", "paid" },
            };
            foreach (string[] contact in contacts)
            {
                // Filter ALL keeps every row, while CUS or SUP keeps only rows whose second field
                // matches, so SUP gives S1 and S2.
                if (filterCode != "ALL" && filterCode != contact[1]) continue;
                // The name must contain the search text, ignoring case, and an empty or null
                // search keeps the row. With filter ALL and the search "PAPER", only S1 remains.
                if (!string.IsNullOrEmpty(searchText) && contact[2].IndexOf(searchText, System.StringComparison.OrdinalIgnoreCase) < 0) continue;
                // Only an overdue status marks an item critical, which here is S1.
                NavigationListItem item = new NavigationListItem { ItemCode = contact[0], Title = contact[2], Subtitle = contact[3], Value = contact[4], Status = contact[5], Style = NavigationListItemStyle.TwoTextRows, CriticalStatus = contact[5] == "overdue" };
                item.Subitems = new NavigationListItems();
                // Sub-item codes add .1 and .2 to the contact's code, giving C1.1 and C1.2 for C1.
                // Every contact gets the same two values.
                item.Subitems.Add(new NavigationListItem { ItemCode = contact[0] + ".1", Title = "Orders", Value = "3" });
                item.Subitems.Add(new NavigationListItem { ItemCode = contact[0] + ".2", Title = "Invoices", Value = "5" });
                items.Add(item);
            }
        }
    }
}
