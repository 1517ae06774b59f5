/*
 * Button sets whose numeric values equal WPF's MessageBoxButton members.
 */
namespace Pelnelix.Authentication.ServiceWrapper.Interfaces
{
	public enum IMessageBoxButton
	{
		OK = 0,
		OKCancel = 1,
		YesNoCancel = 3,
		YesNo = 4
	}
}
