/*
 * Dialog outcomes whose numeric values equal WPF's MessageBoxResult members.
 */
namespace Pelnelix.Authentication.ServiceWrapper.Interfaces
{
	public enum IMessageBoxResult
	{
		None = 0,
		OK = 1,
		Cancel = 2,
		Yes = 6,
		No = 7,
	}
}
