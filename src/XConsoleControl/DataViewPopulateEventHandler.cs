/*
 * Delegate that fills a DataViewRows collection for the given Account.
 */
namespace XConsoleControl 
{
	public delegate void DataViewPopulateEventHandler(DataViewRows rows, Account item);
}
