/*
 * COM-visible contract for a filter entry with a code, a name, a Circular flag and Clone returning
 * Object.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="FilterListItem"/> class.
    /// </summary>
    [Guid("29FB0614-8041-4B63-9236-EA4609176DA4"), ComVisible(true)]
	public interface IFilterListItem
	{
		String Code { get; set; }
		String Name { get; set; }
		Boolean Circular { get; set; }

		Object Clone();
    }
}
