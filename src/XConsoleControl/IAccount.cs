/*
 * Declares the COM-visible contract for an account record: personal, contact and address fields,
 * an image, two view flags and Clone, whose Object result callers must cast back to the account
 * type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to Account.
    /// </summary>
    [Guid("FD5CA312-FBD3-4424-BC26-618D40939D13"), ComVisible(true)]
    public interface IAccount
    {    
        DateTime Birthdate { get; set; }
		string Code { get; set; }
		string City { get; set; }
		ImageView Image { get; set; }
        string Gender { get; set; }
        string Phone { get; set; }
        string MobilePhone { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Street { get; set; }
        string ZipCode { get; set; }
		bool InfoViewExpanded { get; set; }
        bool ShowTimeline { get; set; }
        /// <summary>
        /// Setter only, so a client can assign this value but cannot read it back through the
        /// interface.
        /// </summary>
        int DefaultRelatedData { set; }

        object Clone();
    }
}
