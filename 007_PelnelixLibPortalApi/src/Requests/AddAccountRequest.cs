/*
 * Body posted by LoginServiceClient.AddAccount: the new account's identity, role ids, company id,
 * product and culture. Roles starts empty, but AddAccount overwrites it with the caller's list.
 */
using System.Collections.Generic;

namespace Pelnelix.Lib.PortalApi.Requests
{
	public class AddAccountRequest
	{
		public string Title { get; set; }
		public string Name { get; set; }
		public string Surname { get; set; }
		public string Email { get; set; }
		public List<long> Roles { get; set; }
		public long CompanyId { get; set; }
		public string ProductName { get; set; }
		public string CultureCode { get; set; }
		public AddAccountRequest()
		{
			this.Roles = new List<long>();
		}
	}
}
