/*
 * Declares a handler delegate and an argument type that carries no data.
 */
using System;

namespace evmeTor
{
	public delegate void CloseFrmGostinEventHandler(object sender, CloseFrmGostinEventArgs arg);

	public class CloseFrmGostinEventArgs: EventArgs
	{
		public CloseFrmGostinEventArgs()
		{
		}
	}
}
