/*
 * Reports whether a background exception registration succeeded. Result is false whenever Error
 * holds the failure, and only this library can set either.
 */
using System;

namespace Pelnelix.Lib.PortalApi.EArgs
{
	public class RegisterExceptionCompletedEventArgs : EventArgs
	{
		public RegisterExceptionCompletedEventArgs() : base()
		{

		}

		public Exception Error { get; internal set; }

		public Boolean Result { get; internal set; }
	}
}
