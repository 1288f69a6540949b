namespace XConsoleControl 
{
	/// <summary>
	/// Asks a listener for the image of the given resource name; null when it has none.
	/// </summary>
	internal delegate System.Drawing.Image RequestImageResourceEventHandler(string name);
}
