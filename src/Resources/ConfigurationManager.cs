using System;
using System.Windows.Forms;
using System.Reflection;

namespace Melsafen.Resources
{
    /// <summary>
    /// Summary description for ConfigurationManager.
    /// </summary>
    public class ConfigurationManager
    {
        /// <summary>
        /// Constructor class for ConfigurationManager class.
        /// </summary>
        public ConfigurationManager()
        {
        }

        /// <summary>
        /// Reads integer value from configuration file.
        /// </summary>
        /// <param name="key">Key name to read value from.</param>
        /// <param name="defaultValue">Default value to be returned if key is not found.</param>
        /// <returns>Returns value from key or default value if not present.</returns>
        public int ReadInt(string key, int defaultValue)
        {
            // Read returns "" for a missing key, which Convert.ToInt32 rejects, so a missing key
            // also yields defaultValue.
            string key_value = Read(key);

            // A non-numeric value, or one outside the Int32 range, throws and falls back to
            // defaultValue.
            try
            {
                return Convert.ToInt32(key_value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Reads boolean value from configuration file.
        /// </summary>
        /// <param name="key">Key name to read value from.</param>
        /// <param name="defaultValue">Default value to be returned if key is not present.</param>
        /// <returns>Returns value from key or default value if not present.</returns>
        public bool ReadBool(string key, bool defaultValue)
        {
            string key_value = Read(key);

            bool key_boolValue = defaultValue;
            // The comparison is exact and case-sensitive: only "True" or "False" match, so "true"
            // or "1" returns defaultValue. Write(bool) stores these same strings.
            if (key_value == bool.TrueString) { key_boolValue = true; }
            if (key_value == bool.FalseString) { key_boolValue = false; }

            return key_boolValue;
        }

        /// <summary>
        /// Reads key value from configuration file.
        /// </summary>
        /// <param name="key">Key to read</param>
        /// <returns>Returns key value, string.Empty if not present.</returns>
        public string Read(string key)
        {
            string key_value;

            // Any failure to read the settings is treated like a missing key, so callers never see
            // an exception from here.
            try
            {
                key_value = System.Configuration.ConfigurationSettings.AppSettings.Get(key);
                if (key_value == null) { key_value = ""; }
            }
            catch
            {
                key_value = "";
            }

            return key_value;
        }

        /// <summary>
        /// Writes a new key and its integer value in a configuration file. If key already exists it's value will be updated.
        /// </summary>
        /// <param name="key">New key to write.</param>
        /// <param name="keyValue">New key value to write.</param>
        /// <returns>Returns a boolean value of wether write was successfull.</returns>
        public bool Write(string key, int keyValue)
        {
            return Write(key, keyValue.ToString());
        }

        /// <summary>
        /// Writes a new key and its boolean value in a configuration file. If key already exists it's value will be updated.
        /// </summary>
        /// <param name="key">New key to write.</param>
        /// <param name="keyValue">New key value to write.</param>
        /// <returns>Returns a boolean value of wether write was successfull.</returns>
        public bool Write(string key, bool keyValue)
        {
            return Write(key, keyValue.ToString());
        }
        
        /// <summary>
        /// Writes a new key and its string value in a configuration file. If key already exists it's value will be updated.
        /// </summary>
        /// <param name="key">New key to write.</param>
        /// <param name="keyValue">New key value to write.</param>
        /// <returns>Returns a boolean value of wether write was successfull.</returns>
        public bool Write(string key, string keyValue)
        {
            Assembly exec = Assembly.GetExecutingAssembly();
            // This is the config file beside the executing assembly, e.g. "App.exe" becomes
            // "App.exe.config". The file must already exist; it is never created here.
            string path = exec.Location + ".config";

            try
            {
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                xmldoc.XmlResolver = null;
                xmldoc.Load(path);
                bool updated = false;

                // If the configuration or appSettings element is missing, the indexer yields null
                // and the write fails with false.
                foreach(System.Xml.XmlNode childNode in xmldoc["configuration"]["appSettings"])
                {
                    // Every matching entry is updated, so duplicate keys all receive the new
                    // value. Comment nodes are skipped by the name test. An "add" element without
                    // a key attribute throws, and the write returns false.
                    if(childNode.Name == "add" && childNode.Attributes["key"].Value == key)
                    {
                        childNode.Attributes["value"].Value = keyValue;
                        updated = true;
                    }
                }

                //If key not found, add it
                if(!updated)
                {
                    System.Xml.XmlElement childElement = xmldoc.CreateElement("add");
                    System.Xml.XmlAttribute keyAttribute = xmldoc.CreateAttribute("key");
                    keyAttribute.Value = key;
                    childElement.Attributes.Append(keyAttribute);
                    System.Xml.XmlAttribute valueAttribute = xmldoc.CreateAttribute("value");
                    valueAttribute.Value = keyValue;
                    childElement.Attributes.Append(valueAttribute);
                    System.Xml.XmlNode parent = xmldoc["configuration"]["appSettings"];
                    parent.AppendChild(childElement);
                }

                // Save rewrites the whole file.
                xmldoc.Save(path);
                xmldoc = null; //Destroy xml document object

                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
