/*
 * Reads and writes custom properties of a Document Manager document, either at document level or
 * on a named configuration. The constructor captures the configuration names once. GetValue and
 * SetValue then match configuration and property names against those lists, ignoring case and
 * using the stored spelling when one matches. The property names for a scope are fetched the first
 * time that scope is used and cached, with the empty string standing for document level, and
 * SetValue appends each name it adds successfully. SetValue calls GetValue to learn the current
 * value and type before it decides to add, update or recreate.
 */
using Pelnelix.Lib.DM.ExtensionMethods;
using SolidWorks.Interop.swdocumentmgr;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnelix.Lib.DM
{
    /// <summary>
    /// Class for manage custom properties
    /// </summary>
    public class CPropManager
    {
        #region "Private"

        /// <summary>
        /// The document whose properties and configurations are read; every property and
        /// configuration call goes through it.
        /// </summary>
        private readonly ISwDMDocument17 _doc;
        /// <summary>
        /// Configuration names captured at construction, used only to correct the casing of a
        /// requested configuration name.
        /// </summary>
        private readonly List<string> _confNames;
        /// <summary>
        /// Cached property names per scope. Once a scope is filled it is never re-read, so
        /// properties added or removed outside this class are not seen by the name lookup.
        /// </summary>
        private readonly Dictionary<string/*confName or empty*/, List<string>> _propNames;
        #endregion

        #region "Constructor"
        /// <summary>
        /// Create the instance of CPropManager class for document
        /// </summary>
        /// <param name="doc">ISwDMDocument17 object</param>
        public CPropManager(ISwDMDocument17 doc)
        {
            if (doc == null)
                throw new ArgumentNullException("doc");

            this._doc = doc;

            this._confNames = new List<string>();
            this._propNames = new Dictionary<string, List<string>>();

            // Drawings are skipped, so for them the configuration list stays empty and every
            // lookup goes to document-level properties.
            if (!doc.IsDrawing())
            {
                if (doc.ConfigurationManager.GetConfigurationCount() > 0)
                {
                    object cNames = doc.ConfigurationManager.GetConfigurationNames();
                    if (cNames != null)
                    {
                        object[] objList = cNames as object[];
                        if (objList != null && objList.Length > 0)
                        {
                            foreach (object o in objList)
                            {
                                // Entries that are not strings become null through the 'as' cast
                                // and are still added.
                                string name = o as string;
                                _confNames.Add(name);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Fetch the value of a certain custom property
        /// </summary>
        /// <param name="propName">The name that identifies the property</param>
        /// <param name="confName">The name of the configuration in which lookup the property. If <i>null</i> or <i>empty</i>, then retrieve in document custom properties</param>
        public string GetValue(string propName, string confName = null)
        {
            SwDmCustomInfoType propType;
            // The type is discarded; a null result means the property was not found.
            return GetValue(propName, out propType, confName);
        }

        public string GetValue(string propName, out SwDmCustomInfoType propType, string confName = null)
        {
            string confName1;

            string ret = null;
            propType = SwDmCustomInfoType.swDmCustomInfoUnknown;
            // A configuration name is ignored for drawings, which are handled like a
            // document-level request.
            if (string.IsNullOrEmpty(confName) || _doc.IsDrawing())
            {
                // The first use of the document-level scope reads the names from the document and
                // caches them under the empty key.
                if (!_propNames.TryGetValue("", out List<string> propList))
                {
                    propList = this.GetCustomPropertyNames(_doc);
                    _propNames[""] = propList;
                }

                // Matches against the cached names while ignoring case, so asking for 'material'
                // finds a stored 'Material' and reads it with that spelling. No match leaves
                // propName null, and the method returns null with type swDmCustomInfoUnknown.
                propName = propList.Where(x => x.Equals(propName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (!string.IsNullOrEmpty(propName))
                    ret = _doc.GetCustomProperty2(propName, out propType);
            }
            else
            {
                // Replaces the requested configuration name with the stored casing when one
                // matches; otherwise the name is used as given.
                confName1 = this._confNames.Where(x => x.Equals(confName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (!string.IsNullOrEmpty(confName1))
                    confName = confName1;

                ISwDMConfiguration14 conf = _doc.ConfigurationManager.GetConfigurationByName(confName) as ISwDMConfiguration14;

                // The cache key is the resolved configuration name, so 'Default' and 'DEFAULT'
                // share one entry when both resolve to the same stored name.
                if (!_propNames.TryGetValue(confName, out List<string> propList))
                {
                    propList = this.GetCustomPropertyNames(conf);
                    _propNames[confName] = propList;
                }

                propName = propList.Where(x => x.Equals(propName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (!string.IsNullOrEmpty(propName))
                    ret = conf.GetCustomProperty2(propName, out propType);
            }

            return ret;
        }

        /// <summary>
        /// Updating/Adding a custom property for a certain document or configuration
        /// </summary>
        /// <param name="recreateIfTypeMismatch">When true and the property already exists but the property has a different type from that supplied, the property will be deleted and re-created with the supplied type and value. When false and the property already exists but the property has a different type from that supplied, SetValue will fail. Check return value</param>
        public bool SetValue(string propName, string propValue, string confName = null, SwDmCustomInfoType propType = SwDmCustomInfoType.swDmCustomInfoText, bool recreateIfTypeMismatch = true)
        {
            List<string> propList;
            string confName1;
            bool ret = false;
            // The scope rule matches GetValue: an empty confName or a drawing means document-level
            // properties.
            if (string.IsNullOrEmpty(confName) || _doc.IsDrawing())
            {
                if (!_propNames.TryGetValue("", out propList))
                {
                    propList = this.GetCustomPropertyNames(_doc);
                    _propNames[""] = propList;
                }

                // Unlike GetValue, an unmatched name falls back to the caller's spelling, so it
                // can be added as a new property.
                propName = propList.Where(x => x.Equals(propName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() ?? propName;
                // The current value and type choose the branch. Null means absent and leads to an
                // add, and a matching type leads to an update. A different type leads to the
                // mismatch handling below.
                string currentPropValue = this.GetValue(propName, out SwDmCustomInfoType currentPropType, confName);

                if (currentPropValue == null)
                {
                    // Only a successful add extends the cached list, which keeps it in step with
                    // the document.
                    ret = _doc.AddCustomProperty(propName, propType, propValue);
                    if (ret)
                        propList.Add(propName);
                }
                else
                {
                    bool set = true;
                    // On a type mismatch the property is deleted and added again with the supplied
                    // type when recreation is allowed; otherwise nothing is set.
                    if (currentPropType != propType)
                    {
                        set = false;
                        // If DeleteCustomProperty fails, ret stays false and no add is attempted.
                        // A recreated property keeps the name it already has in the cached list.
                        if (recreateIfTypeMismatch && _doc.DeleteCustomProperty(propName))
                            ret = _doc.AddCustomProperty(propName, propType, propValue);
                    }
                    if (set)
                    {
                        // An update reports true whatever SetCustomProperty does.
                        _doc.SetCustomProperty(propName, propValue);
                        ret = true;
                    }
                }
            }
            else
            {
                confName1 = this._confNames.Where(x => x.Equals(confName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (!string.IsNullOrEmpty(confName1))
                    confName = confName1;

                // The configuration object looked up by the resolved name serves the name cache,
                // the read and the write.
                ISwDMConfiguration14 conf = _doc.ConfigurationManager.GetConfigurationByName(confName) as ISwDMConfiguration14;

                if (!_propNames.TryGetValue(confName, out propList))
                {
                    propList = this.GetCustomPropertyNames(conf);
                    _propNames[confName] = propList;
                }

                propName = propList.Where(x => x.Equals(propName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() ?? propName;
                // Passing the resolved confName makes GetValue use the same configuration and
                // cache entry.
                string currentPropValue = this.GetValue(propName, out SwDmCustomInfoType currentPropType, confName);

                if (currentPropValue == null)
                {
                    ret = conf.AddCustomProperty(propName, propType, propValue);
                    if (ret)
                        propList.Add(propName);
                }
                else
                {
                    bool set = true;
                    if (currentPropType != propType)
                    {
                        set = false;
                        // The mismatch rule matches the document branch, applied here to the
                        // configuration's properties.
                        if (recreateIfTypeMismatch && conf.DeleteCustomProperty(propName))
                            ret = conf.AddCustomProperty(propName, propType, propValue);
                    }

                    if (set)
                    {
                        conf.SetCustomProperty(propName, propValue);
                        ret = true;
                    }
                }
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Converts the COM array of names into a list. A null or empty result gives an empty list,
        /// so the cache holds an entry even when there are no properties.
        /// </summary>
        private List<string> GetCustomPropertyNames(ISwDMConfiguration14 conf)
        {
            List<string> ret = new List<string>();
            object bord = conf.GetCustomPropertyNames();
            object[] objList = bord as object[];
            if (objList != null && objList.Length > 0)
            {
                foreach (object o in objList)
                {
                    string name = o as string;
                    ret.Add(name);
                }
            }

            return ret;
        }

        /// <summary>
        /// Document-level counterpart of the configuration overload, with the same empty-list
        /// behaviour.
        /// </summary>
        private List<string> GetCustomPropertyNames(ISwDMDocument17 doc)
        {
            List<string> ret = new List<string>();
            object bord = doc.GetCustomPropertyNames();
            object[] objList = bord as object[];
            if (objList != null && objList.Length > 0)
            {
                foreach (object o in objList)
                {
                    string name = o as string;
                    ret.Add(name);
                }
            }

            return ret;
        }

        /// <summary>
        /// Result of SetValue method
        /// </summary>
        public enum SetValueResult
        {
            UpdatingError = 0,
            AddingError,
            RecreatingError,
            Updated,
            Added,
            Recreated
        }
    }
}
