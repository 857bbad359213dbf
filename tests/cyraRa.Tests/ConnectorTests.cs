using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace cyraRa.Tests {
    public class ConnectorTests {
        /// <summary>
        /// A connector joined the way the host joins it: variables given as name, value pairs.
        /// </summary>
        internal static cyraRa Connector(bool pro, params string[] variables) {
            cyraRa connector = new cyraRa { _variables = new Dictionary<string, object>() };
            for (int i = 0; i < variables.Length; i += 2)
                connector._variables.Add(variables[i], variables[i + 1]);
            connector.SetProMode(pro);
            return connector;
        }

        internal static string ErrorText(object result) {
            object[] table = Assert.IsType<object[]>(result);
            Assert.Equal("Error", ((Dictionary<int, string>)table[1])[0]);
            return ((Dictionary<int, string[]>)table[2])[0][0];
        }

        [Fact]
        public void AnEmptyAccountGivesTheErrorTableBeforeAnyRequest() {
            Assert.Equal("No account has been selected.", ErrorText(Connector(false, "account", "", "method", "GET").RunFunctionAccounts("GET accounts")));
        }

        [Fact]
        public void ConfigValuesSurviveTheCipherRoundTrip() {
            cyraRa connector = new cyraRa();
            MethodInfo encrypt = typeof(cyraRa).GetMethod("AES_encrypt", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo decrypt = typeof(cyraRa).GetMethod("AES_decrypt", BindingFlags.NonPublic | BindingFlags.Instance);
            string stored = (string)encrypt.Invoke(connector, new object[] { "token-é-123" });
            Assert.NotEqual("token-é-123", stored);
            Assert.Equal("token-é-123", decrypt.Invoke(connector, new object[] { stored }));
        }
    }
}
