/*
 * Holds a catalog view response and an exception for event handlers; both properties start null.
 */
using DoceboApiWrapper.Models;
using System;

namespace DoceboApiWrapper.EArgs
{
    public class CatalogViewCompletedEventArgs : EventArgs
    {
        public CatalogViewResponse Result { get; set; }
        public Exception Error { get; set; }

        public CatalogViewCompletedEventArgs()
        {

        }
    }
}
