using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="BasePageCom"/> class.
    /// </summary>
    [Guid("1DD3F280-B1FD-493F-8A59-1604115B503B"), ComVisible(true)]
	public interface IBasePage
	{
        /// <summary>
        /// Each page interface repeats these two members. COM interfaces here do not inherit from
        /// IBasePage.
        /// </summary>
        Boolean EnableClose { get; set; }
        Boolean FullScreen { get; set; }
    }
}
