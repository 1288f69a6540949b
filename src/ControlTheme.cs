/// <summary>
/// The theme of a drawing control; nothing reads it yet.
/// </summary>
internal class ControlTheme
{
}
