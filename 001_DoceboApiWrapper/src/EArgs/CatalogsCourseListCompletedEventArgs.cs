/*
 * Passes a catalog course list response and an exception to event handlers; both properties start
 * null.
 */
using DoceboApiWrapper.Models;
using System;

namespace DoceboApiWrapper.EArgs
{
    public class CatalogsCourseListCompletedEventArgs : EventArgs
    {
        public CatalogsCourseListCompletedEventArgs()
        { 
        }
        public Exception Error { get; set; }
        public CatalogCourseListIndexResponse Result { get; set; }
    }
}
