/*
 * Plain data record for one asset, with identifiers, descriptive text, nullable quantities and
 * category ids, collected in AuthenticatedUserData.Assets.
 */
using System;

namespace Pelnelix.Authentication.ServiceWrapper
{
    [Serializable]
    public class Asset
    {
        public string RegistrationNumber { get; set; }
        public string Code { get; set; }
        public string Descr { get; set; }
        public string SerialNumber { get; set; }
        public double? Qty { get; set; }
        public double? QtyPackage { get; set; }
        public string SupportType { get; set; }
        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime SupportExpire { get; set; }
        public long? ManufaturerId { get; set; }
        public long? MacroCategoryId { get; set; }
        public long? CategoryId { get; set; }
    }
}
