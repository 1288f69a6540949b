using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM event source of <see cref="StartPageCom"/> class.
    /// </summary>
    [Guid("A5F3C0D2-6B0E-4C1F-9E43-2F6D1B7C8E01"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IStartPageEvents
    {
        [DispId(1)]
        void CommandBarButtonClick(int commandId);
    }
}
