/*
 * Passes a catalogs list response and an exception to event handlers; both properties start null.
 */
using DoceboApiWrapper.Models;
using System;

namespace DoceboApiWrapper.EArgs
{
    public class CatalogsListCompletedEventArgs : EventArgs
    {
        public CatalogsListCompletedEventArgs()
        {

        }
        public Exception Error { get; set; }
        public CatalogsListIndexResponse Result { get; set; }
    }
}
