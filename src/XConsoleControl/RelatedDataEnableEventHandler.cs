namespace XConsoleControl 
{
	/// <summary>
	/// The related data section that was enabled or disabled.
	/// </summary>
	public delegate void RelatedDataEnableEventHandler(int relatedDataId, bool enabled);
}
