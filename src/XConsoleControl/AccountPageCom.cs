/*
 * Exposes AccountPage to COM: clients create the class by its Guid, call the IAccountPage members
 * and receive events through IAccountPageEvents. The constructor builds the page and also stores
 * it in the base class's page field. Events have no storage here; their add and remove accessors
 * go straight to the page's events, so handlers attached through COM are called by the page
 * itself. Properties and methods pass straight through without checks. The exception is
 * TimelineLayoutInt, which casts between int and TimelineLayout, and the cast accepts any int,
 * named value or not.
 */
using System.Runtime.InteropServices;

namespace XConsoleControl
{
	/// <summary>
	/// Defines a page showing client accounts: it creates its AccountPage, forwards every member to
	/// it, and the page's events reach the host as events of this class.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("2F928939-7589-4E30-85FF-65AFAB32F4B7"), ComSourceInterfaces(typeof(IAccountPageEvents))]
	public class AccountPageCom : BasePageCom, IAccountPage
	{
		/// <summary>
		/// objPage keeps the page typed as AccountPage for the forwarding members, while page holds
		/// the same instance for the base class.
		/// </summary>
		private AccountPage objPage;

		public AccountPageCom()
		{
			objPage = new AccountPage();
			// page is assigned in the constructor, so the base class has the page before any
			// member is called.
			page = objPage;
		}

		#region Events

		/// <summary>
		/// Subscribing here subscribes directly to the page's event. The delegates COM interop
		/// attaches for IAccountPageEvents therefore count as attached handlers in the page's
		/// raisers.
		/// </summary>
		public event DataViewPopulateEventHandler DataViewPopulate { add { objPage.DataViewPopulate += value; } remove { objPage.DataViewPopulate -= value; } }
		public event DataViewRowSelectEventHandler DataViewRowSelect { add { objPage.DataViewRowSelect += value; } remove { objPage.DataViewRowSelect -= value; } }
		public event DataViewTipActivateEventHandler DataViewTipActivate { add { objPage.DataViewTipActivate += value; } remove { objPage.DataViewTipActivate -= value; } }
		public event DataViewColumnResizeEventHandler DataViewColumnResize { add { objPage.DataViewColumnResize += value; } remove { objPage.DataViewColumnResize -= value; } }
		public event DataViewColumnMoveEventHandler DataViewColumnMove { add { objPage.DataViewColumnMove += value; } remove { objPage.DataViewColumnMove -= value; } }
		public event HeaderBarPopulateEventHandler HeaderBarPopulate { add { objPage.HeaderBarPopulate += value; } remove { objPage.HeaderBarPopulate -= value; } }
		public event InfoViewPopulateEventHandler InfoViewPopulate { add { objPage.InfoViewPopulate += value; } remove { objPage.InfoViewPopulate -= value; } }
		public event InfoViewCellClickEventHandler InfoViewCellClick { add { objPage.InfoViewCellClick += value; } remove { objPage.InfoViewCellClick -= value; } }
		public event InfoViewCellEndEditEventHandler InfoViewCellEndEdit { add { objPage.InfoViewCellEndEdit += value; } remove { objPage.InfoViewCellEndEdit -= value; } }
		public event SearchClickEventHandler SearchClick { add { objPage.SearchClick += value; } remove { objPage.SearchClick -= value; } }
		public event NewClickEventHandler NewClick { add { objPage.NewClick += value; } remove { objPage.NewClick -= value; } }
		public event AccountEventHandler EditClick { add { objPage.EditClick += value; } remove { objPage.EditClick -= value; } }
		public event AccountEventHandler DeleteClick { add { objPage.DeleteClick += value; } remove { objPage.DeleteClick -= value; } }
		public event InfoClickEventHandler InfoClick { add { objPage.InfoClick += value; } remove { objPage.InfoClick -= value; } }
		public event AccountEventHandler HistoryAdd { add { objPage.HistoryAdd += value; } remove { objPage.HistoryAdd -= value; } }
		public event ActionBarPopulateEventHandler AccountToolBarPopulate { add { objPage.AccountToolBarPopulate += value; } remove { objPage.AccountToolBarPopulate -= value; } }
		public event ActionBarButtonClickEventHandler AccountToolBarButtonClick { add { objPage.AccountToolBarButtonClick += value; } remove { objPage.AccountToolBarButtonClick -= value; } }
		public event ActionBarPopulateEventHandler AccountOptionBarPopulate { add { objPage.AccountOptionBarPopulate += value; } remove { objPage.AccountOptionBarPopulate -= value; } }
		public event ActionBarButtonClickEventHandler AccountOptionBarButtonClick { add { objPage.AccountOptionBarButtonClick += value; } remove { objPage.AccountOptionBarButtonClick -= value; } }
		public event RelatedDataEnableEventHandler RelatedDataEnable { add { objPage.RelatedDataEnable += value; } remove { objPage.RelatedDataEnable -= value; } }

		#endregion

		#region Properties

