using System;

/// <summary>
/// Base of the classes that hold something to release; Dispose runs the release once.
/// </summary>
internal abstract class DisposableBase : IDisposable
{
	private bool disposed;

	public void Dispose()
	{
		if (!disposed)
		{
			disposed = true;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	protected virtual void Dispose(bool disposing)
	{
	}
}
