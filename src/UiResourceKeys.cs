/*
 * Holds the fallback text for console labels, tips and options. ResourceHolder.GetText returns one
 * of these values when the host's Strings text for the same label is null or empty, so each value
 * can appear on screen as it stands. All of them are compile-time string constants.
 */
using System;

#region Console Keywords (static text)

internal static class UiResourceKeys
{
	// General use static text
	public	const	string	Timeline			= "Timeline";	// Scheduling option
	public	const	string	Summary				= "Summary";	// Summary option
	public	const	string	Chart				= "Chart";
	public	const	string	Filter				= "Filter";
	public	const	string	SearchFor			= "SearchFor"; // Search option
	public	const	string	SortAscending		= "SortAscending";
	public	const	string	SortDescending		= "SortDescending";
	public	const	string	OptionCompact		= "OptionCompact";
	public	const	string	OptionCalendar		= "OptionCalendar";
	public	const	string	OptionLine			= "OptionLine";
	public	const	string	Modules				= "Modules";
	public	const	string	Tabs				= "Tabs";
	public	const	string	Calendars			= "Calendars";
	public	const	string	RecentlyViewed		= "RecentlyViewed";
	public	const	string	TipSearch			= "TipSearch";
	public	const	string	TipNew				= "TipNew";
	public	const	string	TipEdit				= "TipEdit";
	public	const	string	TipDelete			= "TipDelete";
	public	const	string	TipClose			= "TipClose";
	public	const	string	TipCloseAll			= "TipCloseAll";
	public	const	string	Items				= "Items";

	public	const	string	Day					= "Day";
	public	const	string	Week				= "Week";
	public	const	string	Month				= "Month";
	public	const	string	Today				= "Today";
	public	const	string	TimeScale			= "TimeScale";
	public	const	string	ShowPhotos			= "ShowPhotos";
	public	const	string	MultiScheduleView	= "MultiScheduleView";
	public	const	string	GroupScheduleBy		= "GroupScheduleBy";
	public	const	string	GroupByDate			= "GroupByDate";
	public	const	string	GroupByResource		= "GroupByResource";
	public	const	string	NoRows				= "NoRows";
	public	const	string	FitImage			= "FitImage";
	public	const 	string	ToDo				= "ToDo";
	public	const	string	PrintPreview		= "PrintPreview";
	public	const	string	ShowImageInfo		= "ShowImageInfo";
	public	const	string	ActionRefresh		= "ActionRefresh";
	public	const	string	Brightness			= "Brightness";
	public	const	string	Contrast			= "Contrast";
	public	const	string	Quit				= "Quit";
	public	const	string	Expand				= "Expand";
	public	const	string	Collapse			= "Collapse";
	/// <summary>
	/// This value differs from its identifier by a space, and GetText shows it with that space when
	/// no host text is given.
	/// </summary>
	public	const	string	InfoDetails			= "Info Details";
	public	const 	string	On					= "On";
	public 	const 	string	Off					= "Off";

	#endregion
}
