using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// The sides of an info view cell that get a border line. Each side is a bit, so sides combine
    /// with |; InfoViewCell.BorderInt is its int form.
    /// </summary>
    [Flags]
    [ComVisible(true)]
    public enum InfoViewCellBorder : int
    {
        None = 0x00,
        Left = 0x01,
        Top = 0x02,
        Right = 0x04,
        Bottom = 0x08,
        All = 0x0F
    }
}
