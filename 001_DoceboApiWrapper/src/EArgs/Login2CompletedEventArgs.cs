/*
 * Passes a Login2Response and an exception to event handlers; both settable properties start null.
 */
using DoceboApiWrapper.Models;
using System;

namespace DoceboApiWrapper.EArgs
{
    public class Login2CompletedEventArgs:EventArgs
    {
        public Login2CompletedEventArgs()
        {

        }
        public Exception Error { get; set; }
        public Login2Response Result { get; set; }
    }
}
