using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace cyraRa.Tests {
    public class ConnectorTests {
        internal static string ErrorText(object result) {
            object[] table = Assert.IsType<object[]>(result);
            Assert.Equal("Error", ((Dictionary<int, string>)table[1])[0]);
            return ((Dictionary<int, string[]>)table[2])[0][0];
        }

        [Fact]
        public void AnEmptyAccountGivesTheErrorTableBeforeAnyRequest() {
            cyraRa connector = new cyraRa { _variables = new Dictionary<string, object> { { "account", "" }, { "method", "GET" } } };
            Assert.Equal("No account has been selected.", ErrorText(connector.RunFunctionAccounts("GET accounts")));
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
