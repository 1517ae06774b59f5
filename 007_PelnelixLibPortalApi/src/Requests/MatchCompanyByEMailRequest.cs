/*
 * JSON body for MatchCompanyByEMail: the e-mail address plus the contact's name and surname.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
    public class MatchCompanyByEMailRequest
    {
        public string Email { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
    }
}
