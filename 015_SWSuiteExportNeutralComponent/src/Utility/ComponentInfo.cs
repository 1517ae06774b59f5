/*
 * Describes one part, assembly or drawing in an export: its path, configuration, related drawings,
 * child components, nested property maps and export tasks. Status and the counts behind it are
 * computed from Exports on every read rather than stored. A bound view therefore refreshes only
 * when UpdateExportStatus raises PropertyChanged for the four derived properties after tasks
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SWSuite.ExportNeutralComponent.Utility;
using Pelnelix.Lib.DM;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.Utility
{
    /// <summary>
    /// Informazioni su un part/ assieme/ drawing
    /// </summary>
    public class ComponentInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Configurazione 
        /// </summary>
        public string ConfigurationName { get; set; }
        /// <summary>
        /// Percorso file
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// Derived from FullPath on each read, so it follows later changes to the path.
        /// </summary>
        public string FileName
        {
            get
            {
                return Path.GetFileName(FullPath);
            }
        }

        public string FileNameNoExt
        {
            get
            {
                return Path.GetFileNameWithoutExtension(FullPath);
            }
        }

        public int ModelDocType { get; set; }

        /// <summary>
        /// Se il prodotto è Part, elenco i drawings riferiti
        /// </summary>
        public List<ComponentInfo> CorrespondingDrawingsPath { get; set; }

        /// <summary>
        /// Se il prodotto è assieme, ecco la lista dei figli
        /// </summary>
        public List<ComponentInfo> Children { get; set; }

        /// <summary>
        /// Creates every collection up front so callers can add to them without null checks;
        /// FullPath and ConfigurationName stay null until set.
        /// </summary>
        public ComponentInfo()
        {
            Children = new List<ComponentInfo>();
            CorrespondingDrawingsPath = new List<ComponentInfo>();
            Exports = new List<SWSuite.ExportNeutralComponent.ModelView.ExportTask>();
            Properties = new Dictionary<string, Dictionary<string, string>>();
            AllConfigurationsOrSheets = new List<string>();
        }

        public Dictionary<string, Dictionary<string, string>> Properties { get; set; }

        /// <summary>
        /// Upper-cases only the path and keeps the configuration name as given, so 'c:\a.sldprt'
        /// with 'Default' gives 'C:\A.SLDPRT-Default'. Reading it throws while FullPath is null.
        /// </summary>
        public string Key
        {
            get
            {
                return FullPath.ToUpper() + "-" + ConfigurationName;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Elenco di tutte le esportazioni da eseguire
        /// </summary>
        public List<ModelView.ExportTask> Exports { get; set; }

        /// <summary>
        /// Elenco delle config o dei drawing
        /// </summary>
        public List<string> AllConfigurationsOrSheets { get; set; }

        public string ActiveConfiguration { get; set; }

        public string CurrentConfiguration { get; set; }

        /// <summary>
        /// The raised names must match the property names exactly, or bound views won't refresh
        /// after task results change.
        /// </summary>
        public void UpdateExportStatus()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("TotalOkConversion"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("TotalKoConversion"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Status"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("StatusDescr"));
        }

        /// <summary>
        /// Only InProgress, Done and ExportNotNeeded have their own text; every other status,
        /// including DoneWithWarning, shows the error text.
        /// </summary>
        public string StatusDescr
        {
            get
            {
                switch (Status)
                {
                    case ExportStatus.InProgress:
                        return Localization.Strings.InProgress;
                    case ExportStatus.Done:
                        return Localization.Strings.Done;
                    case ExportStatus.ExportNotNeeded:
                        return Localization.Strings.ExportNotNeeded;
                    case ExportStatus.None:
                    case ExportStatus.DoneWithWarning:
                    case ExportStatus.DoneWithErrors:
                    default:
                        return Localization.Strings.DoneWithError;
                }
            }
        }

        /// <summary>
        /// Checked in order: no tasks gives ExportNotNeeded, any task not yet Done gives
        /// InProgress, and otherwise any failed task gives DoneWithErrors. Example: 3 exports with
        /// 2 ok and 1 failed gives 3 = 2 + 1, so DoneWithErrors; with only 2 done it stays
        /// InProgress.
        /// </summary>
        public ExportStatus Status
        {
            get
            {
                if (TotalConversion == 0)
                {
                    return ExportStatus.ExportNotNeeded;
                }
                else if (TotalConversion > TotalOkConversion + TotalKoConversion)
                {
                    return ExportStatus.InProgress;
                }
                else if (TotalKoConversion > 0)
                {
                    return ExportStatus.DoneWithErrors;
                }
                return ExportStatus.Done;
            }
        }

        public int TotalConversion
        {
            get
            {
                return Exports.Count;
            }
        }

        /// <summary>
        /// A task is counted only once Done is set, and DoneWithError then decides ok versus
        /// failed, so this total and TotalKoConversion never count the same task.
        /// </summary>
        public int TotalOkConversion
        {
            get
            {
                return Exports.Where(x => x.Done && !x.DoneWithError).Count();
            }
        }

        public int TotalKoConversion
        {
            get
            {
                return Exports.Where(x => x.Done && x.DoneWithError).Count();
            }
        }
    }
}
