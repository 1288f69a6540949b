/*
 * Declares the COM-visible contract for a navigation list entry: an item code, title, subtitle,
 * value and status texts with two critical flags, checked, expanded and separator states, an Int32
 * style, colours, an Object tag, an image and Clone.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="NavigationListItem"/> class.
    /// </summary>
    [Guid("37D49CD5-7455-483D-BAE1-5030F7D47177"), ComVisible(true)]
    public interface INavigationListItem
    {
        String ItemCode { get; set; }
        String Title { get; set; }
        String Subtitle { get; set; }
        String Value { get; set; }
        String Status { get; set; }
        Boolean Checked { get; set; }
        Boolean Expanded { get; set; }
        Boolean Separator { get; set; }
        Boolean ImageRightAligned { get; set; }
		Boolean CriticalValue { get; set; }
		Boolean CriticalStatus { get; set; }
        Int32 StyleInt { get; set; }
        Int32 TextColorRGB { get; set; }
        Int32 BkColorRGB { get; set; }
        Object Tag { get; set; }
        ImageView Image { get; set; }
        /// <summary>
        /// Subitems has the same collection type as its parent list, so entries can nest inside
        /// entries.
        /// </summary>
        NavigationListItems Subitems { get; set; }
        
        void SetTag(Object tag);
        Object Clone();
    }
}
