using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#region Worktime classes
namespace XConsoleControl
{
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("8A3D8FC7-9CD1-45EF-BA6F-86A22A389DBA")]
    [ComVisible(true)]
    public partial class Worktime : IWorktime, ICloneable
    {
        /// <summary>
        /// The from and to times are kept as plain strings with no parsing or range check here.
        /// </summary>
        private string worktimeTimeFrom;
        private string worktimeTimeTo;
        /// <summary>
        /// Day is stored as given; nothing here limits it to a range.
        /// </summary>
        private int worktimeDay;

        public string TimeFrom
        {
            get { return worktimeTimeFrom; }
            set { worktimeTimeFrom = value; }
        }
        public string TimeTo
        {
            get { return worktimeTimeTo; }
            set { worktimeTimeTo = value; }
        }
        public int Day
        {
            get { return worktimeDay; }
            set { worktimeDay = value; }
        }
    }

    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("6CF562FB-ADA7-48B8-A325-BD4B2456BE4E")]
    [ComVisible(true)]
    public partial class Workweek : IWorkweek, ICloneable
    {
        /// <summary>
        /// The validity bounds are not checked against each other, so ValidFrom may come after
        /// ValidTo.
        /// </summary>
        DateTime worktimeValidFrom;
        DateTime worktimeValidTo;
        /// <summary>
        /// Worktimes may be null until it is assigned.
        /// </summary>
        Worktimes worktimeWorktimes;

        public DateTime ValidFrom
        {
            get { return worktimeValidFrom; }
            set { worktimeValidFrom = value; }
        }
        public DateTime ValidTo
        {
            get { return worktimeValidTo; }
            set { worktimeValidTo = value; }
        }
        public Worktimes Worktimes
        {
            get { return worktimeWorktimes; }
            set { worktimeWorktimes = value; }
        }
    }
}
#endregion
