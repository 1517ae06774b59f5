/*
 * JSON body for ChangePassword: the contact's id with its old and new passwords.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
	public class ChangePasswordRequest
	{
		public long ContactId { get; set; }
		public string OldPassword { get; set; }
		public string NewPassword { get; set; }
	}
}
