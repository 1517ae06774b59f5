/*
 * One asset listed in a LoggedUserContact reply. Nullable fields are null when the server omits
 * them, while SupportExpire and ProductAreaId fall back to DateTime.MinValue and zero.
 */
using System;

namespace Pelnelix.Lib.PortalApi.Responses
{
	public class Asset
	{
		public string RegistrationNumber { get; set; }
		public string Code { get; set; }
		public string Descr { get; set; }
		public string SerialNumber { get; set; }
		public double? Qty { get; set; }
		public double? QtyPackage { get; set; }
		public string SupportType { get; set; }
		public DateTime SupportExpire { get; set; }
		public long? ManufaturerId { get; set; }
		public long? MacroCategoryId { get; set; }
		public long? CategoryId { get; set; }
		public long ProductAreaId { get; set; }
	}
}
