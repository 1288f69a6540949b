/*
 * Delegate for adding an account; handlers return a bool to the caller.
 */
namespace XConsoleControl 
{
    public delegate bool AddAccountEventHandler(object sender, AddAccountEventArgs args);
}
