/*
 * Checks ParseManager's row rules: a unique key replaces earlier rows, rows without one
 * accumulate, a data field named like the key overrides it, and same-key lists are replaced and
 * deleted as a whole. Each test uses a table with a fresh name, so rows from other tests or
 * earlier runs never mix in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalveVel.Core.Helpers;
using Xunit;

namespace GalveVel.Tests
{
    public class ParseManagerTests
    {
        private static string NewTable()
        {
            // The "N" format gives 32 hex digits with no hyphens, and the prefix makes the name
            // begin with a letter.
            return "T" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public async Task RegisteringAUniqueKeyReplacesTheEarlierRow()
        {
            string table = NewTable();

            await ParseManager.RegisterEntryAsync(table, "device", "d1", "score", "10");
            // With the default unique key, this row replaces the "d1" row of score 10.
            await ParseManager.RegisterEntryAsync(table, "device", "d1", "score", "20");
            // The "d2" row is a different key and stands apart from "d1".
            await ParseManager.RegisterEntryAsync(table, "device", "d2", "score", "30");

            var rows = (await ParseManager.GetEntriesAsync(table, "device", "d1")).ToList();
            Assert.Single(rows);
            Assert.Equal("20", rows[0]["score"]);
            Assert.Equal("30", (await ParseManager.GetEntryAsync(table, "device", "d2"))["score"]);
        }

        [Fact]
        public async Task WithoutUniqueKeyRowsAccumulate()
        {
            string table = NewTable();

            await ParseManager.RegisterEntryAsync(table, "device", "d1", "score", "10", uniqueKey: false);
            // With uniqueKey false, both "d1" rows are kept.
            await ParseManager.RegisterEntryAsync(table, "device", "d1", "score", "20", uniqueKey: false);

            Assert.Equal(2, (await ParseManager.GetEntriesAsync(table, "device", "d1")).Count());
        }

        [Fact]
        public async Task DataEntryNamedLikeTheKeyReplacesTheKeyValue()
        {
            string table = NewTable();
            var data = new Dictionary<string, object> { { "device", "other" }, { "age", 5 } };

            // The data's "device" entry wins over the key value "d1", so the row is stored under
            // "other".
            await ParseManager.RegisterEntryAsync(table, "device", "d1", data);

            Assert.Null(await ParseManager.GetEntryAsync(table, "device", "d1"));
            // The stored integer comes back as 5.
            Assert.Equal(5, (await ParseManager.GetEntryAsync(table, "device", "other"))["age"]);
        }

        [Fact]
        public async Task SameKeyEntriesAreStoredOnePerValueAndDeletedTogether()
        {
            string table = NewTable();

            await ParseManager.RegisterEntriesSameKeyAsync(table, "user", "u1", "game", new List<string> { "a", "b", "c" });
            // The second call replaces all three rows of "u1" rather than adding to them.
            await ParseManager.RegisterEntriesSameKeyAsync(table, "user", "u1", "game", new List<string> { "d", "e" });

            var games = (await ParseManager.GetEntriesAsync(table, "user", "u1")).Select(r => (string)r["game"]).ToList();
            // The games come back in the order registered.
            Assert.Equal(new[] { "d", "e" }, games);

            // Deletes every row of "u1" at once.
            await ParseManager.DeleteAllRowsFromTableAsync(table, "user", "u1");
            Assert.Empty(await ParseManager.GetEntriesAsync(table, "user", "u1"));
        }
    }
}
