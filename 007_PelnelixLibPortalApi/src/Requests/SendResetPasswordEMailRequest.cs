/*
 * JSON body for SendResetPasswordEMail: the e-mail address, product name and culture sent to the
 * server.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
    public class SendResetPasswordEMailRequest
    {
        public string Email { get; set; }
        public string ProductName { get; set; }
        public string Culture { get; set; }
    }
}
