/*
 * COM-visible contract for a questionnaire question: an Id, a title, a value type name, an Object
 * value and tag, colours, and methods to reset or set the value and tag.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Question"/> class.
    /// </summary>
    [Guid("2D7A6C7A-146F-4b48-A944-68FD4E5BDFA6"), ComVisible(true)]
    public interface IQuestion
    {
		String Id { get; set; }
		String Title { get; set; }
		String ValueType { get; set; }
        Object Value { get; set; }
        Object Tag { get; set; }
        Int32 TextColorRGB { get; set; }
        Int32 BkColorRGB { get; set; }

        /// <summary>
        /// ResetValue and SetValue sit beside the Value property, giving COM clients method calls
        /// for changing the value.
        /// </summary>
        void ResetValue();
        void SetValue(Object value);
        void SetTag(Object tag);
        Object Clone();
    }
}
