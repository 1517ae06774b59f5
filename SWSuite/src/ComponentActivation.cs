using System.Collections.Generic;
using System.Linq;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;

namespace SWSuite
{
    /// <summary>
    /// A component as the options window's first page lists it, with whether it is active: a
    /// component is active unless "False" is stored under its "Active" setting, and one that cannot
    /// be deactivated always is. The suite reads the setting when it connects the components, so a
    /// change applies at the next start.
    /// </summary>
    public class ComponentActivation
    {
        private const string ACTIVE_KEY = "Active";

        public ComponentActivation(SWSuiteComponentInfo info, SettingsStore settings)
        {
            Info = info;
            Active = IsActive(info, settings);
        }

        public SWSuiteComponentInfo Info { get; private set; }

        /// <summary>
        /// The user's choice on the page (its "Active" check).
        /// </summary>
        public bool Active { get; set; }

        public bool CanBeDeactivated { get { return !Info.CannotBeDeactivated; } }

        public static bool IsActive(SWSuiteComponentInfo info, SettingsStore settings)
        {
            return info.CannotBeDeactivated || settings.LoadString(info.ComponentId, ACTIVE_KEY) != bool.FalseString;
        }

        public static List<ComponentActivation> Load(IEnumerable<ISWSuiteComponent> components, SettingsStore settings)
        {
            return components.Select(x => new ComponentActivation(x.GetComponentInfo(), settings)).ToList();
        }

        public void Store(SettingsStore settings)
        {
            settings.StoreString(Info.ComponentId, ACTIVE_KEY, (Active || Info.CannotBeDeactivated).ToString());
        }
    }
}
