using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XConsoleControl
{
    /// <summary>
    /// <para>Account is an object in the XConsoleControl used to hold all infos necessary to show and edit a client account in the client account widget.</para>
    /// </summary>
    [Guid("82A1EBDA-0013-4895-AA32-CF1912340225"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public partial class Account : IAccount, ICloneable
    {
        #region vars

        /// <summary>
        /// Fields in this region are not read by the auto-properties below. Set values through the
        /// properties.
        /// </summary>
        private ImageView image;
        private int? defaultRelatedData;
        private DateTime birthdate;
        private string code;
        private string city;
        private string gender;
        private string phone;
        private string mobilePhone;
        private string name;
        private string description;
        private string street;
        private string zipCode;

        private bool infoViewExpanded;
        private bool showTimeline;

        #endregion Vars

        #region Props

        /// <summary>
        /// Gets or sets the birth date of the client account.
        /// </summary>
        public DateTime Birthdate { get; set; }

        /// <summary>
        /// Gets or sets the code of the client account.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the city of the client account.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// <para>Gets or sets the gender of the client account.</para>
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// Gets or sets the phone of the client account.
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the mobile phone number of the client account.
        /// </summary>
        public string MobilePhone { get; set; }

        /// <summary>
        /// Gets or sets the name of the client account.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description of the client account.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the street of the client account.
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets the zip of the client account.
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Gets or sets whether the client account entry in the client account widget is expanded.
        /// </summary>
        public bool InfoViewExpanded { get; set; }

        /// <summary>
        /// Gets or sets whether the timeline view is shown.
        /// </summary>
        public bool ShowTimeline { get; set; }

        /// <summary>
        /// <para>Sets the default timeline filter.</para>
        /// </summary>
        public int DefaultRelatedData { set; internal get; }

        /// <summary>
        /// <para>Gets or sets an image view of the client.</para>
        /// </summary>
        public ImageView Image { get; set; }

        /// <summary>
        /// Gets or sets the name of the icon shown beside the client account in the recently viewed menu.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets whether the icon of the client account is drawn in colour.
        /// </summary>
        public bool ColorEnable { get; set; }

        /// <summary>
        /// <para>Gets or sets extra values shown with the client account in the recently viewed menu.</para>
        /// </summary>
        public List<object> ExtraData { get; set; }

        #endregion Props

        #region Methods

        /// <summary>
        /// Returns a copy of the client account with its own image and extra data list.
        /// </summary>
        public object Clone()
        {
            Account objClone = (Account)MemberwiseClone();
            objClone.Image = Image?.Clone();
            if (ExtraData != null)
            {
                objClone.ExtraData = new List<object>(ExtraData);
            }
            return objClone;
        }

        #endregion Methods
    }
}
