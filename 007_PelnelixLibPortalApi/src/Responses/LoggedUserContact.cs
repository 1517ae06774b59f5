/*
 * Reply of IsValidUser and AddAccount: the contact with company, role and licence data,
 * account-state flags and the contact's assets. The lists have no defaults, so
 * ProductAdditionlInfoes and Assets are null when the server omits them. Missing flags read as
 * false.
 */
using System.Collections.Generic;

namespace Pelnelix.Lib.PortalApi.Responses
{
	public class LoggedUserContact
	{
		public bool AutenticatedInTrustedMode { get; set; }
		public string LicenceToken { get; set; }
		public bool MustChangePassword { get; set; }
		public long? AccountId { get; set; }
		public List<string> ProductAdditionlInfoes { get; set; }
		public bool PasswordExpires { get; set; }
		public bool InMaintenance { get; set; }
		public bool IsBanned { get; set; }
		public bool IsEducationalCompany { get; set; }

		public string Role { get; set; }
		public long CompanyId { get; set; }
		public string CompanyName { get; set; }

		public string TicketPsw { get; set; }
		public long ID { get; set; }
		public bool CanOpenTicket { get; set; }
		public string Email { get; set; }
		public string Name { get; set; }
		public string Surname { get; set; }
		public string ContactName { get; set; }
		public bool IsPortalAdmin { get; set; }

		public List<Asset> Assets { get; set; }
	}
}
