/*
 * Passes a login response and an exception to event handlers; both properties start null.
 */
using DoceboApiWrapper.Models;
using System;

namespace DoceboApiWrapper.EArgs
{
    public class LoginCompletedEventArgs:EventArgs
    {
        public LoginCompletedEventArgs()
        {

        }
        public Exception Error { get; set; }
        public LoginResponse Result { get; set; }
    }
}
