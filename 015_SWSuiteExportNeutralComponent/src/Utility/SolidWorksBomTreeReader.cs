/*
 * Builds a bill-of-materials tree for an open SolidWorks document and collects custom properties
 * and related drawings for every node. ReadBom picks a configuration or sheet through
 * GetBestConfigurationOrSheet. It then walks the structure in one of two ways. In file-reference
 * mode it follows external file references through the Document Manager (RetriveFileTreeRec).
 * Otherwise it follows the live assembly components or drawing views through the SolidWorks API
 * (RetriveTreeRec). Both paths read properties through one shared per-path cache, _FileProps, so a
 * file read twice is queried only once. ReadBom finishes by deriving the flat list, the task
 * assignments and the export set from the finished tree.
 */
using Pelnelix.Lib.DM;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swdocumentmgr;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SWSuite.ExportNeutralComponent.Utility
{
  /// <summary>
  /// Holds one property cache for the life of the instance, so reusing a reader across several
  /// ReadBom calls keeps earlier property reads.
  /// </summary>
  public class SolidWorksBomTreeReader
  {
    /// <summary>
    /// Supplies related drawings for a component path through GetRelatedDrawings.
    /// </summary>
    private ISWSuite _Suite;
    /// <summary>
    /// Property cache keyed first by lower-cased file path, then by lower-cased configuration name,
    /// or by "@" for file-level properties, mapping property name to value. It is filled by both
    /// the SolidWorks API readers and the Document Manager readers.
    /// </summary>
    private Dictionary<string, Dictionary<string, Dictionary<string, string>>> _FileProps;

    public SolidWorksBomTreeReader(ISWSuite suite)
    {
      _Suite = suite;
      _FileProps = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
    }

    /// <summary>
    /// Returns a container node whose single child describes mainModel. Every other component hangs
    /// below that child.
    /// </summary>
    public BomTreeInfo ReadBom(ModelDoc2 mainModel, ExportNeutralProfile profile)
    {
      BomTreeInfo rootComponent = new BomTreeInfo();

      // The Document Manager application is used for the file-reference walk, for opening related
      // drawings and as the argument to _Suite.
      var dmApp = AppUtility.Create();

      // A drawing has sheets instead of configurations, so the names gathered below are sheet
      // names for drawings and configuration names otherwise.
      var mainModelType = (swDocumentTypes_e)mainModel.GetType();
      List<string> mainModelConfigurationsOrSheets;
      string mainModelActiveConfigurationOrSheet;

      // Retrive all the configurations (for part or assembly) or sheets (for drawings)
      if (mainModelType != swDocumentTypes_e.swDocDRAWING)
      {
        mainModelConfigurationsOrSheets = ((string[])mainModel.GetConfigurationNames()).ToList();
        mainModelActiveConfigurationOrSheet = (mainModel.ConfigurationManager.ActiveConfiguration as Configuration).Name;
      }
      else
      {
        DrawingDoc drawingMainModel = (DrawingDoc)mainModel;
        mainModelConfigurationsOrSheets = ((string[])drawingMainModel.GetSheetNames()).ToList();
        mainModelActiveConfigurationOrSheet = (drawingMainModel.GetCurrentSheet() as Sheet).GetName();
      }

      // The active configuration or sheet is the fallback choice. useFileReference is true only in
      // FileReference mode, where the chosen name is "@".
      string bestConfiguration = GetBestConfigurationOrSheet(mainModelConfigurationsOrSheets, profile.SpecificConfigurationForBomReader, profile.ReaderMode, mainModelActiveConfigurationOrSheet, out bool useFileReference);

      // File-reference mode describes the main model under the "@" name and walks files on disk
      // instead of the loaded component tree.
      if (useFileReference)
      {
        ComponentInfo mainModelComponent = new ComponentInfo()
        {
          FullPath = mainModel.GetPathName(),
          ConfigurationName = "@",
          ModelDocType = (int)mainModelType,
          ActiveConfiguration = mainModelActiveConfigurationOrSheet,
          AllConfigurationsOrSheets = mainModelConfigurationsOrSheets,
          Properties = mainModelType == swDocumentTypes_e.swDocDRAWING ? GetAllProperties(mainModel, null) : GetAllProperties(mainModel, mainModelConfigurationsOrSheets)
        };
        rootComponent.Children.Add(mainModelComponent);

        // Drawings of the main model are attached beside its children, not as children.
        if (profile.IncludeDrawings) mainModelComponent.CorrespondingDrawingsPath = GetDrawings(dmApp, mainModel.GetPathName());
        // OnlyFirstLevel still reads children, but the walk stops after one level. Any other
        // export type leaves the main model without children.
        if (profile.ExportType == ExportModel.AllLevels || profile.ExportType == ExportModel.OnlyFirstLevel)
        {
          // The Document Manager opens the file separately from the loaded SolidWorks document.
          // The SolidWorks document type value is cast directly to the Document Manager document
          // type. The handle is closed as soon as the recursive walk returns.
          var dmDocMainModel = dmApp.GetDocument(mainModel.GetPathName(), (SwDmDocumentType)mainModel.GetType(), true, out SwDmDocumentOpenError errors) as ISwDMDocument19;
          mainModelComponent.Children = RetriveFileTreeRec(dmApp, dmDocMainModel, profile.ExportType == ExportModel.OnlyFirstLevel, profile.IncludeDrawings);
          dmDocMainModel.CloseDoc();
        }
      }
      else
      {
        // A document type other than part, assembly or drawing adds no child to the root.
        switch (mainModelType)
        {
          case swDocumentTypes_e.swDocPART:
            ComponentInfo mainModelComponentPart = new ComponentInfo()
            {
              FullPath = mainModel.GetPathName(),
              ActiveConfiguration = mainModelActiveConfigurationOrSheet,
              AllConfigurationsOrSheets = mainModelConfigurationsOrSheets,
              ConfigurationName = bestConfiguration,
              ModelDocType = (int)mainModelType,
              Properties = GetAllProperties(mainModel, mainModelConfigurationsOrSheets)
            };
            rootComponent.Children.Add(mainModelComponentPart);

            // A part has no components, so only its drawings are attached.
            if (profile.IncludeDrawings) mainModelComponentPart.CorrespondingDrawingsPath = GetDrawings(dmApp, mainModel.GetPathName());
            break;

          case swDocumentTypes_e.swDocASSEMBLY:
            ComponentInfo mainModelComponentAssembly = new ComponentInfo()
            {
              FullPath = mainModel.GetPathName(),
              ConfigurationName = bestConfiguration,
              ActiveConfiguration = mainModelActiveConfigurationOrSheet,
              AllConfigurationsOrSheets = mainModelConfigurationsOrSheets,
              ModelDocType = (int)mainModelType,
              Properties = GetAllProperties(mainModel, mainModelConfigurationsOrSheets)
            };
            rootComponent.Children.Add(mainModelComponentAssembly);

            if (profile.IncludeDrawings)
            {
              mainModelComponentAssembly.CorrespondingDrawingsPath = GetDrawings(dmApp, mainModel.GetPathName());
            }
            if (profile.ExportType == ExportModel.AllLevels || profile.ExportType == ExportModel.OnlyFirstLevel)
            {
              // The final true makes every nested component use the configuration its parent
              // references, not the profile rule.
              mainModelComponentAssembly.Children = RetriveTreeRec(dmApp, mainModel, bestConfiguration, profile.ExportType == ExportModel.OnlyFirstLevel, profile.IncludeDrawings, profile, true);
            }
            break;

          // Drawings of a drawing are not looked up. Its children are the models shown in the
          // views of the chosen sheet.
          case swDocumentTypes_e.swDocDRAWING:
            ComponentInfo mainModelComponentDrawing = new ComponentInfo()
            {
              FullPath = mainModel.GetPathName(),
              ConfigurationName = bestConfiguration,
              ActiveConfiguration = mainModelActiveConfigurationOrSheet,
              AllConfigurationsOrSheets = mainModelConfigurationsOrSheets,
              ModelDocType = (int)mainModelType,
              Properties = GetAllProperties(mainModel, null)
            };
            rootComponent.Children.Add(mainModelComponentDrawing);

            if (profile.ExportType == ExportModel.AllLevels || profile.ExportType == ExportModel.OnlyFirstLevel)
            {
              mainModelComponentDrawing.Children = RetriveTreeRec(dmApp, mainModel, bestConfiguration, profile.ExportType == ExportModel.OnlyFirstLevel, profile.IncludeDrawings, profile, true);
            }
            break;
        }
      }

      // These run in this order on the finished tree: the flat list is built before tasks are
      // assigned from the profile, and tasks are assigned before the export set is computed.
      rootComponent.ComputeFlatList();
      rootComponent.AssignTasks(profile);
      rootComponent.ComputeAllExport();
      return rootComponent;
    }

    /// <summary>
    /// Recursively lists component-type external references of a Document Manager document. Every
    /// node gets configuration "@". Each opened child document is closed after its own subtree has
    /// been read.
    /// </summary>
    private List<ComponentInfo> RetriveFileTreeRec(ISwDMApplication4 app, ISwDMDocument19 doc, bool onlyFirstLevel, bool includeDrawings)
    {
      List<ComponentInfo> result = new List<ComponentInfo>();

      var options = app.GetSearchOptionObject();
      // The file names and reference types come back as parallel arrays, so refType[i] describes
      // fileNames[i].
      string[] fileNames = (string[])doc.GetAllExternalReferences4(options, out var referenceTypes, out var foundTimes, out var notFoundTimes);
      int[] refType = (int[])referenceTypes;

      // A null result means there are no references, and the method returns an empty list.
      if (fileNames != null)
        for (var i = 0; i < fileNames.Length; i++)
          if (refType[i] == (int)swDmExternalReferenceType_e.swDmExternalRefTypeComponent && File.Exists(fileNames[i]))
          {
            var refDoc = AppUtility.GetDMDocType(fileNames[i]);
            var parentDoc = AppUtility.GetDMDocType(doc.FullName);

            // Part references are always kept. Assembly references are kept only when the
            // referencing file is not a part, so a part never gets an assembly child.
            if (refDoc == SwDmDocumentType.swDmDocumentPart || ((refDoc == SwDmDocumentType.swDmDocumentAssembly) && parentDoc != SwDmDocumentType.swDmDocumentPart))
            {
              ComponentInfo currentComponentInfo = new ComponentInfo()
              {
                FullPath = fileNames[i],
                ConfigurationName = "@",
                ModelDocType = (int)AppUtility.GetDMDocType(fileNames[i])
              };
              result.Add(currentComponentInfo);

              if (includeDrawings) currentComponentInfo.CorrespondingDrawingsPath = GetDrawings(app, fileNames[i]);

              var dmDocType = (SwDmDocumentType)currentComponentInfo.ModelDocType;
              // The true argument allows the file to be opened read-only.
              var currentdoc = app.GetDocument(fileNames[i], dmDocType, true, out var _) as ISwDMDocument19;
              // A drawing reports sheets, and only its file-level properties are read. Other
              // documents report configurations, with properties per configuration when
              // configuration names are returned.
              if (dmDocType != SwDmDocumentType.swDmDocumentDrawing)
              {
                string[] configurationNamesDm = (string[])currentdoc.ConfigurationManager.GetConfigurationNames();
                currentComponentInfo.ActiveConfiguration = currentdoc.ConfigurationManager.GetActiveConfigurationName();
                if (configurationNamesDm != null)
                {
                  currentComponentInfo.Properties = GetAllFilePropertiesWithDocumentManager(currentdoc, configurationNamesDm.ToList());
                  currentComponentInfo.AllConfigurationsOrSheets = configurationNamesDm.ToList();
                }
                else
                {
                  currentComponentInfo.Properties = GetAllFilePropertiesWithDocumentManager(currentdoc, null);
                }                
              }
              else
              {
                currentComponentInfo.ActiveConfiguration = currentdoc.GetActiveSheetName();
                currentComponentInfo.AllConfigurationsOrSheets = ((string[])currentdoc.GetSheetNames()).ToList();
                currentComponentInfo.Properties = GetAllFilePropertiesWithDocumentManager(currentdoc, null);
              }

              // Recursion happens before CloseDoc, because the child walk still needs the open
              // handle.
              if (!onlyFirstLevel) currentComponentInfo.Children = RetriveFileTreeRec(app, currentdoc, onlyFirstLevel, includeDrawings);
              currentdoc.CloseDoc();
            }
          }

      return result;
    }

    /// <summary>
    /// Recursively lists the components of an assembly configuration or the models in the views of
    /// one drawing sheet, using the loaded SolidWorks documents. Entries in one result list are
    /// unique by path plus configuration. The same model can still appear again at another level.
    /// </summary>
    private List<ComponentInfo> RetriveTreeRec(ISwDMApplication4 app, ModelDoc2 model, string cfg, bool onlyFirstLevel, bool includeDrawings, ExportNeutralProfile profile, bool useReferencedConfiguration)
    {
      List<ComponentInfo> result = new List<ComponentInfo>();
      var modelType = (swDocumentTypes_e)model.GetType();

      switch (modelType)
      {
        case swDocumentTypes_e.swDocASSEMBLY:
          // Only the configuration named cfg is walked, so components that exist only in other
          // configurations are not listed.
          var currentConfigurationItem = model.GetConfigurationByName(cfg) as Configuration;
          foreach (var component in GetComponents(currentConfigurationItem))
          {
            // Suppressed or lightweight, envelope and excluded-from-BOM components are left out of
            // the tree.
            if (component.GetSuppression2() != (int)swComponentSuppressionState_e.swComponentFullyResolved || component.IsEnvelope() || component.ExcludeFromBOM) continue;

            var model2 = component.GetModelDoc2() as ModelDoc2;
            // A component whose model document is not available is skipped rather than listed
            // without data.
            if (model2 == null) continue;
            List<string> configurationOrSheetNamesModel2 = (model2.GetConfigurationNames() as string[]).ToList();
            var bestConfiguration = component.ReferencedConfiguration;
            var activeConfigurationModel2 = (model2.GetActiveConfiguration() as Configuration).Name;

            // ReadBom passes true, and recursion forwards the same value, so this rule applies
            // only when a caller starts the walk with false.
            if (!useReferencedConfiguration)
            {
              bestConfiguration = GetBestConfigurationOrSheet(configurationOrSheetNamesModel2, profile.SpecificConfigurationForBomReader, profile.ReaderMode, component.ReferencedConfiguration, out bool useFileReference1);
            }
 
            // Repeated instances collapse into one entry. For example, three instances of
            // bolt.sldprt in configuration "M8" give one entry, while a fourth instance in "M10"
            // gives a second entry. Path and configuration are compared ignoring case.
            if (result.Where(x => x.FullPath.Equals(model2.GetPathName(), StringComparison.CurrentCultureIgnoreCase)
            && (x.ConfigurationName.Equals(bestConfiguration, StringComparison.CurrentCultureIgnoreCase))).Count() == 0)
            {
              ComponentInfo modelToAdd = new ComponentInfo()
              {
                ConfigurationName = bestConfiguration,
                ActiveConfiguration = activeConfigurationModel2,
                AllConfigurationsOrSheets = configurationOrSheetNamesModel2,
                ModelDocType = (int)model2.GetType(),
                FullPath = model2.GetPathName(),
                Properties = GetAllProperties(model2, configurationOrSheetNamesModel2)
              };

              result.Add(modelToAdd);

              // Each unique child is expanded only once per level, using the configuration chosen
              // for it.
              if (!onlyFirstLevel) modelToAdd.Children = RetriveTreeRec(app, model2, bestConfiguration, onlyFirstLevel, includeDrawings, profile, useReferencedConfiguration);
              // Drawings are looked up after the child's own subtree has been read.
              if (includeDrawings) modelToAdd.CorrespondingDrawingsPath = GetDrawings(app, model2.GetPathName());
            }
          }
          break;

        case swDocumentTypes_e.swDocDRAWING:
          DrawingDoc drawingModel = (DrawingDoc)model;
          // cfg is a sheet name here, matched ignoring case.
          foreach (var sheetName in ((string[])drawingModel.GetSheetNames()))
          {
            if (sheetName.Equals(cfg, StringComparison.CurrentCultureIgnoreCase))
            {
              // Every view on the sheet is treated as referencing a model document, and that model
              // becomes a child.
              foreach (var view in (object[])(drawingModel.Sheet[sheetName] as Sheet).GetViews())
              {
                ModelDoc2 model2 = (ModelDoc2)(view as View).ReferencedDocument;
                int modelType2 = model2.GetType();
                var availableRefferenced = ((model2.GetConfigurationNames() as string[]).ToList());
                var activeConfigurationModel2 = (model2.GetActiveConfiguration() as Configuration).Name;

                // The configuration shown in the view is the default choice for the child.
                var bestConfiguration = (view as View).ReferencedConfiguration;
                if (!useReferencedConfiguration)
                {
                  bestConfiguration = GetBestConfigurationOrSheet(availableRefferenced, profile.SpecificConfigurationForBomReader, profile.ReaderMode, (view as View).ReferencedConfiguration, out bool useFileReference1);
                }                

                // The file path is compared ignoring case. The configuration name uses plain
                // Equals, so it must match exactly.
                if (result.Where(x => x.FullPath.Equals(model2.GetPathName(), StringComparison.CurrentCultureIgnoreCase)
                && x.ConfigurationName.Equals(bestConfiguration)).Count() == 0)
                {
                  ComponentInfo modelToAdd = new ComponentInfo()
                  {
                    ConfigurationName = bestConfiguration,
                    AllConfigurationsOrSheets = availableRefferenced,
                    ActiveConfiguration = activeConfigurationModel2,
                    ModelDocType = modelType2,
                    FullPath = model2.GetPathName(),
                    Properties = GetAllProperties(model2, availableRefferenced)
                  };

                  result.Add(modelToAdd);

                  // Models found in drawing views get no related drawings attached, even when
                  // includeDrawings is true. The flag is only passed down to deeper levels.
                  if (!onlyFirstLevel) modelToAdd.Children = RetriveTreeRec(app, model2, bestConfiguration, onlyFirstLevel, includeDrawings, profile, useReferencedConfiguration);
                }
              }

              // Stops after the first sheet whose name matches cfg.
              break;
            }
          }
          break;
      }

      return result;
    }

    /// <summary>
    /// Returns only the direct children of the configuration's root component. Deeper levels come
    /// from the recursion in RetriveTreeRec.
    /// </summary>
    private List<Component2> GetComponents(Configuration configuration)
    {
      List<Component2> result = new List<Component2>();

      // The true argument asks SolidWorks for resolved components.
      foreach (var comp in (object[])(configuration.GetRootComponent3(true) as Component2).GetChildren())
      {
        result.Add(comp as Component2);
      }

      return result;
    }

    /// <summary>
    /// Describes each drawing that _Suite relates to componentPath as a drawing node with
    /// configuration "@", its sheets, its active sheet and its file-level properties. A null or
    /// blank path yields an empty list.
    /// </summary>
    private List<ComponentInfo> GetDrawings(ISwDMApplication4 app, string componentPath)
    {
      List<ComponentInfo> result = new List<ComponentInfo>();

      if (!string.IsNullOrWhiteSpace(componentPath))
      {
        List<string> drawings = new List<string>();
        List<SWSuiteRelatedDrawingInfo> siloPDMDrawings = _Suite.GetRelatedDrawings(componentPath, app);

        drawings.AddRange(siloPDMDrawings.Select(x => x.FileFullPath));

        foreach (string drawing in drawings)
        {
          // Drawings the Document Manager cannot open are skipped.
          var drw = (ISwDMDocument19)app.GetDocument(drawing, SwDmDocumentType.swDmDocumentDrawing, true, out SwDmDocumentOpenError e);
          if (drw == null) continue;

          var configurationsDrw = ((string[])drw.GetSheetNames()).ToList();
          string drwActiveCfg = drw.GetActiveSheetName();

          result.Add(new ComponentInfo { Properties = GetAllFilePropertiesWithDocumentManager(drw, null), ConfigurationName = "@", ModelDocType = (int)SwDmDocumentType.swDmDocumentDrawing, FullPath = drawing, ActiveConfiguration = drwActiveCfg, AllConfigurationsOrSheets = configurationsDrw });
          // Each drawing is closed right after its data is copied, so only one drawing handle is
          // open at a time.
          drw.CloseDoc();
        }
      }

      return result;
    }

    /// <summary>
    /// Chooses the configuration or sheet to read. FileReference mode gives "@".
    /// SpecifyConfigurationOrSheet gives the specific name when it exists, spelled as in the list,
    /// so "long" against ["Default", "Long"] gives "Long". Every other case returns
    /// referencedConfiguration.
    /// </summary>
    private string GetBestConfigurationOrSheet(List<string> availableConfigurationsOrSheets, string specificConfiguration, BomReaderMode mode, string referencedConfiguration, out bool useFileReference)
    {
      useFileReference = false;
      string bestConfig = referencedConfiguration;
      // Only this mode sets useFileReference. Callers inside the tree walk discard the flag.
      if (mode == BomReaderMode.FileReference)
      {
        bestConfig = "@";
        useFileReference = true;
      }

      // An empty list or an unmatched name leaves the fallback choice in place.
      if (mode == BomReaderMode.SpecifyConfigurationOrSheet && availableConfigurationsOrSheets.Where(x => x.Equals(specificConfiguration, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
      {
        bestConfig = availableConfigurationsOrSheets.Where(x => x.Equals(specificConfiguration, StringComparison.CurrentCultureIgnoreCase)).First();
      }

      return bestConfig;
    }

    #region SolidWorks Properties Parsers

    /// <summary>
    /// Returns the custom properties of one configuration of a loaded model, served from _FileProps
    /// when that path and configuration were read before.
    /// </summary>
    private Dictionary<string, string> GetFileConfigurationProperties(ModelDoc2 model, string configuration)
    {
      Dictionary<string, string> result = null;

      string modelPathLow = model.GetPathName().ToLower();

      // Both keys are lower-cased, so lookups match the way entries were stored below regardless
      // of case.
      if (_FileProps.ContainsKey(modelPathLow) && _FileProps[modelPathLow].ContainsKey(configuration.ToLower()))
      {
        // A cache hit returns a copy, so changes made by the caller do not reach the cached entry.
        result = ClonePropertyDictionary(_FileProps[modelPathLow][configuration.ToLower()]);
      }

      if (result == null)
      {
        result = new Dictionary<string, string>();
        var currConfOfModel = model.GetConfigurationByName(configuration) as Configuration;

        object names = null;
        object types = null;
        object values = null;
        object resvals = null;

        // The names and values arrays are parallel. When no properties exist, names is not a
        // string array and the result stays empty.
        currConfOfModel.CustomPropertyManager.GetAll2(ref names, ref types, ref values, ref resvals);

        string[] arrayNames;
        string[] arrayValues;
        if ((arrayNames = names as string[]) != null)
        {
          for (int i = 0; i < arrayNames.Length; i++)
          {
            // Add throws if the same property name is returned twice.
            result.Add(arrayNames[i], (arrayValues = values as string[])[i]);
          }
        }

        // The entry is stored under the lower-cased path and configuration so later reads of the
        // same file, through either API, reuse it.
        if (!_FileProps.ContainsKey(modelPathLow)) _FileProps.Add(modelPathLow, new Dictionary<string, Dictionary<string, string>>());
        if (!_FileProps[modelPathLow].ContainsKey(configuration.ToLower())) _FileProps[modelPathLow].Add(configuration.ToLower(), result);
      }

      return result;
    }

    /// <summary>
    /// Reads the file-level custom properties of a loaded model and caches them under "@".
    /// </summary>
    private Dictionary<string, string> GetFileProperties(ModelDoc2 model)
    {
      Dictionary<string, string> result = null;

      string modelPathLow = model.GetPathName().ToLower();

      if (_FileProps.ContainsKey(modelPathLow) && _FileProps[modelPathLow].ContainsKey("@"))
      {
        result = ClonePropertyDictionary(_FileProps[modelPathLow]["@"]);
      }

      if (result == null)
      {
        result = new Dictionary<string, string>();
        var custFileProp = model.Extension.get_CustomPropertyManager(String.Empty);

        object names = null;
        object types = null;
        object values = null;
        object resvals = null;
        custFileProp.GetAll2(ref names, ref types, ref values, ref resvals);

        string[] arrayNames;
        string[] arrayValues;
        if ((arrayNames = names as string[]) != null)
        {
          for (int i = 0; i < arrayNames.Length; i++)
          {
            result.Add(arrayNames[i], (arrayValues = values as string[])[i]);
          }
        }

        if (!_FileProps.ContainsKey(modelPathLow)) _FileProps.Add(modelPathLow, new Dictionary<string, Dictionary<string, string>>());
        if (!_FileProps[modelPathLow].ContainsKey("@")) _FileProps[modelPathLow].Add("@", result);
      }

      return result;
    }

    /// <summary>
    /// Builds a map from "@" to the file-level properties plus one entry per configuration name,
    /// keyed with the names' original casing. A null list gives only the "@" entry, which is how
    /// drawings are read.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> GetAllProperties(ModelDoc2 model, List<string> configurations)
    {
      Dictionary<string, Dictionary<string, string>> properties = new Dictionary<string, Dictionary<string, string>>() { { "@", GetFileProperties(model) } };

      if (configurations != null)
      {
        foreach (var cfg in configurations)
        {
          // A configuration name repeated in the list makes Add throw.
          properties.Add(cfg, GetFileConfigurationProperties(model, cfg));
        }
      }

      return properties;
    }

    /// <summary>
    /// Document Manager counterpart of GetFileProperties, sharing the same "@" cache slot for the
    /// file's path.
    /// </summary>
    private Dictionary<string, string> GetFilePropertiesWithDocumentManager(ISwDMDocument19 model)
    {
      Dictionary<string, string> result = null;

      string modelPathLow = model.FullName.ToLower();

      if (_FileProps.ContainsKey(modelPathLow) && _FileProps[modelPathLow].ContainsKey("@"))
      {
        result = ClonePropertyDictionary(_FileProps[modelPathLow]["@"]);
      }

      if (result == null)
      {
        result = new Dictionary<string, string>();
        // Each value is fetched per name. A null name list leaves the result empty.
        var propNames = model.GetCustomPropertyNames() as string[];
        SwDmCustomInfoType type = new SwDmCustomInfoType();
        string linkProp = String.Empty;

        if (propNames != null)
        {
          foreach (string name in propNames)
          {
            result.Add(name, model.GetCustomPropertyValues(name, ref type, ref linkProp));
          }
        }


        if (!_FileProps.ContainsKey(modelPathLow)) _FileProps.Add(modelPathLow, new Dictionary<string, Dictionary<string, string>>());
        if (!_FileProps[modelPathLow].ContainsKey("@")) _FileProps[modelPathLow].Add("@", result);
      }

      return result;
    }

    /// <summary>
    /// Document Manager counterpart of GetFileConfigurationProperties, sharing the same
    /// per-configuration cache slot.
    /// </summary>
    private Dictionary<string, string> GetFileConfigurationPropertiesWithDocumentManager(ISwDMDocument19 model, string configuration)
    {
      Dictionary<string, string> result = null;

      string modelPathLow = model.FullName.ToLower();

      if (_FileProps.ContainsKey(modelPathLow) && _FileProps[modelPathLow].ContainsKey(configuration.ToLower()))
      {
        result = ClonePropertyDictionary(_FileProps[modelPathLow][configuration.ToLower()]);
      }

      if (result == null)
      {
        result = new Dictionary<string, string>();
        var currConfOfModel = model.ConfigurationManager.GetConfigurationByName(configuration) as ISwDMConfiguration14;

        object names = null;
        object types = null;
        object values = null;
        object resvals = null;

        // The fourth out parameter supplies the values that are stored.
        currConfOfModel.GetAllCustomPropertyNamesAndValues(out names, out types, out resvals, out values);

        string[] arrayNames;
        string[] arrayValues;
        if ((arrayNames = names as string[]) != null)
        {
          for (int i = 0; i < arrayNames.Length; i++)
          {
            result.Add(arrayNames[i], (arrayValues = values as string[])[i]);
          }
        }

        if (!_FileProps.ContainsKey(modelPathLow)) _FileProps.Add(modelPathLow, new Dictionary<string, Dictionary<string, string>>());
        if (!_FileProps[modelPathLow].ContainsKey(configuration.ToLower())) _FileProps[modelPathLow].Add(configuration.ToLower(), result);
      }

      return result;
    }

    /// <summary>
    /// Document Manager counterpart of GetAllProperties, with the same "@" plus per-configuration
    /// layout and the same null handling.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> GetAllFilePropertiesWithDocumentManager(ISwDMDocument19 model, List<string> configurations)
    {
      Dictionary<string, Dictionary<string, string>> properties = new Dictionary<string, Dictionary<string, string>>() { { "@", GetFilePropertiesWithDocumentManager(model) } };

      if (configurations != null)
      {
        foreach (var cfg in configurations)
        {
          properties.Add(cfg, GetFileConfigurationPropertiesWithDocumentManager(model, cfg));
        }
      }

      return properties;
    }

    /// <summary>
    /// Copies keys and string values into a new dictionary. Strings cannot be changed in place, so
    /// this copy is enough to keep callers from altering the cache.
    /// </summary>
    private Dictionary<string, string> ClonePropertyDictionary(Dictionary<string, string> sourceDictionary)
    {
      Dictionary<string, string> newDictionary = new Dictionary<string, string>();

      foreach (string key in sourceDictionary.Keys)
      {
        newDictionary.Add(key, sourceDictionary[key]);
      }

      return newDictionary;
    }

    #endregion
  }
}
