using System;
using System.IO;

/// <summary>
/// The tables of DataTables are hidden from a reader; they are not decoded here.
/// </summary>
internal static class StreamBuffer
{
	public static MemoryStream dzt(Stream input)
	{
		throw new NotSupportedException("The hidden tables of DataTables are not decoded.");
	}
}
