/*
 * Carries the outcome of a background company-name match: the matched companies or the exception
 * that stopped the call. LoginServiceClient sets both when its worker thread ends, so Result is
 * null after a failure.
 */
using Pelnelix.Lib.PortalApi.Responses;
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.PortalApi.EArgs
{
    public class MatchCompanyByCompanyNameCompletedEventArgs : EventArgs
    {
        public List<CustomerBaseInfo> Result { get; set; }
        public Exception Error { get; set; }

        public MatchCompanyByCompanyNameCompletedEventArgs()
        {
            Result = new List<CustomerBaseInfo>();
            Error = null;
        }
    }
}
