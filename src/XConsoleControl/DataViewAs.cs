/*
 * Data view display modes with explicit values: Summary, Timeline and Chart.
 */
namespace XConsoleControl 
{
    public enum DataViewAs : int
    {
        Summary	= 0,
        Timeline = 1,
        Chart = 2
        
    }
}
