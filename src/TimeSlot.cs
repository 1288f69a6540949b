/*
 * Holds one slot's day, hour and minute, with a title, description and grid place; Date reads and
 * writes the date field.
 */
using System;

class TimeSlot
{
    private DateTime date;

    private string title;

    private string description;

    private int row;

    private int column;

    private int width;

    private int height;

    public int Hour { get; set; }

    public int Minute { get; set; }

    /// <summary>
    /// The day of the slot.
    /// </summary>
    internal DateTime Date { get { return date; } set { date = value; } }
}
