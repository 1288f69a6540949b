using System.Collections.ObjectModel;

/// <summary>
/// The group items of a bar: the history shown beside the back arrow.
/// </summary>
internal class ItemCollection : Collection<NavigationGroupItem>
{
}
