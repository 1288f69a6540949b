using System.Windows.Forms;

/// <summary>
/// The panel of an account's related data sections; nothing places it yet.
/// </summary>
internal class RelatedDataPanel : UserControl
{
}
