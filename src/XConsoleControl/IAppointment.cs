/*
 * Declares the COM-visible contract for a calendar appointment: an Id, an author, account and
 * resource codes, contact details, subject, location, colours, an Int32 status, an image, a
 * tooltip and Clone returning Object.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Appointment"/> class.
    /// </summary>
    [Guid("743D7FED-3C0A-4129-AF29-64B316A007D2"), ComVisible(true)]
    public interface IAppointment
    {
        String Id { get; set; }
        String Author { get; set; }
        DateTime Birthdate { get; set; }
        Int32 BkColorRGB { get; set; }
        Int32 TextColorRGB { get; set; }
        String AccountCode { get; set; }
        String EndTime { get; set; }
        String FirstName { get; set; }
        String LastName { get; set; }
        String Location { get; set; }
        String MobilePhone { get; set; }
        ImageView Image { get; set; }
        String ResourceCode { get; set; }
        string ResourceType { get; set; }
    	/// <summary>
    	/// Only the start date is a DateTime. StartTime and EndTime are strings, so the time of day
    	/// travels as text apart from the date, and the appointment has no end date of its own.
    	/// </summary>
    	DateTime StartDate { get; set; }
        String StartTime { get; set; }
        Int32 Status { get; set; }
        String Subject { get; set; }
        String Telephone { get; set; }
        String ToolTipText { get; set; }

        Object Clone();
    }
}
