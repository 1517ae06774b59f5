/*
 * Builds a bill-of-materials tree of ComponentInfo nodes for a part, assembly or drawing by
 * reading files through the SOLIDWORKS Document Manager API, without opening them in the CAD
 * application. ReadBom opens the root file, resolves which configuration or sheet to use via
 * GetBestConfigurationOrSheet, and then takes one of two routes. The configuration-based route is
 * RetriveTreeRec, which walks assembly components or drawing views. The file-reference route is
 * RetriveFileTreeRec, which walks the raw external reference list. Both routes attach related
 * drawings from GetDrawings when asked. Custom properties are cached per reader instance in
 * _FileProps, so a file met several times is read once. Documents opened during a walk are closed
 * after their data and children have been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using SolidWorks.Interop.swdocumentmgr;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Pelnelix.Lib.DM;
using SWSuite.ExportNeutralComponent.ModelView;
using Pelnelix.Lib.SW;
using AppUtility = Pelnelix.Lib.DM.AppUtility;

namespace SWSuite.ExportNeutralComponent.Utility
{
    public class DocumentManagerBomTreeReader
    {
        /// <summary>
        /// Used here only to look up the drawings related to a component path.
        /// </summary>
        private ISWSuite _Suite;
        /// <summary>
        /// Property cache: lower-cased file path, then "@" for file-level properties or the
        /// lower-cased configuration name, then property name to value. It lives as long as the
        /// reader, so later ReadBom calls on the same instance reuse earlier reads.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string,string>>> _FileProps;

        public DocumentManagerBomTreeReader(ISWSuite suite)
        {
            _Suite = suite;
            _FileProps = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
        }

        #region Bom Tree Reader

        /// <summary>
        /// Returns a BomTreeInfo whose Children holds the single root node for a part, assembly or
        /// drawing. Any other document type leaves it empty in the configuration-based route. When
        /// computeFlatList is true, the tree is post-processed with the profile before returning.
        /// </summary>
        public BomTreeInfo ReadBom(string fileName, ExportNeutralProfile profile, bool computeFlatList)
        {
            BomTreeInfo info = new BomTreeInfo();
            ISwDMApplication4 app = AppUtility.Create();
            SwDmDocumentType docType = AppUtility.GetDMDocType(fileName);
            ISwDMDocument19 model = (ISwDMDocument19)app.GetDocument(fileName, docType, true, out SwDmDocumentOpenError error);
            List<string> confOrSheets;
            string activeSheetOrCfg;

            // For parts and assemblies the candidate names are configurations; for drawings they
            // are sheet names. The same list feeds both the selection and
            // AllConfigurationsOrSheets.
            if (docType != SwDmDocumentType.swDmDocumentDrawing)
            {
                confOrSheets = ((string[])model.ConfigurationManager.GetConfigurationNames()).ToList();
                activeSheetOrCfg = model.ConfigurationManager.GetActiveConfigurationName();
            }
            else
            {
                confOrSheets = ((string[])model.GetSheetNames()).ToList();
                activeSheetOrCfg = model.GetActiveSheetName();
            }


            // useFileReference comes back true only in FileReference mode, which switches the walk
            // to raw external references and the "@" configuration marker.
            string bestConfigurationOrSheet = GetBestConfigurationOrSheet(confOrSheets, profile.SpecificConfigurationForBomReader, profile.ReaderMode, activeSheetOrCfg, out bool useFileReference);

            if (!useFileReference)
            {
                switch (docType)
                {
                    case SwDmDocumentType.swDmDocumentPart:
                        {
                            ComponentInfo comp = new ComponentInfo()
                            {
                                FullPath = fileName,
                                ActiveConfiguration = activeSheetOrCfg,
                                AllConfigurationsOrSheets = confOrSheets,
                                ConfigurationName = bestConfigurationOrSheet,
                                ModelDocType = (int)docType,
                                Properties = GetAllFilePropertiesWithDocumentManager(model, confOrSheets)
                            };
                            info.Children.Add(comp);
                            // A part has no children to walk, so only its related drawings are
                            // attached.
                            if (profile.IncludeDrawings)
                                comp.CorrespondingDrawingsPath = GetDrawings(app, fileName);
                            break;
                        }

                    case SwDmDocumentType.swDmDocumentAssembly:
                        {
                            ComponentInfo comp = new ComponentInfo()
                            {
                                FullPath = fileName,
                                ActiveConfiguration = activeSheetOrCfg,
                                AllConfigurationsOrSheets = confOrSheets,
                                ConfigurationName = bestConfigurationOrSheet,
                                ModelDocType = (int)docType,
                                Properties = GetAllFilePropertiesWithDocumentManager(model, confOrSheets)
                            };
                            info.Children.Add(comp);
                            if (profile.IncludeDrawings)
                                comp.CorrespondingDrawingsPath = GetDrawings(app, fileName);

                            // Children are read only for AllLevels or OnlyFirstLevel; any other
                            // export type leaves the root without children. Passing true for
                            // useReferencedConfiguration makes each child use the configuration
                            // its parent actually references, rather than re-running the profile's
                            // selection.
                            if (profile.ExportType == ExportModel.AllLevels || profile.ExportType == ExportModel.OnlyFirstLevel)
                                comp.Children = RetriveTreeRec(app, model, bestConfigurationOrSheet, profile.ExportType == ExportModel.OnlyFirstLevel, profile.IncludeDrawings, profile, true);
                            break;
                        }

                    // A drawing gets only file-level properties, because it has sheets rather than
                    // configurations. Its children come from the views on the chosen sheet, and no
                    // related drawings are looked up for it.
                    case SwDmDocumentType.swDmDocumentDrawing:
                        {
                            ComponentInfo comp = new ComponentInfo()
                            {
                                FullPath = fileName,
                                ConfigurationName = bestConfigurationOrSheet,
                                ModelDocType = (int)docType,
                                ActiveConfiguration = activeSheetOrCfg,
                                AllConfigurationsOrSheets = confOrSheets,
                                Properties = GetAllFilePropertiesWithDocumentManager(model,null)
                            };
                            info.Children.Add(comp);
                            if (profile.ExportType == ExportModel.AllLevels || profile.ExportType == ExportModel.OnlyFirstLevel)
                                comp.Children = RetriveTreeRec(app, model, bestConfigurationOrSheet, profile.ExportType == ExportModel.OnlyFirstLevel, profile.IncludeDrawings, profile, true);
                            break;
                        }
                }
            }
            else
            {
                // "@" marks a node read without a specific configuration. Properties still include
                // every configuration for non-drawings, so they stay available to the export.
                ComponentInfo comp = new ComponentInfo()
                {
                    FullPath = fileName, 
                    ConfigurationName = "@", 
                    ActiveConfiguration = activeSheetOrCfg,
                    AllConfigurationsOrSheets = confOrSheets,
                    ModelDocType = (int)docType, 
                    Properties = docType != SwDmDocumentType.swDmDocumentDrawing? GetAllFilePropertiesWithDocumentManager(model, confOrSheets): GetAllFilePropertiesWithDocumentManager(model,null)
                };
                info.Children.Add(comp);
                if (profile.IncludeDrawings)
                    comp.CorrespondingDrawingsPath = GetDrawings(app, fileName);

                if (profile.ExportType == ExportModel.AllLevels || profile.ExportType == ExportModel.OnlyFirstLevel)
                    comp.Children = RetriveFileTreeRec(app, model, profile.ExportType == ExportModel.OnlyFirstLevel, profile.IncludeDrawings);
            }

            // Post-processing runs in this order: flat list, then task assignment from the
            // profile, then the export computation.
            if (computeFlatList)
            {
                info.ComputeFlatList();
                info.AssignTasks(profile);
                info.ComputeAllExport();
            }

            // The root is closed only now, because both recursive walks read through the
            // still-open model.
            model.CloseDoc();
            return info;
        }

        /// <summary>
        /// Collects one node per external reference that is found and exists on disk. Parts are
        /// always kept; assemblies are kept unless the referencing file is itself a part. Unlike
        /// RetriveTreeRec, repeated references are not merged. Example: an assembly referencing P1
        /// (found), P2 (not found) and P1 again yields two P1 nodes.
        /// </summary>
        private List<ComponentInfo> RetriveFileTreeRec(ISwDMApplication4 app, ISwDMDocument19 doc, bool onlyFirstLevel, bool includeDrawings)
        {
            List<ComponentInfo> ris = new List<ComponentInfo>();

            SwDMSearchOption op = app.GetSearchOptionObject();
            // status is parallel to the returned path array, so statArray[i] describes
            // allExtRef[i].
            string[] allExtRef = (string[])doc.GetAllExternalReferences4(op, out object status, out object names, out object timestamps);
            int[] statArray = (int[])status;
            if (allExtRef != null)
            {
                for (int i = 0; i < allExtRef.Length; i++)
                {
                    if (statArray[i] == (int)swDmFileReferenceInfo.swDmFileReferenceInfo_Found)
                    {
                        if(File.Exists(allExtRef[i]))
                        {
                            SwDmDocumentType referencedDocType = AppUtility.GetDMDocType(allExtRef[i]);
                            SwDmDocumentType currentDocType = AppUtility.GetDMDocType(doc.FullName);
                            // Referenced files of any other type, such as drawings, are left out
                            // of the tree.
                            if (referencedDocType == SwDmDocumentType.swDmDocumentPart || (referencedDocType == SwDmDocumentType.swDmDocumentAssembly && currentDocType != SwDmDocumentType.swDmDocumentPart))
                            {
                                ComponentInfo module = new ComponentInfo()
                                {
                                    FullPath = allExtRef[i],
                                    ConfigurationName = "@",
                                    ModelDocType = (int)AppUtility.GetDMDocType(allExtRef[i])
                                };

                                ris.Add(module);
                                if (includeDrawings)
                                    module.CorrespondingDrawingsPath = GetDrawings(app, allExtRef[i]);

                                SwDmDocumentType refDocType = (SwDmDocumentType)module.ModelDocType;
                                SwDmDocumentOpenError error;
                                ISwDMDocument19 refDoc = (ISwDMDocument19)app.GetDocument(allExtRef[i], refDocType, true, out error);
                                if (refDocType != SwDmDocumentType.swDmDocumentDrawing)
                                {
                                    string[] confs = (string[])refDoc.ConfigurationManager.GetConfigurationNames();
                                    module.ActiveConfiguration = refDoc.ConfigurationManager.GetActiveConfigurationName();
                                    // When no configuration names come back, only file-level
                                    // properties are stored and AllConfigurationsOrSheets stays
                                    // unset.
                                    if (confs != null)
                                    {
                                        module.Properties = GetAllFilePropertiesWithDocumentManager(refDoc, confs.ToList());
                                        module.AllConfigurationsOrSheets = confs.ToList();
                                    }
                                    else
                                        module.Properties = GetAllFilePropertiesWithDocumentManager(refDoc, null);
                                }
                                else
                                {
                                    module.ActiveConfiguration = doc.GetActiveSheetName();
                                    module.AllConfigurationsOrSheets = ((string[])doc.GetSheetNames()).ToList();
                                    module.Properties = GetAllFilePropertiesWithDocumentManager(refDoc, null);
                                }

                                // Recursion happens before refDoc is closed, because the next
                                // level reads refDoc's own references.
                                if (!onlyFirstLevel)
                                    module.Children = RetriveFileTreeRec(app, refDoc, onlyFirstLevel, includeDrawings);
                                refDoc.CloseDoc();
                            }
                        }
                    }
                }
            }

            return ris;
        }


        #region TreeBOM

        /// <summary>
        /// Returns the direct children of model under configuration or sheet cfg, recursing unless
        /// onlyFirstLevel. Parts fall through the switch and yield an empty list. Within one call,
        /// entries are merged by path plus configuration, case-insensitively; the check does not
        /// span levels. Example: bolt.sldprt used three times in "Default" and once in "Long" at
        /// one level gives two nodes.
        /// </summary>
        private List<ComponentInfo> RetriveTreeRec(ISwDMApplication4 app, ISwDMDocument19 model, string cfg, bool onlyFirstLevel, bool includeDrawings, ExportNeutralProfile profile, bool useReferencedConfiguration)
        {
            List<ComponentInfo> ris = new List<ComponentInfo>();

            switch (AppUtility.GetDMDocType(model.FullName))
            {
                case SwDmDocumentType.swDmDocumentAssembly:
                    // Components are taken from the named configuration, so suppression and BOM
                    // exclusion reflect that configuration's state.
                    foreach (ISwDMComponent9 comp in (Array)((ISwDMConfiguration9)model.ConfigurationManager.GetConfigurationByName(cfg)).GetComponents())
                    {
                        // Suppressed components, envelopes and components flagged ExcludeFromBOM
                        // are skipped, along with their whole subtree.
                        if (!comp.IsSuppressed() && !comp.IsEnvelope() && comp.ExcludeFromBOM != 1)
                        {
                            SwDmDocumentOpenError err = new SwDmDocumentOpenError();
                            ISwDMDocument19 doc = (ISwDMDocument19)comp.GetDocument(true, ref err);
                            // A component whose document cannot be obtained is skipped without a
                            // node.
                            if (doc != null)
                            {
                                List<string> confOrSheets = ((string[])doc.ConfigurationManager.GetConfigurationNames()).ToList();
                                string activeSheetOrCfg = doc.ConfigurationManager.GetActiveConfigurationName();

                                // By default the child uses the configuration the assembly
                                // references for that component instance.
                                string bestConfiguration = comp.ConfigurationName;
                                if (!useReferencedConfiguration)
                                    bestConfiguration = GetBestConfigurationOrSheet(confOrSheets, profile.SpecificConfigurationForBomReader, profile.ReaderMode, comp.ConfigurationName,out bool useFileReference);

                                // The first occurrence wins; later duplicates at this level are
                                // dropped after their document is opened and closed.
                                if (ris.Where(x => x.FullPath.Equals(doc.FullName, StringComparison.CurrentCultureIgnoreCase) && x.ConfigurationName.Equals(bestConfiguration, StringComparison.CurrentCultureIgnoreCase)).Count() == 0)
                                {
                                    ComponentInfo submodule = new ComponentInfo()
                                    {
                                        ConfigurationName = bestConfiguration,
                                        AllConfigurationsOrSheets = confOrSheets,
                                        ActiveConfiguration = activeSheetOrCfg,
                                        ModelDocType = (int)AppUtility.GetDMDocType(doc.FullName),
                                        FullPath = doc.FullName,
                                        Properties = GetAllFilePropertiesWithDocumentManager(doc, confOrSheets)
                                    };

                                    ris.Add(submodule);

                                    if (!onlyFirstLevel)
                                        submodule.Children = RetriveTreeRec(app, doc, bestConfiguration, onlyFirstLevel, includeDrawings, profile, useReferencedConfiguration);

                                    // Drawings are attached after the subtree is read. This
                                    // happens only in the assembly case; view-referenced models
                                    // below a drawing get none.
                                    if (includeDrawings)
                                        submodule.CorrespondingDrawingsPath = GetDrawings(app, doc.FullName);
                                }
                                doc.CloseDoc();
                            }
                        }
                    }
                    break;
                case SwDmDocumentType.swDmDocumentDrawing:
                    // Only the sheet whose name matches cfg case-insensitively is walked. The
                    // break below stops after it, so at most one sheet contributes children.
                    foreach (ISwDMSheet4 sheet in (Array)model.GetSheets())
                    {
                        if (sheet.Name.Equals(cfg, StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (ISwDMView2 view in (Array)sheet.GetViews())
                            {
                                SwDmDocumentType refDocType = AppUtility.GetDMDocType(view.ReferencedDocument);
                                // Each view's referenced model is opened; views whose document
                                // comes back null are skipped.
                                ISwDMDocument19 doc = (ISwDMDocument19)app.GetDocument(view.ReferencedDocument, AppUtility.GetDMDocType(view.ReferencedDocument), true, out SwDmDocumentOpenError error);
                                if (doc == null)
                                    continue;
                                List<string> confOrSheets = ((string[])doc.ConfigurationManager.GetConfigurationNames()).ToList();
                                string activeSheetOrCfg = doc.ConfigurationManager.GetActiveConfigurationName();
                                // Defaults to the configuration the view displays.
                                string bestConfiguration = view.ReferencedConfiguration;

                                if (!useReferencedConfiguration)
                                    bestConfiguration = GetBestConfigurationOrSheet(confOrSheets, profile.SpecificConfigurationForBomReader, profile.ReaderMode, view.ReferencedConfiguration,out bool useFileReference);

                                if (ris.Where(x => x.FullPath.Equals(doc.FullName, StringComparison.CurrentCultureIgnoreCase) && x.ConfigurationName.Equals(bestConfiguration, StringComparison.CurrentCultureIgnoreCase)).Count() == 0)
                                {
                                    ComponentInfo submodule = new ComponentInfo()
                                    {
                                        ConfigurationName = bestConfiguration,
                                        AllConfigurationsOrSheets = confOrSheets,
                                        ActiveConfiguration = activeSheetOrCfg,
                                        ModelDocType = (int)refDocType,
                                        FullPath = doc.FullName,
                                        Properties = GetAllFilePropertiesWithDocumentManager(doc, confOrSheets)
                                    };

                                    ris.Add(submodule);

                                    if (!onlyFirstLevel)
                                        submodule.Children = RetriveTreeRec(app, doc, bestConfiguration, onlyFirstLevel, includeDrawings, profile, useReferencedConfiguration);
                                }
                                doc.CloseDoc();
                            }
                            break;
                        }
                    }
                    break;
            }

            return ris;
        }

        /// <summary>
        /// Returns one node per related drawing reported by the suite, each marked "@" with
        /// file-level properties and its sheet names. Drawings that fail to open are skipped.
        /// </summary>
        private List<ComponentInfo> GetDrawings(ISwDMApplication4 app, string componentPath)
        {
            List<ComponentInfo> ris = new List<ComponentInfo>();
            List<string> path = new List<string>();

            List<SWSuiteRelatedDrawingInfo> info = _Suite.GetRelatedDrawings(componentPath, app);
            path.AddRange(info.Select(x => x.FileFullPath));

            foreach (var p in path)
            {
                ISwDMDocument19 model = (ISwDMDocument19)app.GetDocument(p, SwDmDocumentType.swDmDocumentDrawing, true, out SwDmDocumentOpenError error);
                if (model == null)
                    continue;
                List<string> confOrSheets = ((string[])model.GetSheetNames()).ToList();
                string activeSheetOrCfg = model.GetActiveSheetName();

                ris.Add(new ComponentInfo()
                {
                    Properties = GetAllFilePropertiesWithDocumentManager(model,null),
                    ActiveConfiguration = activeSheetOrCfg,
                    AllConfigurationsOrSheets = confOrSheets,
                    ConfigurationName = "@",
                    ModelDocType = (int)SwDmDocumentType.swDmDocumentDrawing,
                    FullPath = p,
                    
                });
                model.CloseDoc();
            }

            return ris;
        }
        #endregion

        #endregion

        #region Private

        #region configurarion selection
        
        /// <summary>
        /// Chooses the name to use. FileReference mode returns "@" and sets the flag.
        /// SpecifyConfigurationOrSheet returns the available entry matching specificConfiguration
        /// case-insensitively, in the entry's own casing. Everything else, including a failed
        /// match, returns referencedConfiguration. Example: available ["Default","Long"], specific
        /// "long" gives "Long"; specific "Short" gives the referenced name.
        /// </summary>
        private string GetBestConfigurationOrSheet(List<string> availableConfigurationsOrSheets,string specificConfiguration, BomReaderMode mode, string referencedConfiguration, out bool useFileReference)
        {
            useFileReference = false;
            string ret = referencedConfiguration;
            if (mode == BomReaderMode.FileReference)
            {
                ret = "@";
                useFileReference = true;
            }
            if (mode == BomReaderMode.SpecifyConfigurationOrSheet && availableConfigurationsOrSheets.Where(x => x.Equals(specificConfiguration, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
            {
                ret = availableConfigurationsOrSheets.Where(x => x.Equals(specificConfiguration, StringComparison.CurrentCultureIgnoreCase)).First();
            }

            return ret;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns file-level custom properties. On a cache hit it returns a copy. On a miss it
        /// reads every property name and value, stores the dictionary under "@", and returns that
        /// same stored instance.
        /// </summary>
        private Dictionary<string, string> GetFilePropertiesWithDocumentManager(ISwDMDocument19 model)
        {
            Dictionary<string, string> ris = null;
            string l_FullName = model.FullName.ToLower();
            if (_FileProps.ContainsKey(l_FullName))
                if (_FileProps[l_FullName].ContainsKey("@"))
                    ris = ClonePropertyDictionary(_FileProps[l_FullName]["@"]);
          
            SwDmCustomInfoType llInfoTypeCustomProp = default(SwDmCustomInfoType);
            string llErrValCustomProp = null;
            if (ris == null)
            {
                ris = new Dictionary<string, string>();
                string[] props = (string[])model.GetCustomPropertyNames();
                // A file with no custom properties caches and returns an empty dictionary, so it
                // is not read again.
                if (props != null)
                {
                    foreach (string prop in props)
                    {
                        ris.Add(prop, model.GetCustomPropertyValues(prop, ref llInfoTypeCustomProp, ref llErrValCustomProp));
                    }
                }


                if (!_FileProps.ContainsKey(l_FullName))
                    _FileProps.Add(l_FullName, new Dictionary<string, Dictionary<string, string>>());

                if (!_FileProps[l_FullName].ContainsKey("@"))
                    _FileProps[l_FullName].Add("@", ris);
            }

            return ris;
        }

        /// <summary>
        /// Same caching scheme as the file-level reader, keyed by the lower-cased configuration
        /// name. The original casing is still used to fetch the configuration from the document.
        /// </summary>
        private Dictionary<string, string> GetFileConfigurationPropertiesWithDocumentManager(ISwDMDocument19 model, string configuration)
        {
            Dictionary<string, string> ris = null;
            string l_FullName = model.FullName.ToLower();
            if (_FileProps.ContainsKey(l_FullName))
                if (_FileProps[l_FullName].ContainsKey(configuration.ToLower()))
                    ris = ClonePropertyDictionary(_FileProps[l_FullName][configuration.ToLower()]);

           if(ris == null)
            {
                ris = new Dictionary<string, string>();
                var cfg = (ISwDMConfiguration14)model.ConfigurationManager.GetConfigurationByName(configuration);
                cfg.GetAllCustomPropertyNamesAndValues(out object names, out object t, out object resolve, out object vals);
                string[] namesArray = (string[])names;
                string[] valsArray = (string[])vals;
                if (names != null)
                {
                    // Names and values come back as parallel arrays, so index i pairs a name with
                    // its value.
                    for (int i = 0; i < namesArray.Length; i++)
                    {
                        ris.Add(namesArray[i], valsArray[i]);
                    }
                }

                if (!_FileProps.ContainsKey(l_FullName))
                    _FileProps.Add(l_FullName, new Dictionary<string, Dictionary<string, string>>());

                if (!_FileProps[l_FullName].ContainsKey(configuration.ToLower()))
                    _FileProps[l_FullName].Add(configuration.ToLower(), ris);
            }
          

            return ris;
        }

        /// <summary>
        /// Result maps "@" to file-level properties, plus one entry per listed configuration under
        /// its original casing (not the lower-cased cache key). With null configurations, only "@"
        /// is present.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> GetAllFilePropertiesWithDocumentManager(ISwDMDocument19 model, List<string> configurations)
        {
            Dictionary<string, Dictionary<string, string>> ris = new Dictionary<string, Dictionary<string, string>>() { { "@", GetFilePropertiesWithDocumentManager(model) } };

            if (configurations != null)
            {
                foreach (var config in configurations)
                {
                    ris.Add(config, GetFileConfigurationPropertiesWithDocumentManager(model, config));
                }
            }

            return ris;
        }

        /// <summary>
        /// Copies every key and value into a new dictionary. Because strings are immutable, changes
        /// to the copy never reach the cached source.
        /// </summary>
        private Dictionary<string, string> ClonePropertyDictionary(Dictionary<string, string> sourceDictionary)
        {
            Dictionary<string, string> ris = new Dictionary<string, string>();
            foreach (string key in sourceDictionary.Keys)
            {
                ris.Add(key, sourceDictionary[key]);
            }
            return ris;
        }
        #endregion

        #endregion
    }
}
