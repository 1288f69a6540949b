/*
 * Holds a COM-visible set of settable UI texts, one string property per caption, label or tooltip.
 * The texts cover views, sorting, display options, button tips, image commands and on/off labels.
 * The host fills them through IStrings, and each value stays null until assigned.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach these properties only through IStrings, not
    /// through a generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("07663209-F82C-4D1E-AA3F-149C81944FD9")]
    
    public class Strings : IStrings
    {
        private Collection<ResourceEntry> entries;

        /// <summary>
        /// Each property is a plain auto property with no default or validation, so an unassigned
        /// text reads as null.
        /// </summary>
        public String Timeline { get; set; }
        public String Summary { get; set; }
        public String Chart { get; set; }
        public String Filter { get; set; }
        public String SearchFor { get; set; }
        public String SortAscending { get; set; }
        public String SortDescending { get; set; }
        public String OptionCompact { get; set; }
        public String OptionCalendar { get; set; }
        public String OptionLine { get; set; }
        public String Modules { get; set; }
        public String Tabs { get; set; }
        public String Calendars { get; set; }
        public String RecentlyViewed { get; set; }

        #region richButton
            
        /// <summary>
        /// Tooltip texts for the command buttons, one per action.
        /// </summary>
        public String TipSearch { get; set; }
        public String TipNew { get; set; }
        public String TipEdit { get; set; }
        public String TipDelete { get; set; }
        public String TipClose { get; set; }
        public String TipCloseAll { get; set; }

        #region optionButton

        /// <summary>
        /// Labels for the option controls; the optionButton region nests inside richButton, and
        /// regions only fold the source, changing nothing at run time.
        /// </summary>
        public String Items { get; set; }
        public String Day { get; set; }
        public String Week { get; set; }
        public String Month { get; set; }
        public String Today { get; set; }
        public String TimeScale { get; set; }
        public String ShowPhotos { get; set; }
        public String MultiScheduleView { get; set; }
        public String GroupScheduleBy { get; set; }
        public String GroupByDate { get; set; }
        public String GroupByResource { get; set; }

        /// <summary>
        /// NoRows and FitImage still fall inside both regions.
        /// </summary>
        public String NoRows { get; set; }
        public String FitImage { get; set; }

        #endregion optionButton
        #endregion richButton

        #region Image

        /// <summary>
        /// Texts grouped under the Image region.
        /// </summary>
        public String ToDo { get; set; }
        public String PrintPreview { get; set; }
        public String ShowImageInfo { get; set; }
        public String ActionRefresh { get; set; }
        public String Brightness { get; set; }
        public String Contrast { get; set; }

        #endregion Image
        /// <summary>
        /// Quit and the properties below stand outside every region.
        /// </summary>
        public String Quit { get; set; }

        public String Expand { get; set; }
        public String Collapse { get; set; }
        public String InfoDetails { get; set; }

        /// <summary>
        /// On and Off are plain captions; nothing here ties them to a bool value.
        /// </summary>
        public String On { get; set; }
        public String Off { get; set; }
    }

}
