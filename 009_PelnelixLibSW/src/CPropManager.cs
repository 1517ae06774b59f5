/*
 * Wraps a SolidWorks custom property manager so that properties can be read and written by name
 * without regard to letter case. The constructor caches the existing property names once. FindName
 * maps a requested name to its cached spelling before each Get5 or Set2 call. SetValue appends the
 * names it adds, so later lookups find them. Names added through other handles after construction
 * are not in the cache and are passed through as given.
 */
namespace Pelnelix.Lib.SW {
  using Pelnelix.Lib;
  using Pelnelix.Lib.SW;
  using System;
  using System.Collections.Generic;
  using SolidWorks.Interop.sldworks;
  using SolidWorks.Interop.swconst;
  
  public class CPropManager {
    /// <summary>
    /// The underlying manager; every read and write in this class goes through it.
    /// </summary>
    private SolidWorks.Interop.sldworks.CustomPropertyManager _cpManager;
    /// <summary>
    /// Spellings of the property names as stored in the document. FindName uses them only for
    /// case-insensitive lookup.
    /// </summary>
    private System.Collections.Generic.List<string> _propNames;
    
    public CPropManager(SolidWorks.Interop.sldworks.CustomPropertyManager cpManager) {
      if ((cpManager == null)) {
        throw new System.ArgumentNullException("cpManager");
      }
      this._cpManager = cpManager;
      this._propNames = new System.Collections.Generic.List<string>();
      // The cache stays empty unless GetNames returns a non-empty object array. Entries that are
      // not strings are added as null.
      object names = cpManager.GetNames();
      object[] namesArray = names as object[];
      if (((namesArray != null) 
                  && (namesArray.Length > 0))) {
        foreach (object name in namesArray) {
          string nameStr = name as string;
          this._propNames.Add(nameStr);
        }
      }
    }
    
    public string GetValue(string propName) {
      string val;
      string resolvedVal;
      bool wasResolved;
      // Only the resolved value is returned and the raw text is discarded. A missing property
      // yields null, so callers can tell it apart from an empty value.
      SolidWorks.Interop.swconst.swCustomInfoGetResult_e customInfoGetResult = ((SolidWorks.Interop.swconst.swCustomInfoGetResult_e)(_cpManager.Get5(FindName(propName), false, out val, out resolvedVal, out wasResolved)));
      if ((customInfoGetResult == SolidWorks.Interop.swconst.swCustomInfoGetResult_e.swCustomInfoGetResult_NotPresent)) {
        return null;
      }
      else {
        return resolvedVal;
      }
    }
    
    public string GetValue(string propName, out string valFormula) {
      string val;
      string resolvedVal;
      bool wasResolved;
      SolidWorks.Interop.swconst.swCustomInfoGetResult_e customInfoGetResult = ((SolidWorks.Interop.swconst.swCustomInfoGetResult_e)(_cpManager.Get5(FindName(propName), false, out val, out resolvedVal, out wasResolved)));
      // valFormula receives whatever Get5 wrote to the raw-text output, even when the property
      // turns out to be absent.
      valFormula = val;
      if ((customInfoGetResult == SolidWorks.Interop.swconst.swCustomInfoGetResult_e.swCustomInfoGetResult_NotPresent)) {
        return null;
      }
      else {
        return resolvedVal;
      }
    }
    
    public CPropManager.SetValueResult SetValue(string propName, string propValue, SolidWorks.Interop.swconst.swCustomInfoType_e propType = SolidWorks.Interop.swconst.swCustomInfoType_e.swCustomInfoText, bool recreateIfTypeMismatch = true) {
      // Normalising the name first makes an existing property update under its stored spelling,
      // instead of a second property being added that differs only in case.
      propName = this.FindName(propName);
      // Set2 takes no type, so propType only matters in the add and recreate branches below.
      SolidWorks.Interop.swconst.swCustomInfoSetResult_e customInfoSetResult = ((SolidWorks.Interop.swconst.swCustomInfoSetResult_e)(_cpManager.Set2(propName, propValue)));
      switch (customInfoSetResult) {
        case SolidWorks.Interop.swconst.swCustomInfoSetResult_e.swCustomInfoSetResult_NotPresent:
          // Adds the property with the requested type. On success the name is cached so that
          // FindName resolves it in later calls.
          SolidWorks.Interop.swconst.swCustomInfoAddResult_e customInfoAddResult = ((SolidWorks.Interop.swconst.swCustomInfoAddResult_e)(_cpManager.Add3(propName, ((int)(propType)), propValue, ((int)(SolidWorks.Interop.swconst.swCustomPropertyAddOption_e.swCustomPropertyReplaceValue)))));
          if ((customInfoAddResult == SolidWorks.Interop.swconst.swCustomInfoAddResult_e.swCustomInfoAddResult_AddedOrChanged)) {
            _propNames.Add(propName);
            return CPropManager.SetValueResult.Added;
          }
          else {
            return CPropManager.SetValueResult.AddingError;
          }
        case SolidWorks.Interop.swconst.swCustomInfoSetResult_e.swCustomInfoSetResult_OK:
          return CPropManager.SetValueResult.Updated;
        case SolidWorks.Interop.swconst.swCustomInfoSetResult_e.swCustomInfoSetResult_TypeMismatch:
          if (recreateIfTypeMismatch) {
            // DeleteAndAdd replaces the property so that it takes the requested type. The name is
            // already cached, so it is not added again.
            SolidWorks.Interop.swconst.swCustomInfoAddResult_e recreateResult = ((SolidWorks.Interop.swconst.swCustomInfoAddResult_e)(_cpManager.Add3(propName, ((int)(propType)), propValue, ((int)(SolidWorks.Interop.swconst.swCustomPropertyAddOption_e.swCustomPropertyDeleteAndAdd)))));
            if ((recreateResult == SolidWorks.Interop.swconst.swCustomInfoAddResult_e.swCustomInfoAddResult_AddedOrChanged)) {
              return CPropManager.SetValueResult.Recreated;
            }
            else {
              return CPropManager.SetValueResult.RecreatingError;
            }
          }
          else {
            return CPropManager.SetValueResult.UpdatingError;
          }
        // Any other Set2 result is reported as an update failure.
        default:
          return CPropManager.SetValueResult.UpdatingError;
      }
    }
    
    /// <summary>
    /// Linear, case-insensitive search that returns the first cached name that matches, or the
    /// input unchanged. Example: with "Material" cached, "MATERIAL" returns "Material" and "Mass"
    /// returns "Mass".
    /// </summary>
    private string FindName(string nameToFind) {
      string retVal = nameToFind;
      foreach (string name in _propNames) {
        if ((string.Compare(name, nameToFind, true) == 0)) {
          return name;
        }
      }
      return retVal;
    }
    
    /// <summary>
    /// UpdatingError is the first member, so it is the default value of this enum.
    /// </summary>
    public enum SetValueResult {
      
      UpdatingError,
      
      AddingError,
      
      RecreatingError,
      
      Updated,
      
      Added,
      
      Recreated,
    }
  }
}
