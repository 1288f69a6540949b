/*
 * Declares three event handler delegates and the COM-visible contract for the account page. The
 * page holds open, history and recently viewed account lists, a current account, action and option
 * bars, related data sections and an info view. Clients find, open and close accounts, enable or
 * select related data sections, and call the refresh methods to redraw the data view, header bar
 * or info view. Six members are read-only, among them the three account lists and the selected
 * row.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XConsoleControl
{
    #region Delegates

    public delegate void DataViewRowSelectEventHandler(DataViewRow row);
    public delegate void DataViewTipActivateEventHandler(DataViewRow row);
    /// <summary>
    /// Handlers receive the collection to fill, the account it describes and the current font size
    /// as a float, the same type as HeaderBarItem.TextFontSize.
    /// </summary>
    public delegate void HeaderBarPopulateEventHandler(HeaderBarItems items, Account item, float currentFontSize);

    #endregion

    /// <summary>
    /// Interface to <see cref="AccountPageCom"/> class.
    /// </summary>
    [Guid("7087861C-9876-4FEA-92FA-69A9D68F4DA2"), ComVisible(true)]
    public interface IAccountPage
    {
        ActionBarButtons Actions { get; set; }
		ActionBarButtons Options { get; set; }
        RelatedDataItems RelatedData { get; set; }
        InfoViewTabs InfoViewTabs { get; set; }
        Accounts Accounts { get; }
        Accounts HistoryAccounts { get; }
		Accounts RecentlyViewedAccounts { get; }
        Account CurrentAccount { get; set; }
        DataViewRow SelectedRow { get; }
		int MaxRecentlyViewed { get; set; }
		int CountRows { get; }
		int InfoViewHeight { get; set; }
        int TimelineLayoutInt { get; set; }
        int CurrentRelatedDataId { get; }
        bool ShowOverviewAsChart { get; set; }
        bool SortAscending { get; set; }
        bool MultiTabMode { get; set; }
        bool EnableClose { get; set; }
		bool ShowTabs { get; set; }
		bool HideNav { get; set; }      
		bool HideNew { get; set; }
        bool HideSearch { get; set; }
        bool FullScreen { get; set; }

        Account FindAccount(string code);
		bool OpenAccount(Account item, bool select = true);
		/// <summary>
		/// Both parameters are optional: when omitted, item is null and selectNext is true, so COM
		/// clients may call it with no arguments.
		/// </summary>
		void CloseAccount(Account item = null, bool selectNext = true);
		void CloseAllAccounts();
        void EnableAllRelatedData(bool enabled);
        void EnableRelatedData(int relatedDataId, bool enabled);
        void RefreshDataView();
        void RefreshHeaderBar();
        void RefreshInfoView();
        void SelectDataViewRow(int relatedDataId, object key);
        void SelectRelatedData(int relatedDataId);
    }
}
