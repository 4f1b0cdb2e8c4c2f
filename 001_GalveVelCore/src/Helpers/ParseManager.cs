/*
 * Stores and reads rows in Parse tables, finding rows by one key column and value. The register
 * methods can first delete every row that matches the key and then save new rows, so with
 * uniqueKey set a key keeps only the rows written last. Deletes and lookups use the same equality
 * query on the key column.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Parse;

namespace GalveVel.Core.Helpers
{
	/// <summary>
	/// Parse manager.
	/// </summary>
	public static class ParseManager
	{
		#region Private Fields

		private const string AddLock = "_AddLock_";
		private const string DelLock = "_DelLock_";

		#endregion

		#region Internal Methods

		/// <summary>
		/// The data entries are copied after the key is set, so an entry named like keyName
		/// replaces the key value on the saved row.
		/// </summary>
		public static async Task RegisterEntryAsync(string tableName, string keyName, string keyValue, IDictionary<string, object> data = null, bool uniqueKey = true)
		{
			if (uniqueKey)
				await ParseManager.DeleteAllRowsFromTableAsync(tableName, keyName, keyValue);

			var row = new ParseObject(tableName);
			row[keyName] = keyValue;
			if(data != null)
			{
				foreach (var key in data.Keys)
					row[key] = data[key];
			}

			await row.SaveAsync();
		}

		public static async Task RegisterEntryAsync(string tableName, string keyName, string keyValue, string fieldName, string fieldValue, bool uniqueKey = true)
		{
			if (uniqueKey)
				await ParseManager.DeleteAllRowsFromTableAsync(tableName, keyName, keyValue);

			var row = new ParseObject(tableName);
			row[keyName] = keyValue;
			row[fieldName] = fieldValue;

			await row.SaveAsync();
		}

		/// <summary>
		/// Saves one row per value, each with the same key; an empty list only does the optional
		/// delete.
		/// </summary>
		public static async Task RegisterEntriesSameKeyAsync(string tableName, string keyName, string keyValue, string fieldName, List<string> fieldValues, bool uniqueKey = true)
		{
			if (uniqueKey)
				await ParseManager.DeleteAllRowsFromTableAsync(tableName, keyName, keyValue);

			var rows = new List<ParseObject>(12);

			for (var i = 0; i < fieldValues.Count; i ++ )
			{
				var row = new ParseObject(tableName);
				row[keyName] = keyValue;
				row[fieldName] = fieldValues[i];
				rows.Add(row);
			}
			// A row counts as saved once it has an ObjectId, so each pass saves only the rows that
			// still lack one, until every row has one.
			while (rows.Any(o => string.IsNullOrWhiteSpace(o.ObjectId)))
			{
				await ParseObject.SaveAllAsync(rows.Where(o => string.IsNullOrWhiteSpace(o.ObjectId)));
			}
		}

		/// <summary>
		/// Rows are deleted one at a time, each awaited in turn; if a delete fails, the rows
		/// deleted before it stay deleted.
		/// </summary>
		public static async Task DeleteAllRowsFromTableAsync(string tableName, string keyName, string keyValue)
		{
			var query = new ParseQuery<ParseObject>(tableName);
			query.WhereEqualTo(keyName, keyValue);

			var rows = await query.FindAsync();

			foreach (var row in rows)
				await row.DeleteAsync();
		}

		public static async Task<ParseObject> GetEntryAsync(string tableName, string keyName, string keyValue)
		{
			var query = new ParseQuery<ParseObject>(tableName);
			query.WhereEqualTo(keyName, keyValue);

			// Gives null when no row matches.
			return await query.FirstOrDefaultAsync();
		}

		public static async Task<IEnumerable<ParseObject>> GetEntriesAsync(string tableName, string keyName, string keyValue)
		{
			var query = new ParseQuery<ParseObject>(tableName);
			query.WhereEqualTo(keyName, keyValue);

			return await query.FindAsync();
		}

		#endregion
	}
}
