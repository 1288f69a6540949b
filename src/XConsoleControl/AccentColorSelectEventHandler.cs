/*
 * Parameterless delegate type that a handler implements for accent color selection.
 */
namespace XConsoleControl 
{
    public delegate void AccentColorSelectEventHandler();
}
