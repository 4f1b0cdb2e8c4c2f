// Small in-memory replacement for the Parse cloud store (no package is served): the tables.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Parse
{
    /// <summary>
    /// The tables of this process: rows by table name, each a copy of the fields saved last.
    /// </summary>
    internal static class ParseStore
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, List<KeyValuePair<string, Dictionary<string, object>>>> Tables =
            new Dictionary<string, List<KeyValuePair<string, Dictionary<string, object>>>>();

        /// <summary>
        /// Stores the fields under objectId, or as a new row when objectId is null or no longer
        /// stored; returns the row's id.
        /// </summary>
        public static string Save(string className, string objectId, IDictionary<string, object> fields)
        {
            lock (Sync)
            {
                List<KeyValuePair<string, Dictionary<string, object>>> table;
                if (!Tables.TryGetValue(className, out table))
                {
                    table = new List<KeyValuePair<string, Dictionary<string, object>>>();
                    Tables.Add(className, table);
                }

                var copy = new Dictionary<string, object>(fields);
                int index = objectId == null ? -1 : table.FindIndex(r => r.Key == objectId);
                if (index >= 0)
                {
                    table[index] = new KeyValuePair<string, Dictionary<string, object>>(objectId, copy);
                    return objectId;
                }

                string id = Guid.NewGuid().ToString("N").Substring(0, 10);
                table.Add(new KeyValuePair<string, Dictionary<string, object>>(id, copy));
                return id;
            }
        }

        public static void Delete(string className, string objectId)
        {
            lock (Sync)
            {
                List<KeyValuePair<string, Dictionary<string, object>>> table;
                if (Tables.TryGetValue(className, out table))
                    table.RemoveAll(r => r.Key == objectId);
            }
        }

        public static List<ParseObject> Find(string className, IEnumerable<KeyValuePair<string, object>> equalTo)
        {
            lock (Sync)
            {
                List<KeyValuePair<string, Dictionary<string, object>>> table;
                if (!Tables.TryGetValue(className, out table))
                    return new List<ParseObject>();

                return table
                    .Where(r => equalTo.All(c => r.Value.ContainsKey(c.Key) && object.Equals(r.Value[c.Key], c.Value)))
                    .Select(r => new ParseObject(className, r.Key, r.Value))
                    .ToList();
            }
        }
    }
}
