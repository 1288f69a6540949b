using System;
using System.Windows.Forms;

namespace XConsoleControl
{
    /// <summary>
    /// The account's data view, related data, layouts, info view and header bar.
    /// </summary>
    public partial class AccountPage
    {
        #region  AccountPage data view (placeholders until the account page data view issue)
        /// <summary>
        /// Creates the data view, info view and header bar; called by the page's constructor.
        /// </summary>
        private void InitializeDataView()
        {
        }

        /// <summary>
        /// Shows the current account's data; called whenever CurrentAccount changes.
        /// </summary>
        private void ShowAccountData()
        {
        }

        public void RefreshDataView()
        {
        }

        public void RefreshHeaderBar()
        {
        }

        public void RefreshInfoView()
        {
        }

        public void SelectDataViewRow(int relatedDataId, object key)
        {
        }

        public void SelectRelatedData(int relatedDataId)
        {
        }

        public void EnableRelatedData(int relatedDataId, bool enabled)
        {
        }

        public void EnableAllRelatedData(bool enabled)
        {
        }

        private void SetInFullLayout()
        {
        }

        private void SetInCompactLayout()
        {
        }

        private void ShowRelatedData(int relatedDataId)
        {
        }

        private void CreateMenuData()
        {
        }
        #endregion
    }
}
