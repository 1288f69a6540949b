/*
 * Holds the data of one action bar button for COM hosts: its ids, text, tip, state flags, colour,
 * image and the pages it belongs to, with an integer form of the colour and a copy that owns its
 * image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// The ActionBarButton class represents a single button within the ActionBar.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("82FCB505-25C3-41B4-91A7-47B91855CE80")]
    public partial class ActionBarButton : IActionBarButton, ICloneable
    {
        private BasePageCom pageCom;

        private ImageView image;

        private int id;

        private int parentId;

        private string text;

        private string toolTipText;

        private BasePage page;

        private bool isChecked;

        private bool isEnabled;

        private bool isVisible;

        private bool isPressed;

        private bool showImageOnly;

        private bool firstRightAligned;

        private bool drawSeparator;

        private bool overflow;

        private Color bkColor;

        private bool circular;

        public int Id { get; set; }

        public int ParentId { get; set; }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        public BasePage Page { get; set; }

        public bool Checked { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        public bool Pressed { get; set; }

        public bool ShowImageOnly { get; set; }

        public bool FirstRightAligned { get; set; }

        public bool DrawSeparator { get; set; }

        public bool Overflow { get; set; }

        public Color BkColor { get; set; }

        public bool Circular { get; set; }

        public ImageView Image { get; set; }

        internal int IsHidden { get; }

        public BasePageCom PageCom { get; set; }

        /// <summary>
        /// BkColor as a Win32 COLORREF value (0x00BBGGRR); setting it sets BkColor with alpha 255.
        /// </summary>
        public int BkColorRGB { get => ColorTranslator.ToWin32(BkColor); set => BkColor = ColorTranslator.FromWin32(value); }

        /// <summary>
        /// Returns a copy with its own image; the pages are shared, not copied.
        /// </summary>
        public object Clone()
        {
            ActionBarButton objClone = (ActionBarButton)MemberwiseClone();
            // A null image stays null in the copy; every other field, the pages included, is
            // copied as a value or reference by MemberwiseClone.
            objClone.Image = Image?.Clone();
            return objClone;
        }
    }
}
