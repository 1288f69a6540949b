using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XConsoleControl
{
    /// <summary>
    /// The strip of open accounts shown by XConsole.
    /// </summary>
    [ComVisible(true)]
    [Guid("2B6D9E41-7C3A-4F85-A1D2-9E8F7A6B5C07")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class Tabs : UserControl
    {
        /// <summary>
        /// Placeholder until the account page issue.
        /// </summary>
        public int Count
        {
            get { return 0; }
        }
    }
}
