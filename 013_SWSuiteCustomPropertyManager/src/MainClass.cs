/*
 * Fills the suite's component contract with empty connect, disconnect and login callbacks, so its
 * one real job is to report its identity, localized texts and assembly version.
 */
using System;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using System.Reflection;
using Pelnelix.Lib.Extensions;

namespace SWSuite.CustomPropertyManager
{
    public class MainClass : ISWSuiteComponent
    {
        /// <summary>
        /// Parsed into a Guid on every GetComponentInfo call, so it must stay a valid GUID string
        /// or that call throws.
        /// </summary>
        private const string COMPONENT_ID = "F35A565B-9F7E-4795-8CD1-47E2D29B2F00";

        public void Connect(object swObject, int cookie, ISWSuite suite, ISWSuiteCommandManager cmdManager, bool active)
        {

        }

        public void Disconnect()
        {

        }

        public SWSuiteComponentInfo GetComponentInfo()
        {
            return new SWSuiteComponentInfo()
            {
                Author = Locale.Strings.Author,
                ComponentId = new Guid(COMPONENT_ID),
                ComponentName = Locale.Strings.ComponentName,
                Description = Locale.Strings.ComponentDescr,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToPelnelixVersion(true),
            };
        }

        public string GetFeatureDescription(int featureId)
        {
            // Every feature id, known or not, gets an empty string rather than null.
            return string.Empty;
        }

        public void LoginProcedureCompleted()
        {

        }

        public void LogoutProcedureCompleted()
        {

        }
    }
}
