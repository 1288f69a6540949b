/*
 * Event data that carries an Account and a Select flag, with both fields public and writable.
 */
using System;

namespace XConsoleControl
{
	public class AddAccountEventArgs : EventArgs
	{
		public Account Account;
		public bool Select;
		public AddAccountEventArgs()
		{

		}
	}
}
