/*
 * Integration test for DynamicDataSQL against the database the started program creates. Rows
 * inserted one at a time and as a list must be counted by Select and found again by name and by
 * index. It shares the "database" collection with HttpTests, so xUnit runs them one after another.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Testing;
using Server.SQL;
using Xunit;

namespace Server.Tests {
    [Collection("database")]
    public class DynamicDataSQLTests {
        public DynamicDataSQLTests(WebApplicationFactory<Program> factory) {
            // Starting the server runs Program's setup, which creates the database folder and
            // schema before any query here.
            factory.StartServer();
        }

        [Fact]
        public void InsertedRowsAreSelectedAndFoundByNameAndIndex() {
            string name = Guid.NewGuid().ToString();
            // A new GUID name and an index of at least 1000 keep these rows apart from rows left
            // by other tests or earlier runs.
            int index = new Random().Next(1000, int.MaxValue);
            int before = new DynamicDataSQL().Select().Count;

            new DynamicDataSQL().Insert(new DynamicData { name = name, index = index, data = "one" });
            new DynamicDataSQL().Insert(new List<DynamicData> {
                new DynamicData { name = name + "2", index = index, data = "two" },
                new DynamicData { name = name + "3", index = index + 1, data = "three" },
            });

            Assert.Equal(before + 3, new DynamicDataSQL().Select().Count);
            Assert.Equal("one", new DynamicDataSQL().GetDataByName(name).data);
            Assert.Equal("two", new DynamicDataSQL().GetDataByName(name + "2").data);
            // Two rows share this index, and the lookup is expected to return the first one
            // inserted, "one".
            Assert.Equal("one", new DynamicDataSQL().GetDataByIndex(index).data);
            Assert.Equal("three", new DynamicDataSQL().GetDataByIndex(index + 1).data);
            Assert.Null(new DynamicDataSQL().GetDataByName(name + "missing"));
        }
    }
}
