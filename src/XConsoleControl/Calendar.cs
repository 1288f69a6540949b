using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace XConsoleControl
{
    /// <summary>
    /// <para>Calendar is an object in the XConsoleControl which is used a container for Appointments.</para>
    /// </summary>
    [Guid("4C9A750F-99BE-4592-AE00-F8759FE92D9C"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public partial class Calendar : ICalendar, ICloneable
    {
        #region vars

        /// <summary>
        /// Fields in this region are not read by the auto-properties below. Set values through the
        /// properties.
        /// </summary>
        private ImageView image;

        private Color bkColor;
        private bool selected;

        private string name;
        private string resourceCode;
        private string resourceType;

        private Workweeks workweeks;

        #endregion vars

        #region Props

        /// <summary>
        /// Gets or sets the background color of the calendar.
        /// </summary>
        public Color BkColor { get; set; }

        /// <summary>
        /// Gets or sets whether the calendar is to be drawn in a selected state.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Gets or sets the name of calendar.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// <para>Gets or sets an image view of the calendar.</para>
        /// </summary>
        public ImageView Image { get; set; }

        /// <summary>
        /// <para>Gets or sets the resource code of the calendar.</para>
        /// </summary>
        public string ResourceCode { get; set; }

        /// <summary>
        /// <para>Gets or sets the resource type of the calendar.</para>
        /// </summary>
        public string ResourceType { get; set; }

        /// <summary>
        /// <para>Gets or sets the workweek associated with the calendar.</para>
        /// </summary>
        public Workweeks Workweeks { get; set; }

        /// <summary>
        /// Gets or sets the background color of the calendar as an RGB value.
        /// </summary>
        public int BkColorRGB { get => ColorTranslator.ToWin32(BkColor); set => BkColor = ColorTranslator.FromWin32(value); }

        #endregion Props

        #region Methods

        /// <summary>
        /// Returns a copy of the calendar with its own image and its own copies of the workweeks.
        /// </summary>
        public object Clone()
        {
            Calendar objClone = (Calendar)MemberwiseClone();
            objClone.Image = Image?.Clone();
            if (Workweeks != null)
            {
                objClone.Workweeks = new Workweeks();
                foreach (Workweek objWorkweek in Workweeks)
                {
                    objClone.Workweeks.Add((Workweek)objWorkweek?.Clone());
                }
            }
            return objClone;
        }

        #endregion Methods
    }
}
