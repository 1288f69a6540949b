using System;
using XConsoleControl;

#region Globals

	internal sealed class ResourceHolder
	{
		internal static readonly Settings	Settings;		// Console settings
		internal static readonly Strings	Strings;		// Console static text

		/// <summary>
		/// The static constructor runs once, before the first access to the type. This gives each
		/// of the two fields a single instance.
		/// </summary>
		static ResourceHolder()
		{
			Settings	= new Settings();
			Strings		= new Strings();
		}

		/// <summary>
		/// The text of a label: the host's Strings text, or else its UiResourceKeys text, as in
		/// GetText(ResourceHolder.Strings.Quit, UiResourceKeys.Quit).
		/// </summary>
		internal static string GetText(string text, string key)
		{
			return string.IsNullOrEmpty(text) ? key : text;
		}
	}

	#endregion

	#region WindowHandleHolder

	internal class WindowHandleHolder : DisposableBase
	{
		/// <summary>
		/// This handle is reachable from derived classes and is expected to be released through
		/// DisposableBase.
		/// </summary>
		protected IntPtr Handle;       // Pointer to unmanaged resource.
	}

	#endregion
