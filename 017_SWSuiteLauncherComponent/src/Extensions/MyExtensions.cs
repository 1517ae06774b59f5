/*
 * Copies the settings of an NMSWDocumentSpecification onto a SolidWorks DocumentSpecification
 * through the ImportValues extension method. Newer options are copied only when the spec object is
 * of the matching subclass and currentSWVersion is high enough. A view-only spec leaves the
 * configuration, display state and lightweight settings as they were.
 */
using Pelnelix.Lib;
using Pelnelix.Lib.DM;
using Pelnelix.Lib.SW;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swdocumentmgr;
using SolidWorks.Interop.sldworks;
using SWSuite.LauncherComponent.Locale;
using System.Windows.Interop;
using System.Drawing.Imaging;
using System.Windows;
using SWSuite.LauncherComponent.Model;

namespace SWSuite.LauncherComponent.Extensions
{
    internal static class MyExtensions
    {


        #region SolidWorks 2010
        public static void ImportValues(this DocumentSpecification swDocSpec, NMSWDocumentSpecification nmDocSpec, int currentSWVersion)
        {
            swDocSpec.AutoMissingConfig = nmDocSpec.AutoMissingConfig;

            // The type test also matches subclasses; AutoRepair and CriticalDataRepair are copied
            // only when currentSWVersion is at least 18, so 17 leaves both untouched.
            if (nmDocSpec is NMSWDocumentSpecification2018)
            {
                if (currentSWVersion >= 18)
                    swDocSpec.AutoRepair = (nmDocSpec as NMSWDocumentSpecification2018).AutoRepair;

                if (currentSWVersion >= 18)
                    swDocSpec.CriticalDataRepair = (nmDocSpec as NMSWDocumentSpecification2018).CriticalDataRepair;
            }

            // Each check tests its own type and threshold, so currentSWVersion 19 copies
            // LoadExternalReferencesInMemory for a 2019 spec but never DetailingMode.
            if (nmDocSpec is NMSWDocumentSpecification2019 && currentSWVersion >= 19)
                swDocSpec.LoadExternalReferencesInMemory = (nmDocSpec as NMSWDocumentSpecification2019).LoadExternalReferencesInMemory;

            if (nmDocSpec is NMSWDocumentSpecification2020 && currentSWVersion >= 20)
                swDocSpec.DetailingMode = (nmDocSpec as NMSWDocumentSpecification2020).DetailingMode;

            swDocSpec.ComponentList = nmDocSpec.ComponentList;

            // For a view-only spec, ConfigurationName, DisplayState and LightWeight are skipped
            // here and below, so swDocSpec keeps its existing values for them.
            if(!nmDocSpec.ViewOnly)
                swDocSpec.ConfigurationName = nmDocSpec.ConfigurationName;

            if (!nmDocSpec.ViewOnly)
                swDocSpec.DisplayState = nmDocSpec.DisplayState;

            // The enum value is passed as its underlying number, so its members must match the
            // numbering DocumentSpecification expects.
            swDocSpec.DocumentType = (int)nmDocSpec.DocumentType;
            swDocSpec.FileName = nmDocSpec.FileName;
            swDocSpec.IgnoreHiddenComponents = nmDocSpec.IgnoreHiddenComponents;
            swDocSpec.InteractiveAdvancedOpen = nmDocSpec.InteractiveAdvancedOpen;
            swDocSpec.InteractiveComponentSelection = nmDocSpec.InteractiveComponentSelection;

            if (!nmDocSpec.ViewOnly)
                swDocSpec.LightWeight = nmDocSpec.LightWeight;

            swDocSpec.LoadModel = nmDocSpec.LoadModel;
            swDocSpec.Query = nmDocSpec.Query;
            swDocSpec.ReadOnly = nmDocSpec.ReadOnly;
            swDocSpec.Selective = nmDocSpec.Selective;
            swDocSpec.SheetName = nmDocSpec.SheetName;
            swDocSpec.Silent = nmDocSpec.Silent;
            swDocSpec.UseLightWeightDefault = nmDocSpec.UseLightWeightDefault;
            swDocSpec.UseSpeedPak = nmDocSpec.UseSpeedPak;
            swDocSpec.ViewOnly = nmDocSpec.ViewOnly;


        }
        #endregion

       
    }
}
