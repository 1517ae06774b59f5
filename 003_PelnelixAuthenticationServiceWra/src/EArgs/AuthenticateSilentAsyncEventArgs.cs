/*
 * Event payload carrying an AuthenticateSilentAsyncResult outcome plus two error message strings;
 * the enum lists every outcome a handler can receive, from Authenticated to NoDataForAuthenticate.
 */
using System;

namespace Pelnelix.Authentication.ServiceWrapper.EArgs
{
    public class AuthenticateSilentAsyncEventArgs : EventArgs
    {
        public AuthenticateSilentAsyncResult Result { get; set; }

        public string ErrorMessage1 { get; set; }
        public string ErrorMessage2 { get; set; }
    }

    public enum AuthenticateSilentAsyncResult
    {
        Authenticated,
        InvalidCredentials,
        SoftwareExpired,
        AccountExpired,
        MustChangePassword,
        GenericError,
        NoDataForAuthenticate
    }
}
