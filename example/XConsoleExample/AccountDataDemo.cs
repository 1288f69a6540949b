/*
 * Sets up an account page's two related-data sections and two info-view tabs, then hooks the
 * page's events. The three populate handlers fill the collection they are handed, using the
 * account they are handed. Ids set here tie rows to places: each data-view row's RelatedDataId
 * picks section 1 or 2, and each info-view row's TabId picks tab 1 or 2. The other handlers only
 * print what they receive.
 */
using System;
using System.Drawing;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// The account page's data: rows in two related-data sections, an info view with two tabs
        /// and a header over the account; each event of the page is printed.
        /// </summary>
        partial void AddAccountData(AccountPageCom page)
        {
            // Section ids 1 and 2 are the values the DataViewPopulate rows put in RelatedDataId,
            // so changing an id here needs the same change there.
            page.RelatedData = new RelatedDataItems
            {
                new RelatedData { Id = 1, Caption = "Visits", Abbreviation = "Vis", Enabled = true, BkColor = Color.SteelBlue, TextColor = Color.White, ColumnWidth = 300 },
                new RelatedData { Id = 2, Caption = "Invoices", Abbreviation = "Inv", Enabled = true, BkColor = Color.SeaGreen, TextColor = Color.White, ColumnWidth = 260, Style = RelatedDataStyle.Compact },
            };
            // Tab id 1 gets three columns, one fixed at 160 and two of equal width, which is the
            // same count as the cells in its first row below.
            InfoViewTab contact = new InfoViewTab { Id = 1, Caption = "Contact", DrawBadge = true };
            contact.AddFixedWidthColumn(160);
            contact.AddEqualWidthColumns(2);
            // Tab id 2 has one full-width column for its one-cell row.
            InfoViewTab notes = new InfoViewTab { Id = 2, Caption = "Notes" };
            notes.AddFullWidthColumn();
            page.InfoViewTabs = new InfoViewTabs { contact, notes };
            page.InfoViewHeight = 110;

            // The name is drawn two points above the font size handed in, so a size of 9 gives an
            // 11-point name, followed by the code in gray.
            page.HeaderBarPopulate += (items, account, fontSize) =>
            {
                Print("HeaderBarPopulate " + account.Code + " " + fontSize);
                items.Add(new HeaderBarItem { Text = account.Name, Bold = true, TextFontSize = fontSize + 2 });
                items.Add(new HeaderBarItem { Text = account.Code, TextColor = Color.DimGray });
            };
            page.DataViewPopulate += (rows, account) =>
            {
                Print("DataViewPopulate " + account.Code);
                // A fixed base time makes the sample rows the same on every run. Visits are 17
                // days apart and invoices 25 days apart, each invoice 2 days later in its cycle.
                DateTime start = new DateTime(2024, 1, 8, 9, 30, 0);
                // There are six visits, keys 100 to 105. Visit i lasts 30 + 5i minutes,
                // right-aligned, so i = 3 shows 45 min. Only even i get a third text, and the
                // fifth visit (i = 4) is disabled.
                for (int i = 0; i < 6; i++)
                    rows.Add(new DataViewRow { RelatedDataId = 1, Key = 100 + i, Date = start.AddDays(17 * i), Label = "Visit " + (i + 1), Text1 = "Dr. Miller", Text2 = (30 + 5 * i) + " min", Text2Alignment = (int)HorzAlignment.Right, Text3 = i % 2 == 0 ? "Follow-up booked" : null, ToolTipText = "Visit of " + account.Name, Disabled = i == 4 });
                // There are four invoices, keys 200 to 203, numbered 2401 to 2404. Invoice i shows
                // 80 + 15i, so the last shows 125.00 EUR, and it is dated 25i + 2 days after the
                // start.
                for (int i = 0; i < 4; i++)
                    rows.Add(new DataViewRow { RelatedDataId = 2, Key = 200 + i, Date = start.AddDays(25 * i + 2), Label = "Invoice " + (2401 + i), Text1 = (80 + 15 * i) + ".00 EUR" });
            };
            page.InfoViewPopulate += (rows, account) =>
            {
                Print("InfoViewPopulate " + account.Code);
                // The first row of tab 1 has three cells: a bold, selectable name with a right
                // border, an editable phone, and the city on a tinted background, all taken from
                // the account handed in.
                rows.Add(new InfoViewRow { TabId = 1, Cells = new InfoViewCells { new InfoViewCell { Caption = "Name", Text = account.Name, TextBold = true, Selectable = true, Border = InfoViewCellBorder.Right }, new InfoViewCell { Caption = "Phone", Text = account.Phone, Editable = true, Footer = "editable" }, new InfoViewCell { Caption = "City", Text = account.City, BkColor = Color.Honeydew } } });
                // The second row of tab 1 holds only the account code.
                rows.Add(new InfoViewRow { TabId = 1, Cells = new InfoViewCells { new InfoViewCell { Caption = "Code", Text = account.Code, Border = InfoViewCellBorder.Right } } });
                // The notes tab's only row holds the same fixed, editable text for every account.
                rows.Add(new InfoViewRow { TabId = 2, Cells = new InfoViewCells { new InfoViewCell { Caption = "Note", Text = "Prefers morning appointments.", Editable = true } } });
            };
            page.DataViewRowSelect += row => Print("DataViewRowSelect " + row.Label + " key " + row.Key);
            page.DataViewTipActivate += row => Print("DataViewTipActivate " + row.Label);
            // Resize and move report a section id with its old and new width or index. Nothing is
            // stored, so these values are only printed.
            page.DataViewColumnResize += (id, oldWidth, newWidth) => Print("DataViewColumnResize " + id + " " + oldWidth + " -> " + newWidth);
            page.DataViewColumnMove += (id, oldIndex, newIndex) => Print("DataViewColumnMove " + id + " " + oldIndex + " -> " + newIndex);
            page.RelatedDataEnable += (id, enabled) => Print("RelatedDataEnable " + id + " " + enabled);
            page.InfoViewCellClick += cell => Print("InfoViewCellClick " + cell.Caption);
            page.InfoViewCellEndEdit += cell => Print("InfoViewCellEndEdit " + cell.Caption + " " + cell.Text);
        }
    }
}
