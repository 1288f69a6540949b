/*
 * Checks the data objects a host builds and reads: a NavigationListItems collection walked through
 * its interface enumerator and indexer, a cloned item changed apart from its source, and the int
 * forms of colours and style. The int colour keeps red in the low byte, then green, then blue, so
 * 0x00336699 reads as red 0x99, green 0x66, blue 0x33.
 */
using System.Collections;
using System.Drawing;
using XConsoleControl;
using Xunit;

public class DataObjectTests
{
    /// <summary>
    /// The host fills a collection, walks it as For Each does, clones an item and changes the
    /// copy, and sets a colour and a style through their int forms.
    /// </summary>
    [Fact]
    public void HostFillsEnumeratesClonesAndSetsColours()
    {
        NavigationListItems objItems = new NavigationListItems();
        NavigationListItem objItem = new NavigationListItem { ItemCode = "A1", Title = "First" };
        objItem.Subitems = new NavigationListItems();
        objItem.Subitems.Add(new NavigationListItem { ItemCode = "A1.1" });
        objItems.Add(objItem);
        objItems.Add(new NavigationListItem { ItemCode = "A2" });

        int intCount = 0;
        // Only top-level items are counted: A1.1 sits in A1's Subitems, so the count is 2, not 3.
        IEnumerator objEnumerator = ((INavigationListItems)objItems).GetEnumerator();
        while (objEnumerator.MoveNext())
            intCount++;
        Assert.Equal(2, intCount);
        Assert.Equal("A2", ((INavigationListItems)objItems)[1].ItemCode);

        NavigationListItem objCopy = (NavigationListItem)objItem.Clone();
        objCopy.Title = "Changed";
        // The original still holding one subitem shows that the copy has its own Subitems
        // collection.
        objCopy.Subitems.Add(new NavigationListItem());
        Assert.Equal("First", objItem.Title);
        Assert.Single(objItem.Subitems);

        objItem.BkColorRGB = 0x00336699;
        Assert.Equal(Color.FromArgb(255, 0x99, 0x66, 0x33), objItem.BkColor);
        objItem.TextColor = Color.FromArgb(255, 1, 2, 3);
        Assert.Equal(0x030201, objItem.TextColorRGB);
        objItem.StyleInt = 2;
        Assert.Equal(NavigationListItemStyle.ThreeTextRows, objItem.Style);
        Calendar objCalendar = new Calendar { BkColorRGB = 0x00336699 };
        Assert.Equal(Color.FromArgb(255, 0x99, 0x66, 0x33), objCalendar.BkColor);
    }
}
