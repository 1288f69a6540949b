using System;

//
// Events
//

// The base event for item trapping
internal delegate void ItemEventHandler(object sender, ItemEventArgs args);

/// <summary>
/// All fields are readonly, so they must be set in a constructor.
/// </summary>
internal class ItemEventArgs : System.EventArgs
{
	public readonly ActionBarButtonEventArgs	Item;
	public readonly TabStyle	Row;
	/// <summary>
	/// Handled is readonly, so handlers cannot set it after the event is raised.
	/// </summary>
	public readonly bool	Handled;
}
