/*
 * Reply items of MatchCompanyByEMail. Each MatchedCompaniesByEMail is one company tied to the
 * address, and its MatchedContacts lists the contacts found there, with flags for name match,
 * activity and an existing account. MatchedContacts starts empty, so a reply without contacts
 * leaves an empty list rather than null.
 */
using System.Collections.Generic;

namespace Pelnelix.Lib.PortalApi.Responses
{
	public class MatchedCompaniesByEMail
	{
        public MatchedCompaniesByEMail()
        {
            MatchedContacts = new List<MatchedCompaniesByEMailContacts>();
        }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string VatNumber { get; set; }
        public List<MatchedCompaniesByEMailContacts> MatchedContacts { get; set; }

    }
    public class MatchedCompaniesByEMailContacts
    {
        public long ContactId { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public bool MatchNameAndSurname { get; set; }
        public bool IsActive { get; set; }
        public bool HasAccount { get; set; }
    }
}
