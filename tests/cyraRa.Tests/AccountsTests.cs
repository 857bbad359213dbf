/*
 * Runs RunFunctionAccounts end to end against a StandInApi that serves accounts.json on a free
 * local port. The endpoint reaches the connector through the CYRARA_API_ENDPOINT environment
 * variable. Each test instance starts its own server and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ApiServer;
using Xunit;

namespace cyraRa.Tests {
    /// <summary>
    /// RunFunctionAccounts against the stand-in API, joined the way the host joins the connector.
    /// </summary>
    public class AccountsTests : IDisposable {
        readonly StandInApi api;
        readonly string baseUrl;

        public AccountsTests() {
            int port = Listener.FreePort();
            api = new StandInApi(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.json"));
            baseUrl = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose() { api.Dispose(); }

        object Run(string endpointPath, bool pro, params string[] variables) {
            // The environment variable is process-wide, so Run sets it before every call;
            // endpointPath picks the versioned path, and "v2/" leads to a not-found reply.
            Environment.SetEnvironmentVariable("CYRARA_API_ENDPOINT", baseUrl + endpointPath);
            return ConnectorTests.Connector(pro, variables).RunFunctionAccounts(null);
        }

        [Fact]
        public void AccountsComeBackAsATableAndTheCallbackPicksColumns() {
            // A table result is an object array: item 1 maps each column index to its caption, and
            // item 2 maps each column index to its text cells.
            object[] all = Assert.IsType<object[]>(Run("v3/", false, "method", "GET"));
            Assert.Equal(new[] { "account_id", "name", "datacenter", "contact_email", "status" }, ((Dictionary<int, string>)all[1]).Values);
            Assert.Equal(new[] { "a-1001", "a-1002", "a-1003" }, ((Dictionary<int, string[]>)all[2])[0]);

            // Passing "status" as the callback narrows the result to that one column.
            object[] names = Assert.IsType<object[]>(Run("v3/", false, "type", "GET", "callback", "status"));
            Assert.Equal(new[] { "status" }, ((Dictionary<int, string>)names[1]).Values);
            Assert.Equal(new[] { "active", "active", "disabled" }, ((Dictionary<int, string[]>)names[2])[0]);
        }

        [Fact]
        public void WritesNeedProModeAndRefusedRequestsGiveAnErrorTable() {
            // Without pro mode a POST yields an aeTable with no rows; in pro mode the refused
            // request comes back as error text that contains 405.
            aeTable none = Assert.IsType<aeTable>(Run("v3/", false, "method", "POST"));
            Assert.Equal(0, none.rowCount());
            Assert.Contains("405", ConnectorTests.ErrorText(Run("v3/", true, "method", "POST")));
            Assert.Equal("Error: Resource not found", ConnectorTests.ErrorText(Run("v2/", false, "method", "GET")));
        }
    }
}
