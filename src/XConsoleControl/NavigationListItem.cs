using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1F3A4152-0018-4D2D-81C3-611703470CE8")]
    public partial class NavigationListItem : INavigationListItem, ICloneable
    {
        /// <summary>
        /// Child items, which make up the nested levels of the list.
        /// </summary>
        private NavigationListItems subitems;

        private ImageView image;

        private object tag;

        private string itemCode;

        private string title;

        private string subtitle;

        private string value;

        private string status;

        private bool isChecked;

        private bool expanded;

        private bool separator;

        private bool imageRightAligned;

        private bool criticalValue;

        private bool criticalStatus;

        private NavigationListItemStyle style;

        private Color textColor;

        private Color bkColor;

        /// <summary>
        /// Nesting depth of the item within the list.
        /// </summary>
        private int level;

        private bool isSelected;

        private bool isHovered;

        private bool isDrawn;

        private Rectangle bounds;

        public string ItemCode { get; set; }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        public string Value { get; set; }

        public string Status { get; set; }

        public bool Checked { get; set; }

        public bool Expanded { get; set; }

        public bool Separator { get; set; }

        public bool ImageRightAligned { get; set; }

        public bool CriticalValue { get; set; }

        public bool CriticalStatus { get; set; }

        public NavigationListItemStyle Style { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Integer form of Style, alongside the enum property.
        /// </summary>
        public int StyleInt { get; set; }

        public ImageView Image { get; set; }

        public Color TextColor { get; set; }

        public Color BkColor { get; set; }

        public NavigationListItems Subitems { get; set; }

        /// <summary>
        /// Read-only; reports whether the item can be expanded.
        /// </summary>
        internal bool IsExpandable { get; }

        /// <summary>
        /// Integer forms of BkColor and TextColor, alongside the Color properties.
        /// </summary>
        public int BkColorRGB { get; set; }

        public int TextColorRGB { get; set; }
    }
}
