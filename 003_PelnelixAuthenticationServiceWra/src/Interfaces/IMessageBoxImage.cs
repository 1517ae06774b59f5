/*
 * Icon choices; aliases share values, so Hand, Stop and Error compare equal.
 */
namespace Pelnelix.Authentication.ServiceWrapper.Interfaces
{
	public enum IMessageBoxImage
	{
		None = 0,
		Hand = 16,
		Stop = 16,
		Error = 16,
		Question = 32,
		Exclamation = 48,
		Warning = 48,
		Asterisk = 64,
		Information = 64,
	}
}
