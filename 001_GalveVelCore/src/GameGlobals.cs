#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Linq;

#endregion

namespace GalveVel.Core
{
    /// <summary>
    /// Provides read-only access to some global application-wide game settings, expressed in key-value 
    /// pairs handled as string.
    /// </summary>
    public class GameGlobals
    {
        #region Private Members

        /// <summary>
        /// Global settings dictionary.
        /// </summary>
        private Dictionary<string, string> _globals;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance of <c>GameGlobals</c> type from
        /// the Globals.xml asset.
        /// </summary>
        internal GameGlobals()
        {
            // Loading happens in the constructor, so a missing or malformed Globals.xml makes
            // construction throw.
            this.LoadGlobals();
        }

        #endregion

        #region Indexed Properties

        /// <summary>
        /// Returns the global setting assossiated with given key as string or
        /// fails if key is not founnd.
        /// </summary>
        public string this[string key] { get { return this.GetString(key); } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the global setting assossiated with given key as string or
        /// fails if key is not founnd.
        /// </summary>
        public string GetString(string key)
        {
            if(_globals == null)
                throw new InvalidOperationException("No global settings have been defined in configuration.");

			string result = null;
            // Keys are compared with the default ordinal comparer, so case counts.
            if(!_globals.TryGetValue(key, out result))
                throw new InvalidOperationException(string.Format("No global settings found for given key '{0}'", key));

            return result;
        }

        /// <summary>
        /// Returns the global setting assossiated with given key as byte or
        /// fails if key is not founnd or setting value is invalid.
        /// </summary>
        public Byte GetByte(string key)
        {
            string value = this.GetString(key);
            Byte result = 0;
            // TryParse uses the current culture, so a decimal separator in the file may be read
            // differently on another device locale.
            if(!Byte.TryParse(value, out result))
                throw new InvalidOperationException(string.Format("Invalid Byte global setting for given key '{0}'", key));

            return result;
        }

        /// <summary>
        /// Returns the global setting assossiated with given key as Int16 or
        /// fails if key is not founnd or setting value is invalid.
        /// </summary>
        public Int16 GetInt16(string key)
        {
            string value = this.GetString(key);
            Int16 result = 0;
            if(!Int16.TryParse(value, out result))
                throw new InvalidOperationException(string.Format("Invalid Int16 global setting for given key '{0}'", key));

            return result;
        }

        /// <summary>
        /// Returns the global setting assossiated with given key as Int32 or
        /// fails if key is not founnd or setting value is invalid.
        /// </summary>
        public Int32 GetInt32(string key)
        {
            string value = this.GetString(key);
            Int32 result = 0;
            if(!Int32.TryParse(value, out result))
                throw new InvalidOperationException(string.Format("Invalid Int32 global setting for given key '{0}'", key));

            return result;
        }

        /// <summary>
        /// Returns the global setting assossiated with given key as float or
        /// fails if key is not founnd or setting value is invalid.
        /// </summary>
        public float GetSingle(string key)
        {
            string value = this.GetString(key);
            float result = 0.0f;
            // This depends on culture: "1.5" can fail or parse differently under a locale that
            // uses a comma as decimal separator.
            if(!float.TryParse(value, out result))
                throw new InvalidOperationException(string.Format("Invalid Single global setting for given key '{0}'", key));

            return result;
        }

        /// <summary>
        /// Returns the global setting assossiated with given key as boolean or
        /// fails if key is not founnd or setting value is invalid.
        /// </summary>
        public bool GetBoolean(string key)
        {
            string value = this.GetString(key);
            bool result = false;
            // Only "True" or "False" in any casing parse; "1" or "yes" throw.
            if(!bool.TryParse(value, out result))
                throw new InvalidOperationException(string.Format("Invalid Boolean global setting for given key '{0}'", key));

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the set of globals from the Globals.xml asset.
        /// </summary>
        private void LoadGlobals()
        {
            _globals = new Dictionary<string, string>();
            Android.Content.Res.AssetManager assets = Android.App.Application.Context.Assets;
            using(Stream stream = assets.Open("Globals.xml"))
            {
                XDocument xconfig = XDocument.Load(stream);
                foreach(XElement xadd in xconfig.Root.Elements("add"))
                {
                    XAttribute attrKey = xadd.Attribute("key");
                    // Entries with no key, an empty key or an empty value are skipped; a duplicate
                    // key makes Dictionary.Add throw, which aborts loading.
                    if(attrKey != null && !string.IsNullOrWhiteSpace(attrKey.Value) && !string.IsNullOrWhiteSpace(xadd.Value))
                        _globals.Add(attrKey.Value, xadd.Value);
                }
            }
        }

        #endregion
    }
}
