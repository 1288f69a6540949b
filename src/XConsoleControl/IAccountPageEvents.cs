/*
 * Declares the IDispatch event interface that COM hosts implement to receive page events; each
 * call arrives late-bound by the DispId on its method, so a host's sink is matched by number
 * rather than by vtable order.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// COM event source of the account page (one method for each public event of AccountPage)
    /// and of the questionnaire page, which sources it too.
    /// </summary>
    [Guid("D4B9F6C1-5E2A-4B7C-AD9E-6F1A2B3C4D04"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAccountPageEvents
    {
        /// <summary>
        /// DispIds run from 1 to 25 without gaps; changing one breaks any host already bound to the
        /// old number.
        /// </summary>
        [DispId(1)]
        void DataViewPopulate(DataViewRows rows, Account item);
        [DispId(2)]
        void DataViewRowSelect(DataViewRow row);
        [DispId(3)]
        void DataViewTipActivate(DataViewRow row);
        /// <summary>
        /// Both the old and the new width are passed, so the host can tell the change without
        /// keeping its own copy.
        /// </summary>
        [DispId(4)]
        void DataViewColumnResize(int relatedDataId, int oldWidth, int newWidth);
        [DispId(5)]
        void DataViewColumnMove(int relatedDataId, int oldIndex, int newIndex);
        [DispId(6)]
        void HeaderBarPopulate(HeaderBarItems items, Account item, float currentFontSize);
        [DispId(7)]
        void InfoViewPopulate(InfoViewRows rows, Account item);
        [DispId(8)]
        void InfoViewCellClick(InfoViewCell cell);
        [DispId(9)]
        void InfoViewCellEndEdit(InfoViewCell cell);
        /// <summary>
        /// cancel is passed by reference, so a value the host assigns to it is returned to the code
        /// that raised the event.
        /// </summary>
        [DispId(10)]
        void SearchClick(ref bool cancel);
        [DispId(11)]
        void NewClick();
        [DispId(12)]
        void EditClick(Account item);
        [DispId(13)]
        void DeleteClick(Account item);
        [DispId(14)]
        void InfoClick(Account item);
        [DispId(15)]
        void HistoryAdd(Account item);
        [DispId(16)]
        void AccountToolBarPopulate();
        [DispId(17)]
        void AccountToolBarButtonClick(int actionId);
        [DispId(18)]
        void AccountOptionBarPopulate();
        [DispId(19)]
        void AccountOptionBarButtonClick(int actionId);
        [DispId(20)]
        void RelatedDataEnable(int relatedDataId, bool enabled);
        /// <summary>
        /// The methods from here on carry the questionnaire page's events.
        /// </summary>
        [DispId(21)]
        void QuestionSwitch(Question item);
        [DispId(22)]
        void QuestionEndEdit(Question item);
        [DispId(23)]
        void QuestionTabSelect(string tabId);
        [DispId(24)]
        void QuestionnaireToolBarPopulate();
        [DispId(25)]
        void QuestionnaireToolBarButtonClick(int actionId);
    }
}
