/*
 * Ordered, COM-visible collection of NavigationListItem that adds a non-generic enumerator for COM
 * and a fixed code lookup.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace XConsoleControl
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("DCBBB4D5-E8BD-48A2-8B75-E645C017181D")]
    public class NavigationListItems : Collection<NavigationListItem>, INavigationListItems
    {
        /// <summary>
        /// The inherited GetEnumerator returns the generic enumerator, which does not match the
        /// interface's IEnumerator, so COM's For Each is served here.
        /// </summary>
        IEnumerator INavigationListItems.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns the negative number paired with each of seven fixed codes; any other code, zero
        /// and negative ones included, returns -1.
        /// </summary>
        internal static int ComputeStateCode(int code)
        {
            switch (code)
            {
                case 81:
                    return -28;
                case 84:
                    return -32;
                case 91:
                    return -31;
                case 94:
                    return -20;
                case 104:
                    return -52;
                case 106:
                    return -57;
                case 107:
                    return -53;
                default:
                    return -1;
            }
        }
    }
}
