// Small in-memory replacement for the Parse cloud store (no package is served): a query on a table.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Parse
{
    /// <summary>
    /// Finds the stored rows of a table that match every condition added with WhereEqualTo.
    /// </summary>
    public class ParseQuery<T> where T : ParseObject
    {
        private readonly string _className;
        private readonly List<KeyValuePair<string, object>> _equalTo;

        public ParseQuery(string className)
        {
            _className = className;
            _equalTo = new List<KeyValuePair<string, object>>();
        }

        /// <summary>
        /// Keeps only rows whose field key equals value. The condition is added to this query,
        /// which is also returned.
        /// </summary>
        public ParseQuery<T> WhereEqualTo(string key, object value)
        {
            _equalTo.Add(new KeyValuePair<string, object>(key, value));
            return this;
        }

        /// <summary>
        /// Gets fresh copies of the matching rows, in the order they were first saved.
        /// </summary>
        public Task<IEnumerable<T>> FindAsync()
        {
            IEnumerable<T> rows = ParseStore.Find(_className, _equalTo).Cast<T>().ToList();
            return Task.FromResult(rows);
        }

        /// <summary>
        /// Gets the first matching row, or null when none matches.
        /// </summary>
        public Task<T> FirstOrDefaultAsync()
        {
            T row = ParseStore.Find(_className, _equalTo).Cast<T>().FirstOrDefault();
            return Task.FromResult(row);
        }
    }
}