		public ActionBarButtons Actions { get => objPage.Actions; set => objPage.Actions = value; }

		public ActionBarButtons Options { get => objPage.Options; set => objPage.Options = value; }

		public RelatedDataItems RelatedData { get => objPage.RelatedData; set => objPage.RelatedData = value; }

		public InfoViewTabs InfoViewTabs { get => objPage.InfoViewTabs; set => objPage.InfoViewTabs = value; }

		/// <summary>
		/// Accounts, HistoryAccounts and RecentlyViewedAccounts have no setter, so COM clients can
		/// read the page's collections but not replace them.
		/// </summary>
		public Accounts Accounts { get => objPage.Accounts; }

		public Accounts HistoryAccounts { get => objPage.HistoryAccounts; }

		public Accounts RecentlyViewedAccounts { get => objPage.RecentlyViewedAccounts; }

		public Account CurrentAccount { get => objPage.CurrentAccount; set => objPage.CurrentAccount = value; }

		/// <summary>
		/// SelectedRow, CountRows and CurrentRelatedDataId are read-only here. SelectDataViewRow
		/// and SelectRelatedData are the ways to change the selection and the section.
		/// </summary>
		public DataViewRow SelectedRow { get => objPage.SelectedRow; }

		public int MaxRecentlyViewed { get => objPage.MaxRecentlyViewed; set => objPage.MaxRecentlyViewed = value; }

		public int CountRows { get => objPage.CountRows; }

		public int InfoViewHeight { get => objPage.InfoViewHeight; set => objPage.InfoViewHeight = value; }

		/// <summary>
		/// The int form of the page's TimelineLayout.
		/// </summary>
		public int TimelineLayoutInt { get => (int)objPage.TimelineLayout; set => objPage.TimelineLayout = (TimelineLayout)value; }

		public int CurrentRelatedDataId { get => objPage.CurrentRelatedDataId; }

		public bool ShowOverviewAsChart { get => objPage.ShowOverviewAsChart; set => objPage.ShowOverviewAsChart = value; }

		public bool SortAscending { get => objPage.SortAscending; set => objPage.SortAscending = value; }

		public bool MultiTabMode { get => objPage.MultiTabMode; set => objPage.MultiTabMode = value; }

		/// <summary>
		/// new hides the base class's EnableClose, so COM reads and writes the page's value.
		/// FullScreen is hidden the same way.
		/// </summary>
		public new bool EnableClose { get => objPage.EnableClose; set => objPage.EnableClose = value; }

		public bool ShowTabs { get => objPage.ShowTabs; set => objPage.ShowTabs = value; }

		public bool HideNav { get => objPage.HideNav; set => objPage.HideNav = value; }

		public bool HideNew { get => objPage.HideNew; set => objPage.HideNew = value; }

		public bool HideSearch { get => objPage.HideSearch; set => objPage.HideSearch = value; }

		public new bool FullScreen { get => objPage.FullScreen; set => objPage.FullScreen = value; }

		#endregion

		#region Methods

		public Account FindAccount(string code)
		{
			return objPage.FindAccount(code);
		}

		/// <summary>
		/// The optional parameters give COM callers defaults: select is true, and for CloseAccount
		/// item is null and selectNext is true.
		/// </summary>
		public bool OpenAccount(Account item, bool select = true)
		{
			return objPage.OpenAccount(item, select);
		}

		public void CloseAccount(Account item = null, bool selectNext = true)
		{
			objPage.CloseAccount(item, selectNext);
		}

		public void CloseAllAccounts()
		{
			objPage.CloseAllAccounts();
		}

		/// <summary>
		/// Neither enable method raises RelatedDataEnable. Only the page's visible menu reports a
		/// change to the host.
		/// </summary>
		public void EnableAllRelatedData(bool enabled)
		{
			objPage.EnableAllRelatedData(enabled);
		}

		public void EnableRelatedData(int relatedDataId, bool enabled)
		{
			objPage.EnableRelatedData(relatedDataId, enabled);
		}

		/// <summary>
		/// Each refresh raises the matching populate event (DataViewPopulate, HeaderBarPopulate or
		/// InfoViewPopulate) while the call runs, and only when an account is current.
		/// </summary>
		public void RefreshDataView()
		{
			objPage.RefreshDataView();
		}

		public void RefreshHeaderBar()
		{
			objPage.RefreshHeaderBar();
		}

		public void RefreshInfoView()
		{
			objPage.RefreshInfoView();
		}

		/// <summary>
		/// Nothing is selected when no row has this section and key, and the current section
		/// changes only on a match.
		/// </summary>
		public void SelectDataViewRow(int relatedDataId, object key)
		{
			objPage.SelectDataViewRow(relatedDataId, key);
		}

		/// <summary>
		/// An id whose section is not shown falls back to the first shown section.
		/// </summary>
		public void SelectRelatedData(int relatedDataId)
		{
			objPage.SelectRelatedData(relatedDataId);
		}

		#endregion
	}
}
