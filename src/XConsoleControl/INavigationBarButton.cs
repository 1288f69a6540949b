/*
 * Declares the COM-visible contract for a navigation bar button. Besides Id, ParentId, name,
 * colour, width and image, it carries a list panel setup: checkbox, multi-select, dark-colour and
 * width options, a FilterListItems collection with a current filter code, and search text. It also
 * links to a page object and holds badge and visibility flags, plus Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="NavigationBarButton"/> class.
    /// </summary>
    [Guid("9E5EDC07-8325-4281-B099-D7B7B37F7CB7"), ComVisible(true)]
    public interface INavigationBarButton
    {
        Int32 Id { get; set; }
		String Name { get; set; }
		Int32 ParentId { get; set; }
        Int32 BkColorRGB { get; set; }
        Int32 FixedWidth { get; set; }
		String CurrentFilterCode { get; set; }
        Boolean ListHasCheckBoxes { get; set; }
        Boolean ListMultipleSelection { get; set; }
        /// <summary>
        /// Write-only: the dark-colour option can be set but not read back through this interface.
        /// </summary>
        Boolean ListDarkColor { set; }
        Int32 ListWidth { get; set; }
        String CurrentSearchText { get; set; }
        /// <summary>
        /// The current filter is held as a code string in CurrentFilterCode, apart from this
        /// collection.
        /// </summary>
        FilterListItems Filters { get; set; }
		BasePageCom PageCom { get; set; }
		ImageView Image { get; set; }
        String BadgeValue { get; set; }
        Boolean ShowBadgeValue { get; set; }
        Boolean IsHidden { get; set; }
        Boolean ShowFiltersAsTabs { get; set; }
        Boolean EnableSearch { get; set; }
        Boolean FooterToolBarMinimized { get; set; }

        Object Clone();
    }
}
