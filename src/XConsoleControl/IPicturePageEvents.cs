using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM event source of <see cref="PicturePageCom"/> class.
    /// </summary>
    [Guid("B8E1D4A7-2C3F-4E5A-8B6C-3D7E9F0A1B02"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPicturePageEvents
    {
        [DispId(1)]
        void PictureToolBarPopulate();
        [DispId(2)]
        void PictureToolBarButtonClick(int actionId);
    }
}
