/*
 * HTTP tests drive the started program through an in-memory client. Each request must be answered
 * with the success JSON. The last row in the database must hold the path as its name, with the
 * query or form fields as a JSON list of key/value pairs. /Github is expected to answer without
 * adding a row.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Server.SQL;
using Xunit;

namespace Server.Tests {
    // The program itself is started, so its database lands under the test's working directory.
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<WebApplicationFactory<Program>> {
    }

    [Collection("database")]
    public class HttpTests {
        /// <summary>
        /// The serialized success response, with message null and status 200, in that key order.
        /// </summary>
        const string success = "{\"message\":null,\"status\":200}";
        readonly HttpClient client;

        public HttpTests(WebApplicationFactory<Program> factory) {
            client = factory.CreateClient();
        }

        [Fact]
        public async Task GetIsAnsweredAndLoggedWithItsQuery() {
            Assert.Equal(success, await client.GetStringAsync("/Login?user=a"));

            List<DynamicData> rows = new DynamicDataSQL().Select();
            // The new row is taken to be the last one Select returns. This relies on insertion
            // order and on tests in this collection not running at once.
            DynamicData row = rows[rows.Count - 1];
            Assert.Equal("Login", row.name);
            Assert.Equal(0, row.index);
            Assert.Equal("[{\"Key\":\"user\",\"Value\":[\"a\"]}]", row.data);
        }

        [Fact]
        public async Task PostFormBodyLandsInTheRow() {
            FormUrlEncodedContent body = new FormUrlEncodedContent(new Dictionary<string, string> { ["user"] = "b", ["pw"] = "1" });
            Assert.Equal(success, await (await client.PostAsync("/AddUser", body)).Content.ReadAsStringAsync());

            List<DynamicData> rows = new DynamicDataSQL().Select();
            DynamicData row = rows[rows.Count - 1];
            Assert.Equal("AddUser", row.name);
            // Form fields appear in the order they were posted, and each value is wrapped in an
            // array.
            Assert.Equal("[{\"Key\":\"user\",\"Value\":[\"b\"]},{\"Key\":\"pw\",\"Value\":[\"1\"]}]", row.data);
        }

        [Fact]
        public async Task GithubIsAnsweredWithoutARow() {
            int before = new DynamicDataSQL().Select().Count;
            Assert.Equal(success, await client.GetStringAsync("/Github"));
            Assert.Equal(before, new DynamicDataSQL().Select().Count);
        }
    }
}
