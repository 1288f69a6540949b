using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace XConsoleControl
{
    /// <summary>
    /// <para>Appointment is an object in the XConsoleControl which represents a single entry in the appointment book.</para>
    /// </summary>
    [Guid("E87CD3F3-D173-4CE3-AC9B-934F93EF9656"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public partial class Appointment : IAppointment, ICloneable
    {
        #region vars

        /// <summary>
        /// Fields in this region are not read by the auto-properties below, which keep their own
        /// hidden storage. Assigning a field does not change the matching property.
        /// </summary>
        private ImageView image;
        private string id;
        private string author;
        private DateTime birthdate;
        private Color bkColor;
        private Color textColor;
        private string accountCode;
        private string endTime;
        private string firstName;
        private string lastName;
        private string location;
        private string mobilePhone;
        private string resourceCode;
        private string resourceType;
        private DateTime startDate;
        private string startTime;
        private int status;
        private string subject;
        private string telephone;
        private string toolTipText;
        private int columnIndex;
        private int rowIndex;
        private int columnSpan;
        private int rowSpan;
        private int zOrder;
        private int layoutValue;
        private Region region;
        private Appointments owner;

        #endregion vars

        #region Props

        /// <summary>
        /// Gets or sets the ID of the appointment.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the author code of the appointment.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the Birthdate of the associated client account.
        /// </summary>
        public DateTime Birthdate { get; set; }

        /// <summary>
        /// Gets or sets the background color of the appointment.
        /// </summary>
        public Color BkColor { get; set; }

        /// <summary>
        /// Gets or sets the text color of the appointment.
        /// </summary>
        public Color TextColor { get; set; }

        /// <summary>
        /// Gets or sets the code of the associated client account of the appointment.
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// Gets or sets the end time of the appointment.
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// Gets or sets the first name of the associated client account.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the associated client account.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the location of the appointment.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the mobile phone of the associated client account.
        /// </summary>
        public string MobilePhone { get; set; }

        /// <summary>
        /// Gets or sets the resource code of the appointment.
        /// </summary>
        public string ResourceCode { get; set; }

        /// <summary>
        /// Gets or sets the resource type of the appointment.
        /// </summary>
        public string ResourceType { get; set; }

        /// <summary>
        /// Gets or sets the start date of the appointment.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the start time of the appointment.
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// <para>Gets or sets the status of the appointment.</para> 
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Gets or sets the subject of the appointment.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the phone of the associated client account.
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// Gets or sets the tooltip associated with the appointment.
        /// </summary>
        public string ToolTipText { get; set; }

        /// <summary>
        /// <para>Gets or sets the image view that is shown in in the appointment.</para>
        /// </summary>
        public ImageView Image { get; set; }

        /// <summary>
        /// The grid placement values start at zero after construction, so a new appointment sits at
        /// cell 0,0 with no extent until layout sets them.
        /// </summary>
        internal int ColumnIndex { get; set; }
        internal int RowIndex { get; set; }
        internal int ColumnSpan { get; set; }
        internal int RowSpan { get; set; }
        internal int ZOrder { get; set; }
        /// <summary>
        /// ColumnSpan is treated as an end column, not a count. For example, ColumnIndex 2 and
        /// ColumnSpan 5 give 3. If ColumnSpan is below ColumnIndex, the result is negative.
        /// </summary>
        internal int VisibleWidth { get { return ColumnSpan - ColumnIndex; } }
        /// <summary>
        /// RowSpan is likewise an end row. For example, RowIndex 4 and RowSpan 10 give 6. Equal
        /// values give 0.
        /// </summary>
        internal int VisibleHeight { get { return RowSpan - RowIndex; } } 
        /// <summary>
        /// The number of lanes the appointment's column is split into where appointments overlap;
        /// ZOrder is the lane it is drawn in.
        /// </summary>
        internal int Lanes { get; set; }

        /// <summary>
        /// Gets or sets the background color of the appointment as an RGB value.
        /// </summary>
        public int BkColorRGB { get => ColorTranslator.ToWin32(BkColor); set => BkColor = ColorTranslator.FromWin32(value); }

        /// <summary>
        /// Gets or sets the text color of the appointment as an RGB value.
        /// </summary>
        public int TextColorRGB { get => ColorTranslator.ToWin32(TextColor); set => TextColor = ColorTranslator.FromWin32(value); }

        #endregion Props

        #region Methods

        /// <summary>
        /// Returns a copy of the appointment with its own image.
        /// </summary>
        public object Clone()
        {
            Appointment objClone = (Appointment)MemberwiseClone();
            objClone.Image = Image?.Clone();
            objClone.region = region?.Clone();
            return objClone;
        }

        #endregion Methods
    }
}
