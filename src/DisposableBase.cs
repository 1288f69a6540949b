using System;

/// <summary>
/// Base of the classes that hold something to release; a class with a handle releases it in
/// its override of Dispose.
/// </summary>
internal abstract class DisposableBase : IDisposable
{
	public virtual void Dispose()
	{
	}
}
