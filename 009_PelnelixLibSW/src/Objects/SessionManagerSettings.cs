/*
 * Holds session manager options, with defaults set in the constructor; SetDisableAddinException is
 * the only method with logic, appending names to the exception list and then removing duplicates.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelnelix.Lib.SW.Objects
{
    public class SessionManagerSettings
    {
        public SessionManagerSettings()
        {
            DisableSolidWorksAddinsExcept = new List<string>();
            StartSolidWorksInBatchMode = true;
            MaxSessions = 2;
            MaxRamAllowed = 500;
            MaxDeltaRamAllowed = 200;
            MaxCallBacks = 50;
            
            SolidWorksVersion = null;
            CallBackTimeOut = null;
            DisableSolidWorksAddins = true;

        }

        public int MaxSessions { get; set; }
        public int MaxRamAllowed { get; set; }
        public int MaxDeltaRamAllowed { get; set; }
        public int MaxCallBacks { get; set; }
        public int? SolidWorksVersion { get; set; }
        public int? CallBackTimeOut { get; set; }
        public bool StartSolidWorksInBatchMode { get; set; }
        public bool DisableSolidWorksAddins { get; set; }
        public List<string> DisableSolidWorksAddinsExcept { get; set; }


        public void SetDisableAddinException(params string[] addin)
        {
            foreach (var curraddin in addin)
                DisableSolidWorksAddinsExcept.Add(curraddin);

            // Distinct uses the default case-sensitive string comparison, and ToList makes a new
            // list, so a reference to DisableSolidWorksAddinsExcept taken earlier no longer sees
            // changes. Example: ["a"] plus "a","b" gives ["a","b"].
            DisableSolidWorksAddinsExcept = DisableSolidWorksAddinsExcept.Distinct().ToList();
        }
    }
}
