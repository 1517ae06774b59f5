/*
 * Carries the outcome of a background e-mail match: the companies found for the address, with
 * their contacts, or the exception raised. The empty-list default is replaced by the caller, so
 * Result is null after a failure.
 */
using Pelnelix.Lib.PortalApi.Responses;
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.PortalApi.EArgs
{
    public class MatchCompanyByEMailCompletedEventArgs : EventArgs
    {
        public List<MatchedCompaniesByEMail> Result { get; set; }
        public Exception Error { get; set; }

        public MatchCompanyByEMailCompletedEventArgs()
        {
            Result = new List<MatchedCompaniesByEMail>();
            Error = null;
        }
    }
}
