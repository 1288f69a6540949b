namespace XConsoleControl
{
    /// <summary>
    /// The vertical counterpart of HorzAlignment, with the same two values.
    /// </summary>
    public enum VertAlignment : int
    {
        Top = 0,
        Bottom = 1,
    }
}
