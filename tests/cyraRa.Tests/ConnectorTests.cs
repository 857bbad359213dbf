/*
 * Tests the cyraRa connector without a host by building one with a fresh variable dictionary, then
 * calling its public entry points or, through reflection, its private helpers. The connector's
 * failures come back as an object[] table, which ErrorText unpacks. The JSON body helpers are run
 * under a decimal-comma culture, which is restored afterwards. The value cipher is checked by a
 * round trip.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace cyraRa.Tests {
    public class ConnectorTests {
        /// <summary>
        /// A connector joined the way the host joins it: variables given as name, value pairs.
        /// </summary>
        internal static cyraRa Connector(bool pro, params string[] variables) {
            // The dictionary is replaced with an empty one, so only the given pairs are present. A
            // repeated name makes Dictionary.Add throw.
            cyraRa connector = new cyraRa { _variables = new Dictionary<string, object>() };
            // The arguments are read two at a time as name, then value, so they must come in
            // pairs.
            for (int i = 0; i < variables.Length; i += 2)
                connector._variables.Add(variables[i], variables[i + 1]);
            connector.SetProMode(pro);
            return connector;
        }

        internal static string ErrorText(object result) {
            // The table's slot 1 must map key 0 to "Error", and the message is the first string
            // under key 0 in slot 2.
            object[] table = Assert.IsType<object[]>(result);
            Assert.Equal("Error", ((Dictionary<int, string>)table[1])[0]);
            return ((Dictionary<int, string[]>)table[2])[0][0];
        }

        [Fact]
        public void AnEmptyAccountGivesTheErrorTableBeforeAnyRequest() {
            // The account is an empty string, and the check expects the error message rather than
            // any reply from a request.
            Assert.Equal("No account has been selected.", ErrorText(Connector(false, "account", "", "method", "GET").RunFunctionAccounts("GET accounts")));
        }

        static object Call(cyraRa connector, string method, params object[] args) {
            // The lookup is by name alone over non-public instance methods. An exception thrown
            // inside the helper arrives wrapped in a TargetInvocationException.
            return typeof(cyraRa).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(connector, args);
        }

        /// <summary>
        /// The body helpers under a decimal-comma culture: one comma between fields, true kept,
        /// numbers in JSON form, NaN left out, text escaped, an empty list skipped.
        /// </summary>
        [Fact]
        public void BodyFieldsMakeValidJson() {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the decimal separator is a comma, so "1,5" has to be read as 1.5 and
            // written back with a point.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try {
                cyraRa connector = Connector(false, "on", "true", "off", "false", "amount", "1,5", "nan", "NaN", "name", "say \"hi\"");
                connector._variables.Add("none", new List<string>());
                StringBuilder body = new StringBuilder();
                foreach (string key in new[] { "on", "off" })
                    Call(connector, "jsonBoolean", body, key);
                Call(connector, "jsonDouble", body, "amount");
                Call(connector, "jsonDouble", body, "nan");
                Call(connector, "jsonString", body, "name");
                Call(connector, "jsonString", body, "none");
                // Both "nan" and the empty "none" list write nothing, and exactly one comma
                // separates each pair of fields that are written.
                Assert.Equal("\"on\":true,\"off\":false,\"amount\":1.5,\"name\":\"say \\\"hi\\\"\"", body.ToString());

                // "2,25" becomes 2.25 and the NaN entry is dropped.
                connector._variables["amount"] = new List<string> { "2,25", "NaN" };
                connector._variables.Add("names", new List<string> { "a", "b" });
                connector._variables.Add("values", new List<string> { "x" });
                List<StringBuilder> records = new List<StringBuilder>();
                Call(connector, "jsonListDouble", records, "amount");
                Call(connector, "jsonListStringNVP", records, "names", "values");
                // Both list helpers write into a single shared record. In the name/value pairing,
                // "a" takes "x", and "b" has no value and is left out.
                Assert.Equal("\"amount\":2.25,\"a\":\"x\"", Assert.Single(records).ToString());
                Assert.Empty((NameValueCollection)Call(connector, "nvcString", new NameValueCollection(), "none"));
            }
            finally {
                // Restoring the culture in finally stops de-DE from leaking into later tests that
                // run on this thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ConfigValuesSurviveTheCipherRoundTrip() {
            cyraRa connector = new cyraRa();
            string stored = (string)Call(connector, "AES_encrypt", "token-é-123");
            // The stored form must differ from the input, and the round trip must give back the
            // non-ASCII "é" unchanged.
            Assert.NotEqual("token-é-123", stored);
            Assert.Equal("token-é-123", Call(connector, "AES_decrypt", stored));
        }
    }
}
