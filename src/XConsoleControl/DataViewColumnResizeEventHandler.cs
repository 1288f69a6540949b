/*
 * Delegate passing relatedDataId plus a column's old and new width.
 */
namespace XConsoleControl 
{
	public delegate void DataViewColumnResizeEventHandler(int relatedDataId, int oldWidth, int newWidth);
}
