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

        public object Clone()
        {
            return MemberwiseClone();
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

        /// <summary>
        /// The copy gets its own Worktimes holding copies of the work times.
        /// </summary>
        public object Clone()
        {
            Workweek objClone = (Workweek)MemberwiseClone();
            if (worktimeWorktimes != null)
            {
                objClone.worktimeWorktimes = new Worktimes();
                foreach (Worktime objWorktime in worktimeWorktimes)
                {
                    objClone.worktimeWorktimes.Add((Worktime)objWorktime?.Clone());
                }
            }
            return objClone;
        }
    }
}
#endregion

namespace XConsoleControl
{
    /// <summary>
    /// The console control a host puts on its form.
    /// </summary>
    [ComVisible(true)]
    [Guid("5E0C7A3B-8F21-4D6A-9B3E-1C2D3E4F5A06")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class XConsole : UserControl
    {
        /// <summary>
        /// The strip of open accounts; null when there is none.
        /// </summary>
        public Tabs Tabs { get; set; }

        /// <summary>
        /// Placeholders until the console issue.
        /// </summary>
        public NavigationListItem NavigationListCurrentItem
        {
            get { return null; }
        }

        public void SelectPreviousNavigationBarButton()
        {
        }

        public void HiddenConsoleNavigationBar()
        {
        }

        public void VisibleConsoleNavigationBar()
        {
        }

        public void RefreshNavigationList()
        {
        }

        public void SelectNavigationListItemByCode(string itemCode)
        {
        }
    }
}
