using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="Workweek"/> class.
    /// </summary>
    [Guid("5F06D4C9-5059-4EA7-99ED-BE234A3AFD7F"), ComVisible(true)]
    public interface IWorkweek
    {
        DateTime ValidFrom { get; set; }
        DateTime ValidTo { get; set; }
        /// <summary>
        /// Worktimes is a concrete class type and must remain COM visible to marshal.
        /// </summary>
        Worktimes Worktimes { get; set; }

        Object Clone();
    }
}
