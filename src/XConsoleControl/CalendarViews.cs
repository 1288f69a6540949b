/*
 * Calendar view modes, numbered implicitly from zero: Day, Week and Month.
 */
namespace XConsoleControl 
{
	public enum CalendarViews : int
	{
		Day,
		Week,
		Month
	}
}
