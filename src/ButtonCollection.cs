using System.Collections.ObjectModel;

/// <summary>
/// The buttons of a bar, in the order they are laid out.
/// </summary>
internal class ButtonCollection : Collection<ActionBarButtonEventArgs>
{
}
