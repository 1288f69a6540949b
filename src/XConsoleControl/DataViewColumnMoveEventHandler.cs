/*
 * Delegate passing relatedDataId plus a column's old and new index.
 */
namespace XConsoleControl 
{
	public delegate void DataViewColumnMoveEventHandler(int relatedDataId, int oldIndex, int newIndex);
}
