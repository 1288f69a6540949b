using System.Windows.Forms;

/// <summary>
/// The host of an account's data view; nothing places it yet.
/// </summary>
internal class DataViewHost : UserControl
{
}
