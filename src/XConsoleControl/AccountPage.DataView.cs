/*
 * Builds and drives the account page's data view: a header bar with view buttons and three context
 * menus, an info view, and a grid panel that holds an overview above a timeline. The host supplies
 * all content through events. Each refresh creates fresh collections and raises DataViewPopulate,
 * HeaderBarPopulate or InfoViewPopulate with the current account, and none is raised while no
 * account is current. The shared state is currentAccount, relDataId (the current section),
 * selectedRow, dViRows, sortAscending and chartOverview. Most changes set one of these and then
 * call ShowDataView, which redraws both grids, the visible menu and the bar buttons from that
 * state. InitializeDataView must run before any refresh, because the refresh methods use the
 * controls and buttons it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace XConsoleControl
{
    /// <summary>
    /// The account's data view, related data, layouts, info view and header bar.
    /// </summary>
    public partial class AccountPage
    {
        #region  AccountPage data view
        /// <summary>
        /// These are the five header bar buttons. They are kept as fields so that ShowDataView can
        /// mark the layout buttons selected and ShowBarButtons can rewrite the text of the view and
        /// data buttons.
        /// </summary>
        private ActionBarButtonEventArgs timelineButton;
        private ActionBarButtonEventArgs overviewButton;
        private ActionBarButtonEventArgs viewButton;
        private ActionBarButtonEventArgs visibleButton;
        private ActionBarButtonEventArgs dataButton;

        /// <summary>
        /// Creates the data view, info view and header bar; called by the page's constructor.
        /// They sit in dataViewHost, which fills what the page's own bars leave: the header bar
        /// with the view buttons (menuHost) over the info view, over the overview and timeline.
        /// </summary>
        private void InitializeDataView()
        {
            menuHost = new ActionMenuHost();
            menuHost.Dock = DockStyle.Top;
            menuHost.Height = 50;
            menuHost.HeaderBarVisible = true;
            Strings strings = ResourceHolder.Strings;
            timelineButton = new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(strings.Timeline, UiResourceKeys.Timeline), Command = "SelectTimeline" };
            overviewButton = new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(strings.Summary, UiResourceKeys.Summary), Command = "SelectOverview" };
            // viewButton and dataButton get no text here, because ShowBarButtons writes it from
            // the sort direction and the current section.
            viewButton = new ActionBarButtonEventArgs { Command = "ShowMenuView" };
            visibleButton = new ActionBarButtonEventArgs { Text = ResourceHolder.GetText(strings.Filter, UiResourceKeys.Filter), Command = "ShowMenuVisible" };
            dataButton = new ActionBarButtonEventArgs { Command = "ShowMenuData" };
            menuHost.Buttons = new ButtonCollection { timelineButton, overviewButton, viewButton, visibleButton, dataButton };
            // The menView items are named with the Ascending, Descending and Chart constants, and
            // SelectViewItem switches on MenuItem.Name.
            menView = new ContextMenu();
            menView.MenuItems.Add(CreateMenuItem(Ascending, ResourceHolder.GetText(strings.SortAscending, UiResourceKeys.SortAscending), null, 0, SelectViewItem));
            menView.MenuItems.Add(CreateMenuItem(Descending, ResourceHolder.GetText(strings.SortDescending, UiResourceKeys.SortDescending), null, 0, SelectViewItem));
            menView.MenuItems.Add(CreateMenuItem(Chart, ResourceHolder.GetText(strings.Chart, UiResourceKeys.Chart), null, 0, SelectViewItem));
            // menVisible and menData start empty. ShowDataView refills menVisible on every redraw,
            // and CreateMenuData replaces menData.
            menVisible = new ContextMenu();
            menData = new ContextMenu();

            iViControl = new InfoView();
            iViControl.Dock = DockStyle.Top;
            // Tab select, expand and collapse are handled on the page. Cell clicks and edits are
            // only passed on to the host.
            iViControl.InfoViewTabSelect += iViControl_InfoViewTabSelect;
            iViControl.InfoViewExpand += iViControl_InfoViewExpand;
            iViControl.InfoViewCollapse += iViControl_InfoViewCollapse;
            iViControl.InfoViewCellClick += OnInfoViewCellClick;
            iViControl.InfoViewCellEndEdit += OnInfoViewCellEndEdit;

            dViControl = new GridPanel();
            dViControl.Dock = DockStyle.Fill;
            tmlControl = dViControl.Timeline;
            // Only the row change is handled here, where it updates the selection. The tip, resize
            // and move events go straight on to the host.
            tmlControl.CurrentRowChanged += tmlControl_CurrentRowChanged;
            tmlControl.TipActivate += OnDataViewTipActivate;
            tmlControl.ColumnResize += OnDataViewColumnResize;
            tmlControl.ColumnMove += OnDataViewColumnMove;
            overviewControl = new TimelineControlBase();
            overviewControl.Dock = DockStyle.Top;
            overviewControl.CellClick += overviewControl_CellClick;
            // The overview is docked at the top inside the grid panel, so it sits over the
            // timeline, which fills the rest of the panel.
            dViControl.Controls.Add(overviewControl);

            dataViewHost = new DataViewHost();
            dataViewHost.Dock = DockStyle.Fill;
            dataViewHost.Controls.Add(dViControl);
            dataViewHost.Controls.Add(iViControl);
            // Docking goes from the last control added to the first. menuHost therefore docks at
            // the top, iViControl docks under it, and dViControl fills what remains. BringToFront
            // puts the host first, so it docks last and fills only the room the page's other
            // docked controls leave.
            dataViewHost.Controls.Add(menuHost);
            Controls.Add(dataViewHost);
            dataViewHost.BringToFront();
            // From here on dViRows is never null, because each refresh swaps in a new collection.
            dViRows = new DataViewRows();
            ShowAccountData();
        }

        /// <summary>
        /// Shows the current account's data; called whenever CurrentAccount changes. The account
        /// opens on its DefaultRelatedData section when it names one.
        /// </summary>
        private void ShowAccountData()
        {
            // The selection is cleared first, so RefreshDataView finds no row of the previous
            // account to restore.
            selectedRow = null;
            // A DefaultRelatedData of 0 means none; in that case relDataId keeps the section of
            // the previous account.
            if (currentAccount != null && currentAccount.DefaultRelatedData != 0)
                relDataId = currentAccount.DefaultRelatedData;
            RefreshHeaderBar();
            RefreshInfoView();
            // The rows come last. ShowDataView, reached through RefreshDataView, replaces
            // relDataId if that section is not among the shown ones.
            RefreshDataView();
        }

        /// <summary>
        /// Asks the host for the current account's rows again; the selected row stays selected
        /// when a row with its section and key comes back.
        /// </summary>
        public void RefreshDataView()
        {
            DataViewRow selected = selectedRow;
            // A new collection is made on each call, so no rows from the last populate remain.
            // With no current account it stays empty.
            dViRows = new DataViewRows();
            if (currentAccount != null)
                OnDataViewPopulate(dViRows, currentAccount);
            // A match is found by section and key, so new row objects from the host can replace
            // the old ones. Example: a selected row of section 3 with key 42 is selected again if
            // the new rows hold section 3, key 42; otherwise selectedRow becomes null.
            selectedRow = selected == null ? null : FindRow(selected.RelatedDataId, selected.Key);
            ShowDataView();
        }

        public void RefreshHeaderBar()
        {
            HeaderBarItems items = new HeaderBarItems();
            // The host also receives the page's font size to size its items. Invalidate then
            // redraws the bar with the new items.
            if (currentAccount != null)
                OnHeaderBarPopulate(items, currentAccount, Font.Size);
            menuHost.HeaderBarItems = items;
            menuHost.Invalidate();
        }

        /// <summary>
        /// Asks the host for the current account's info rows again; the view is hidden while no
        /// account is current.
        /// </summary>
        public void RefreshInfoView()
        {
            InfoViewRows rows = new InfoViewRows();
            if (currentAccount != null)
                OnInfoViewPopulate(rows, currentAccount);
            // The page's tabs are passed again with each new set of rows.
            iViControl.Tabs = tabs;
            iViControl.Rows = rows;
            iViControl.Visible = currentAccount != null;
            // ShowInfoViewHeight reads currentAccount, so it runs only while an account is
            // current.
            if (currentAccount != null)
                ShowInfoViewHeight();
        }

        /// <summary>
        /// Selects the row of the section with that key (none when there is no such row) and
        /// shows its section.
        /// </summary>
        public void SelectDataViewRow(int relatedDataId, object key)
        {
            // relDataId changes only when a row is found. With no match the selection is cleared
            // and the current section stays, and ShowDataView hands the null selection to the
            // timeline.
            selectedRow = FindRow(relatedDataId, key);
            if (selectedRow != null)
                relDataId = relatedDataId;
            ShowDataView();
        }

        /// <summary>
        /// If this section has no rows and is not shown always, ShowDataView moves relDataId to the
        /// first shown section instead.
        /// </summary>
        public void SelectRelatedData(int relatedDataId)
        {
            ShowRelatedData(relatedDataId);
        }

        public void EnableRelatedData(int relatedDataId, bool enabled)
        {
            // The loop sets every section with the id, so an unknown id changes nothing but still
            // redraws. The host is not told here; SelectVisibleItem raises RelatedDataEnable
            // itself.
            foreach (RelatedData curr in relatedDataItems)
            {
                if (curr.Id == relatedDataId)
                    curr.Enabled = enabled;
            }
            ShowDataView();
        }

        public void EnableAllRelatedData(bool enabled)
        {
            // Disabling all sections empties ShownSections. relDataId then keeps its value, and
            // the timeline and overview get no sections.
            foreach (RelatedData curr in relatedDataItems)
            {
                curr.Enabled = enabled;
            }
            ShowDataView();
        }

        /// <summary>
        /// The timeline of all shown sections; the current account keeps the layout.
        /// </summary>
        private void SetInFullLayout()
        {
            // With no current account the call only redraws, and the compact layout stays, since
            // the full layout needs an account with ShowTimeline.
            if (currentAccount != null)
                currentAccount.ShowTimeline = true;
            ShowDataView();
        }

        /// <summary>
        /// The overview of the shown sections over the rows of the current one.
        /// </summary>
        private void SetInCompactLayout()
        {
            if (currentAccount != null)
                currentAccount.ShowTimeline = false;
            ShowDataView();
        }

        private void ShowRelatedData(int relatedDataId)
        {
            relDataId = relatedDataId;
            ShowDataView();
        }

        /// <summary>
        /// A check-marked item for each shown section; choosing one clicks SelectData with its id.
        /// </summary>
        private void CreateMenuData()
        {
            // The menu is replaced rather than cleared. Each item's delegate captures its own
            // button, so a click sends that section's Id as UserData through menuHost.CallCommand.
            menData = new ContextMenu();
            foreach (RelatedData section in ShownSections())
            {
                ActionBarButtonEventArgs button = new ActionBarButtonEventArgs { Command = "SelectData", UserData = section.Id };
                MenuItem item = CreateMenuItem(section.Id.ToString(), section.Caption, section.Abbreviation, section.Id, delegate { menuHost.CallCommand(button); });
                // CreateMenuItem stores a ChartStyle in Tag. Its Selected flag and icons mark the
                // current section for the owner-draw handlers, and other sections get empty icon
                // names.
                ChartStyle selData = (ChartStyle)item.Tag;
                selData.Selected = section.Id == relDataId;
                selData.LeftIcon = selData.Selected ? "check_mark.bmp" : "";
                selData.RightIcon = selData.Selected ? "check_mark_selected.bmp" : "";
                menData.MenuItems.Add(item);
            }
        }

        /// <summary>
        /// The sections of the view: the enabled ones that have rows, or are shown always.
        /// </summary>
        private List<RelatedData> ShownSections()
        {
            // With no sections an empty list is returned, so callers can use Count and indexing
            // without checks. Example: section 1 (enabled, 2 rows), section 2 (enabled, no rows,
            // ShowSectionAlways) and section 3 (disabled) give 1 and 2, in relatedDataItems order.
            if (relatedDataItems == null) return new List<RelatedData>();
            return relatedDataItems.Where(p => p.Enabled && (p.ShowSectionAlways || dViRows.Any(r => r.RelatedDataId == p.Id))).ToList();
        }

        private DataViewRow FindRow(int relatedDataId, object key)
        {
            // The first match wins. object.Equals compares boxed keys by type and value, so an int
            // key 42 matches only another int 42, and a null key matches a null key.
            return dViRows.FirstOrDefault(p => p.RelatedDataId == relatedDataId && Equals(p.Key, key));
        }

        /// <summary>
        /// Shows the rows: in the timeline all shown sections, in the compact layout the overview
        /// and the current section, which falls to the first shown one when its own is not shown.
        /// </summary>
        private void ShowDataView()
        {
            List<RelatedData> sections = ShownSections();
            // Example: with shown sections 4 and 7 and relDataId 2, section 4 becomes current.
            // With no shown sections relDataId is left alone.
            if (sections.Count > 0 && !sections.Any(p => p.Id == relDataId))
                relDataId = sections[0].Id;
            bool full = currentAccount != null && currentAccount.ShowTimeline;
            // In the full layout the timeline gets the page's TimelineLayout and all shown
            // sections. In the compact layout it is set to Wide and gets only the current section,
            // or an empty list when none is shown.
            tmlControl.Layout = full ? TimelineLayout : TimelineLayout.Wide;
            tmlControl.ShowRows(full ? sections : sections.FindAll(p => p.Id == relDataId), dViRows, sortAscending, selectedRow);
            // The overview is filled in both layouts and only hidden in the full one.
            overviewControl.ShowOverview(sections, dViRows, chartOverview, relDataId);
            overviewControl.Visible = !full;
            timelineButton.Selected = full;
            overviewButton.Selected = !full;
            // menVisible lists every section, shown or not, so disabled sections can be turned
            // back on. Each item is named by its id as text.
            menVisible.MenuItems.Clear();
            if (relatedDataItems != null)
            {
                foreach (RelatedData section in relatedDataItems)
                    menVisible.MenuItems.Add(CreateMenuItem(section.Id.ToString(), section.Caption, section.Abbreviation, section.Id, SelectVisibleItem));
            }
            ShowBarButtons();
        }

        /// <summary>
        /// The view button names the sort direction, the data button the current section.
        /// </summary>
        private void ShowBarButtons()
        {
            // Only an enabled section names the data button; otherwise the button shows the Items
            // text.
            RelatedData current = relatedDataItems == null ? null : relatedDataItems.FirstOrDefault(p => p.Id == relDataId && p.Enabled);
            viewButton.Text = sortAscending ? ResourceHolder.GetText(ResourceHolder.Strings.SortAscending, UiResourceKeys.SortAscending) : ResourceHolder.GetText(ResourceHolder.Strings.SortDescending, UiResourceKeys.SortDescending);
            dataButton.Text = current == null ? ResourceHolder.GetText(ResourceHolder.Strings.Items, UiResourceKeys.Items) : current.Caption;
            menuHost.Invalidate();
        }

        /// <summary>
        /// Expanded, the info view takes InfoViewHeight (160 when not set); collapsed, its tabs.
        /// </summary>
        private void ShowInfoViewHeight()
        {
            iViControl.Expanded = currentAccount.InfoViewExpanded;
            // The expanded state is stored on the account. A zero or negative infoViewHeight falls
            // back to 160, and collapsed uses the view's own CollapsedHeight.
            iViControl.Height = currentAccount.InfoViewExpanded ? (infoViewHeight > 0 ? infoViewHeight : 160) : iViControl.CollapsedHeight;
        }

        /// <summary>
        /// Each item is drawn by menuHost's shared measure and draw handlers, which read the
        /// ChartStyle in Tag. The name is what SelectViewItem switches on, and dataId is what
        /// SelectVisibleItem finds the section by. Icons are 14 by 14.
        /// </summary>
        private MenuItem CreateMenuItem(string name, string text, string littleText, int dataId, EventHandler click)
        {
            ChartStyle selItem = new ChartStyle();
            selItem.MainText = text;
            selItem.LittleText = littleText;
            selItem.DataId = dataId;
            selItem.IconWidth = 14;
            selItem.IconHeight = 14;
            selItem.ColorEnable = true;
            MenuItem mItem = new MenuItem();
            mItem.Text = text;
            mItem.Name = name;
            mItem.Tag = selItem;
            mItem.OwnerDraw = true;
            mItem.MeasureItem += new MeasureItemEventHandler(menuHost.menSelectCommon_MeasureItem);
            mItem.DrawItem += new DrawItemEventHandler(menuHost.menSelectCommon_DrawItem);
            mItem.Click += click;
            return mItem;
        }

        #endregion
        #region  AccountPage data view events management
        private void SelectViewItem(object sender, EventArgs e)
        {
            // Ascending and Descending set the sort and Chart toggles chartOverview. Any other
            // name only redraws.
            switch (((MenuItem)sender).Name)
            {
                case Ascending:
                    sortAscending = true;
                    break;
                case Descending:
                    sortAscending = false;
                    break;
                case Chart:
                    chartOverview = !chartOverview;
                    break;
            }
            ShowDataView();
        }

        /// <summary>
        /// Turns the section of the item on or off and tells the host.
        /// </summary>
        private void SelectVisibleItem(object sender, EventArgs e)
        {
            // The section is found by the DataId in the item's ChartStyle, the id menVisible was
            // built with.
            RelatedData section = relatedDataItems.First(p => p.Id == ((ChartStyle)((MenuItem)sender).Tag).DataId);
            EnableRelatedData(section.Id, !section.Enabled);
            // section.Enabled is read after EnableRelatedData, so the host receives the new state.
            OnRelatedDataEnable(section.Id, section.Enabled);
        }

        private void tmlControl_CurrentRowChanged(object sender, EventArgs e)
        {
            // The row's section becomes current, but only the bar buttons are redrawn, not the
            // grids. The host then receives the row.
            selectedRow = tmlControl.CurrentDataRow;
            relDataId = selectedRow.RelatedDataId;
            ShowBarButtons();
            OnDataViewRowSelect(selectedRow);
        }

        private void overviewControl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1 and is ignored. Each overview row carries its
            // RelatedData in Tag.
            if (e.RowIndex >= 0)
                ShowRelatedData(((RelatedData)overviewControl.Rows[e.RowIndex].Tag).Id);
        }

        private void iViControl_InfoViewTabSelect(InfoViewTab tab)
        {
            iViControl.CurrentTab = tab;
        }

        private void iViControl_InfoViewExpand()
        {
            // The state is stored on the account, so it follows the account when CurrentAccount
            // changes.
            currentAccount.InfoViewExpanded = true;
            ShowInfoViewHeight();
        }

        private void iViControl_InfoViewCollapse()
        {
            currentAccount.InfoViewExpanded = false;
            ShowInfoViewHeight();
        }
        #endregion
        #region  AccountPage data view raisers
        /// <summary>
        /// Each raiser calls the host's handler only when one is attached. With no DataViewPopulate
        /// handler the rows simply stay empty.
        /// </summary>
        private void OnDataViewPopulate(DataViewRows rows, Account account)
        {
            if (DataViewPopulate != null)
                DataViewPopulate(rows, account);
        }
        private void OnDataViewRowSelect(DataViewRow row)
        {
            if (DataViewRowSelect != null)
                DataViewRowSelect(row);
        }
        private void OnDataViewTipActivate(DataViewRow row)
        {
            if (DataViewTipActivate != null)
                DataViewTipActivate(row);
        }
        private void OnDataViewColumnResize(int relatedDataId, int oldWidth, int newWidth)
        {
            if (DataViewColumnResize != null)
                DataViewColumnResize(relatedDataId, oldWidth, newWidth);
        }
        private void OnDataViewColumnMove(int relatedDataId, int oldIndex, int newIndex)
        {
            if (DataViewColumnMove != null)
                DataViewColumnMove(relatedDataId, oldIndex, newIndex);
        }
        private void OnHeaderBarPopulate(HeaderBarItems items, Account account, float fontSize)
        {
            if (HeaderBarPopulate != null)
                HeaderBarPopulate(items, account, fontSize);
        }
        private void OnInfoViewPopulate(InfoViewRows rows, Account account)
        {
            if (InfoViewPopulate != null)
                InfoViewPopulate(rows, account);
        }
        private void OnInfoViewCellClick(InfoViewCell cell)
        {
            if (InfoViewCellClick != null)
                InfoViewCellClick(cell);
        }
        private void OnInfoViewCellEndEdit(InfoViewCell cell)
        {
            if (InfoViewCellEndEdit != null)
                InfoViewCellEndEdit(cell);
        }
        private void OnRelatedDataEnable(int relatedDataId, bool enabled)
        {
            if (RelatedDataEnable != null)
                RelatedDataEnable(relatedDataId, enabled);
        }
        #endregion
    }
}
