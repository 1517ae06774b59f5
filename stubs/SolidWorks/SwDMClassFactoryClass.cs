// Stand-in for the Document Manager's class factory. The real one hands out its application only
// for a valid licence key; no key is valid here, so every request is refused.
using System;

namespace SolidWorks.Interop.swdocumentmgr
{
    public class SwDMClassFactoryClass : SwDMClassFactory
    {
        /// <summary>Refuses every licence key: returns null, as the real factory does for an invalid key.</summary>
        public object GetApplication(string LicenseKey)
        {
            return null;
        }
    }
}
