// Stands in for Android's SharedPreferences (ISharedPreferences and its editor): key-value settings
// kept in one XML file per name, read once and written through on Commit/Apply, so they persist
// between runs as on a device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Android.Content
{
    /// <summary>
    /// Keeps each preferences file's values in a dictionary that is loaded on the first read or
    /// commit. An editor collects puts, and Commit merges them under the owner's lock. It then
    /// rewrites the whole file through a temporary copy and returns false if that write fails,
    /// while memory keeps the merged values.
    /// </summary>
    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
        void Apply();
    }

    internal sealed class SharedPreferences : ISharedPreferences
    {
        private readonly string _file;
        private readonly object _lock = new object();
        private Dictionary<string, object> _values;

        public SharedPreferences(string file)
        {
            _file = file;
        }

        public int GetInt(string key, int defValue)
        {
            object value = Get(key);
            // When the stored value has another type, this stub returns defValue, whereas Android
            // throws ClassCastException.
            return value is int ? (int)value : defValue;
        }

        public string GetString(string key, string defValue)
        {
            object value = Get(key);
            return value is string ? (string)value : defValue;
        }

        public bool GetBoolean(string key, bool defValue)
        {
            object value = Get(key);
            return value is bool ? (bool)value : defValue;
        }


        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        private object Get(string key)
        {
            lock (_lock)
            {
                object value;
                return Load().TryGetValue(key, out value) ? value : null;
            }
        }

        private Dictionary<string, object> Load()
        {
            if (_values != null)
                return _values;

            _values = new Dictionary<string, object>();
            if (!File.Exists(_file))
                return _values;

            try
            {
                foreach (XElement x in XDocument.Load(_file).Root.Elements())
                {
                    string name = (string)x.Attribute("name");
                    if (name == null)
                        continue;
                    switch (x.Name.LocalName)
                    {
                        case "int": _values[name] = int.Parse((string)x.Attribute("value"), CultureInfo.InvariantCulture); break;
                        case "boolean": _values[name] = bool.Parse((string)x.Attribute("value")); break;
                        case "string": _values[name] = x.Value; break;
                    }
                }
            }
            catch (Exception)
            {
                // A damaged file reads as empty, as Android does with an unreadable preferences file.
                _values.Clear();
            }
            return _values;
        }

        private void Save()
        {
            var map = new XElement("map");
            foreach (KeyValuePair<string, object> pair in _values)
            {
                if (pair.Value is int)
                    map.Add(new XElement("int", new XAttribute("name", pair.Key), new XAttribute("value", ((int)pair.Value).ToString(CultureInfo.InvariantCulture))));
                else if (pair.Value is bool)
                    map.Add(new XElement("boolean", new XAttribute("name", pair.Key), new XAttribute("value", (bool)pair.Value ? "true" : "false")));
                else if (pair.Value is string)
                    map.Add(new XElement("string", new XAttribute("name", pair.Key), (string)pair.Value));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            string temp = _file + ".tmp";
            new XDocument(map).Save(temp);
            File.Move(temp, _file, true);
        }

        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            // As on Android, putting a null string removes the key.
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

            public Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            public ISharedPreferencesEditor PutInt(string key, int value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { _changes[key] = value; return this; }

            public bool Commit()
            {
                lock (_owner._lock)
                {
                    Dictionary<string, object> values = _owner.Load();
                    foreach (KeyValuePair<string, object> change in _changes)
                    {
                        if (change.Value == null)
                            values.Remove(change.Key);
                        else
                            values[change.Key] = change.Value;
                    }
                    _changes.Clear();
                    try
                    {
                        _owner.Save();
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            public void Apply()
            {
                // This stub writes to disk at once, unlike Android's apply, which updates memory
                // at once and writes the file in the background.
                Commit();
            }
        }
    }
}
