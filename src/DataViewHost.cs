using System.Windows.Forms;

/// <summary>
/// The host of an account's data view: the header bar over the info view and the timeline.
/// </summary>
internal class DataViewHost : UserControl
{
}
