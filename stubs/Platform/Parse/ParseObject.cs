// Small in-memory replacement for the Parse cloud store (no package is served): a row of a table.
// Rows are kept in this process only (see ParseStore); nothing goes over the network.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Parse
{
    /// <summary>
    /// A row of the named table: fields by name. SaveAsync stores a copy of the fields and gives
    /// the row an ObjectId the first time; DeleteAsync removes the stored row.
    /// </summary>
    public class ParseObject
    {
        private readonly Dictionary<string, object> _fields;

        public ParseObject(string className)
        {
            if (string.IsNullOrWhiteSpace(className))
                throw new ArgumentException("A table name is required.", "className");

            this.ClassName = className;
            _fields = new Dictionary<string, object>();
        }

        internal ParseObject(string className, string objectId, IDictionary<string, object> fields)
            : this(className)
        {
            this.ObjectId = objectId;
            foreach (var pair in fields)
                _fields[pair.Key] = pair.Value;
        }

        /// <summary>
        /// Gets the table name.
        /// </summary>
        public string ClassName { get; private set; }

        /// <summary>
        /// Gets the identifier given by the store on the first save; null before.
        /// </summary>
        public string ObjectId { get; private set; }

        /// <summary>
        /// Gets or sets a field; reading a field that was never set throws KeyNotFoundException.
        /// </summary>
        public object this[string key]
        {
            get { return _fields[key]; }
            set { _fields[key] = value; }
        }

        internal IDictionary<string, object> Fields
        {
            get { return _fields; }
        }

        public Task SaveAsync()
        {
            this.ObjectId = ParseStore.Save(this.ClassName, this.ObjectId, _fields);
            return Task.CompletedTask;
        }

        public Task DeleteAsync()
        {
            if (this.ObjectId != null)
                ParseStore.Delete(this.ClassName, this.ObjectId);

            return Task.CompletedTask;
        }

        public static async Task SaveAllAsync<T>(IEnumerable<T> objects) where T : ParseObject
        {
            foreach (T row in objects.ToList())
                await row.SaveAsync();
        }
    }
}
