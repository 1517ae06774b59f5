/*
 * Every call reads the file again and nothing is kept between calls; StoreString writes the whole
 * file back. One lock keeps the calls of an instance from interleaving. The file has a
 * ComponentSettings root holding Component elements with an Id attribute, each holding Setting
 * elements with a Key attribute and the string as text.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SWSuite
{
    /// <summary>
    /// The ComponentSettings file: strings stored by key for each component, in one XML file that
    /// is written on every change.
    /// </summary>
    public class SettingsStore
    {
        private readonly object _Lock = new object();

        public SettingsStore(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public void StoreString(Guid componentId, string key, string str)
        {
            lock (_Lock)
            {
                XElement root = Read();
                // The nullable cast gives null for an element without Id, so such elements never
                // match.
                XElement component = root.Elements("Component").FirstOrDefault(x => (Guid?)x.Attribute("Id") == componentId);
                if (component == null)
                {
                    component = new XElement("Component", new XAttribute("Id", componentId));
                    root.Add(component);
                }
                XElement setting = component.Elements("Setting").FirstOrDefault(x => (string)x.Attribute("Key") == key);
                // Storing null removes the key; the Component element stays, even when it is left
                // empty, and the file is still written.
                if (str == null)
                {
                    setting?.Remove();
                }
                else if (setting == null)
                {
                    component.Add(new XElement("Setting", new XAttribute("Key", key), str));
                }
                else
                {
                    setting.Value = str;
                }
                // The folder is created first so the first save into a new data folder works.
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                root.Save(FileName);
            }
        }

        /// <summary>
        /// Returns the stored string, or null when nothing is stored under the key.
        /// </summary>
        public string LoadString(Guid componentId, string key)
        {
            lock (_Lock)
            {
                return Read().Elements("Component").Where(x => (Guid?)x.Attribute("Id") == componentId)
                    .Elements("Setting").Where(x => (string)x.Attribute("Key") == key)
                    .Select(x => x.Value).FirstOrDefault();
            }
        }

        private XElement Read()
        {
            // Without a file an empty root is used, so every load returns null.
            return System.IO.File.Exists(FileName) ? XElement.Load(FileName) : new XElement("ComponentSettings");
        }
    }
}
