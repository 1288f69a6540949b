/*
 * Declares P/Invoke bindings to uxtheme, kernel32, gdi32 and user32 functions, the sequential
 * structures they marshal, and a set of integer constants. Every member is a constant, a static
 * extern method or a nested struct, so callers use them through the class name. Several calls hand
 * out native handles that must be freed by their partner call: OpenThemeData by CloseThemeData,
 * GetDC by ReleaseDC, a gesture handle by CloseGestureInfoHandle and a GDI object by DeleteObject.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

#region General Windows API Interops

internal class NativeMethods
{
	public const int Constant01 = 794;
	public const int Constant02 = 281;
	public const int Constant03 = 282;
	public const int Constant04 = 1;
	public const int Constant05 = 2;
	public const int Constant06 = 4;
	public const int Constant07 = 1;
	public const int Constant08 = 1;
	public const int Constant09 = 2;
	public const int Constant10 = 4;
	public const int Constant11 = 8;
	public const int Constant12 = 16;
	public const int Constant13 = 1;
	public const int Constant14 = 1;
	public const int Constant15 = 2;
	public const int Constant16 = 3;
	public const int Constant17 = 4;
	public const int Constant18 = 5;
	public const int Constant19 = 6;
	public const int Constant20 = 7;
	#region "Dll Imports"

	#region "Application States"
	[DllImport( "uxtheme.dll", CharSet = CharSet.Unicode )]
	public static extern IntPtr OpenThemeData( IntPtr hWnd, string classes );

	[DllImport( "uxtheme.dll" )]
	public static extern Boolean IsAppThemed();

	[DllImport( "uxtheme.dll" )]
	public static extern int CloseThemeData( IntPtr hTheme );

	/// <summary>
	/// Multiplies number by numerator and divides by denominator through a 64-bit intermediate,
	/// rounding the result, and returns -1 on overflow or a zero denominator; for example
	/// MulDiv(10, 96, 72) gives 13, since 960 / 72 is 13.33.
	/// </summary>
	[DllImport( "kernel32.dll" )]
	public static extern int MulDiv( int number, int numerator, int denominator );
	#endregion

	#region "GDI32"
	[DllImport( "gdi32.dll" )]
	public static extern bool DeleteObject( IntPtr hObject );
	#endregion

	#region "Windows API"
	
	/// <summary>
	/// System.Drawing.Point holds two ints, matching the native POINT layout, so it is passed by
	/// value.
	/// </summary>
	[DllImport("user32.dll")]
	public static extern IntPtr WindowFromPoint(Point p); 

	[DllImport("user32.dll")]
	public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

	[DllImport("user32.dll")]
	public static extern bool IsIconic(IntPtr hWnd);

	/// <summary>
	/// The device context returned here must be handed back with ReleaseDC on the same window
	/// handle.
	/// </summary>
	[DllImport("user32.dll")]
	public static extern IntPtr GetDC(IntPtr hWnd);

	[DllImport("user32.dll")]
	public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

	// Receives client window dimension value
	[StructLayout( LayoutKind.Sequential )]
	public struct NativeRect
	{ 
		public int Left; 
		public int Top; 
		public int Right; 
		public int Bottom;
	} 

	/// <summary>
	/// Left and Top of the client rectangle are always zero, so Right and Bottom give the client
	/// width and height.
	/// </summary>
	[DllImport( "user32.dll" )]
	public static extern bool GetClientRect( IntPtr hWnd, out NativeRect Rect );

	// Windows Touch Gestures

	[StructLayout( LayoutKind.Sequential )]
	public struct NativePoint
	{
		/// <summary>
		/// Two 16-bit fields, matching the native short point layout used for gesture locations.
		/// </summary>
		public short X;
		public short Y;
	}

	[StructLayout (LayoutKind.Sequential)] 
	public struct GestureInfo
	{ 
		/// <summary>
		/// Must be set to the marshalled size of GestureInfo before GetGestureInfo is called, or
		/// the call fails.
		/// </summary>
		public int  Size;
		public int  Flags; 
		public int  Id; 
		public IntPtr  Target; 
		[MarshalAs (UnmanagedType.Struct)]
		public NativePoint Location; 
		public int InstanceId; 
		public int SequenceId; 
		public long  Arguments; 
		public int  ExtraArgsSize;
	}
	[DllImport( "user32.dll" )]
	public static extern bool GetGestureInfo( IntPtr hGestureInfo, ref GestureInfo gestureInfo );

	// Close a gesture information handle. 
	// When you have finished with the gesture information handle you should close it to free the internal memory used.
	[DllImport("user32.dll")]
	public static extern bool CloseGestureInfoHandle(IntPtr hGestureInfo);

	/// <summary>
	/// SetGestureConfig takes one of these by reference, with cbSize the size of a GestureConfig;
	/// Want and Block are bit masks for the gesture named by Id.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GestureConfig
	{ 
		public int Id;	// gesture ID 
		public int Want; 
		public int Block;
	}
	// Configure a window to receive specific gestures. 
	// This function allows your application to specify which gestures it would like to receive. 
	// The user can disable specific gestures to generate Windows messages in the control panel.
	[DllImport("user32.dll")]
	public static extern bool SetGestureConfig(IntPtr hWnd, int dwReserved, int cIDs, ref GestureConfig pGestureConfig, int cbSize);

	#endregion

	#region "Animation APIs"
	public const int Constant21 = 262144;
	public const int Constant22 = 0x00000001;
	public const int Constant23 = 0x00000002;
	public const int Constant24 = 0x000000004;
	public const int Constant25 = 0x00000008;
	public const int Constant26 = 524288;
	public const int Constant27 = 65536;

	/// <summary>
	/// SetLastError lets a caller read the failure code with Marshal.GetLastWin32Error when this
	/// returns false.
	/// </summary>
	[DllImport("user32.dll", SetLastError = true)]
	public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
	#endregion

	#endregion
}	
#endregion
