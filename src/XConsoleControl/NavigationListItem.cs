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
        /// Integer form of Style; it reads and writes Style.
        /// </summary>
        public int StyleInt { get => (int)Style; set => Style = (NavigationListItemStyle)value; }

        public ImageView Image { get; set; }

        public Color TextColor { get; set; }

        public Color BkColor { get; set; }

        public NavigationListItems Subitems { get; set; }

        /// <summary>
        /// Read-only; reports whether the item can be expanded: it has sub-items.
        /// </summary>
        internal bool IsExpandable { get { return Subitems != null && Subitems.Count > 0; } }

        /// <summary>
        /// The file the item's picture is saved to; null or empty when it has none.
        /// </summary>
        public string MasterReferences { get; set; }

        /// <summary>
        /// If True, the file in MasterReferences is a placeholder and the picture is not saved to it.
        /// </summary>
        public bool MasterIsPlaceholder { get; set; }

        /// <summary>
        /// Whether the item is shown in dark colours; the console sets it from the button's
        /// ListDarkColor.
        /// </summary>
        internal bool IsDarkColor { get; set; }

        /// <summary>
        /// Integer forms of BkColor and TextColor as Win32 COLORREF values (0x00BBGGRR); setting one
        /// sets the Color with alpha 255.
        /// </summary>
        public int BkColorRGB { get => ColorTranslator.ToWin32(BkColor); set => BkColor = ColorTranslator.FromWin32(value); }

        public int TextColorRGB { get => ColorTranslator.ToWin32(TextColor); set => TextColor = ColorTranslator.FromWin32(value); }

        /// <summary>
        /// Sets Tag; the method form for hosts that cannot assign an object property.
        /// </summary>
        public void SetTag(object tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// Returns a copy with its own image and its own copies of the subitems. Tag is shared, not
        /// copied.
        /// </summary>
        public object Clone()
        {
            NavigationListItem objClone = (NavigationListItem)MemberwiseClone();
            objClone.Image = Image?.Clone();
            if (Subitems != null)
            {
                objClone.Subitems = new NavigationListItems();
                foreach (NavigationListItem objItem in Subitems)
                {
                    objClone.Subitems.Add((NavigationListItem)objItem?.Clone());
                }
            }
            return objClone;
        }
    }
}
