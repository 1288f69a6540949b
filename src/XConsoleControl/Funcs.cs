/*
 * Shared constants for a 24 by 24 pixel icon size and a static RequestImageResource event for the
 * assembly.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace XConsoleControl
{
    public class Funcs
    {
        internal const int IconWidth = 24;

        internal const int IconHeight = 24;

        private static RequestImageResourceEventHandler requestImageResource;

        internal static event RequestImageResourceEventHandler RequestImageResource;
    }
}
