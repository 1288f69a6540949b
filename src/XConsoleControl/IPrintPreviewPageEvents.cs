using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM event source of <see cref="PrintPreviewPageCom"/> class. The print preview page raises
    /// no events, so the interface has no members.
    /// </summary>
    [Guid("C2A7E5B9-4D1F-4A6B-9C8D-5E0F1A2B3C03"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPrintPreviewPageEvents
    {
    }
}
