/*
 * Tests aeWebRequest's URL encoding, its single-value parsers for query strings and JSON, how its
 * JSON and CSV requests report failures, and how it returns CSV data. Listener serves as a local
 * HTTP server whose handler decides each response. It finds a free loopback port, starts an
 * HttpListener there and answers requests through a chain of asynchronous accepts until it is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace cyraRa.Tests {
    public class AeWebRequestTests {
        [Fact]
        public void UrlEncodeEscapesReservedCharactersWithUpperCaseHexAndKeepsTilde() {
            // Reserved characters, including ! ' ( ) * and /, are percent-encoded with upper-case
            // hex, and é becomes its two UTF-8 bytes, while ~ is kept as it is.
            Assert.Equal("a%20b%21~%27%28%29%2A%2F%C3%A9", aeWebRequest.UrlEncode("a b!~'()*/é"));
            Assert.Equal("", aeWebRequest.UrlEncode(null));
        }

        [Fact]
        public void ParseParameterAndParseJsonReadOneValue() {
            // ParseParameter returns the value still encoded, or an empty string when the name is
            // absent; ParseJson returns null when the key is absent.
            Assert.Equal("abc%20d", aeWebRequest.ParseParameter("code", "?code=abc%20d&state=1"));
            Assert.Equal("", aeWebRequest.ParseParameter("code", "?error=denied"));
            Assert.Equal("t0k", aeWebRequest.ParseJson("access_token", "{\"access_token\":\"t0k\",\"expires_in\":3600}"));
            Assert.Null(aeWebRequest.ParseJson("access_token", "{\"error\":\"denied\"}"));
        }

        [Fact]
        public void FailedRequestsComeBackAsErrorText() {
            using (Listener server = new Listener((request, response) => {
                // The status comes from the path: /missing gives 404, /busy gives 503 and any
                // other path gives 500.
                response.StatusCode = request.Url.AbsolutePath == "/missing" ? 404 : request.Url.AbsolutePath == "/busy" ? 503 : 500;
            })) {
                NameValueCollection headers = new NameValueCollection();
                // A 404 maps to fixed text, and other statuses become "Error: Error" plus the
                // code. A failed POST returns a message ending in a full stop, and an unsupported
                // verb returns text with no "Error: " prefix. The CSV call wraps its error as one
                // column holding one cell.
                Assert.Equal("Error: Resource not found", aeWebRequest.SendJsonWebRequest("GET", server.Url + "missing", headers, null));
                Assert.Equal("Error: Error 503", aeWebRequest.SendJsonWebRequest("GET", server.Url + "busy", headers, null));
                string post = aeWebRequest.SendJsonWebRequest("POST", server.Url + "fail", headers, "{}");
                Assert.StartsWith("Error: ", post);
                Assert.EndsWith(".", post);
                Assert.Equal("Unsupported method", aeWebRequest.SendJsonWebRequest("PATCH", server.Url, headers, "{}"));
                Assert.Equal(new List<List<string>> { new List<string> { "Error: Resource not found" } },
                    aeWebRequest.SendCSVWebRequest(server.Url + "missing", headers));
            }
        }

        [Fact]
        public void CsvIsReturnedColumnByColumnWithQuotesResolved() {
            // Quoted fields may hold commas and doubled quotes, and an empty unquoted field comes
            // back as null.
            string csv = "id,name,note\r\n1,\"Smith, Jo\",\"say \"\"hi\"\"\"\r\n2,,plain\r\n3,z,k\r\n";
            using (Listener server = new Listener((request, response) => {
                byte[] body = Encoding.UTF8.GetBytes(csv);
                response.OutputStream.Write(body, 0, body.Length);
            })) {
                // The result is a list of columns, each starting with its header.
                List<List<string>> columns = aeWebRequest.SendCSVWebRequest(server.Url, new NameValueCollection());
                Assert.Equal(new[] { "id", "1", "2", "3" }, columns[0]);
                Assert.Equal(new[] { "name", "Smith, Jo", null, "z" }, columns[1]);
                Assert.Equal(new[] { "note", "say \"hi\"", "plain", "k" }, columns[2]);
            }
        }
    }

    /// <summary>
    /// An HTTP server on a free loopback port that answers each request with the given handler.
    /// </summary>
    class Listener : IDisposable {
        readonly HttpListener listener = new HttpListener();
        readonly Action<HttpListenerRequest, HttpListenerResponse> handle;
        /// <summary>
        /// The URL ends with a slash because HttpListener requires one at the end of every prefix.
        /// </summary>
        internal readonly string Url;

        internal Listener(Action<HttpListenerRequest, HttpListenerResponse> handle) {
            this.handle = handle;
            Url = "http://127.0.0.1:" + FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        /// <summary>
        /// Binding to port 0 lets the system pick a free port, which is read and then released;
        /// another process can take it before the caller binds it.
        /// </summary>
        internal static int FreePort() {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// The next accept is queued before the handler runs, so the server keeps taking requests.
        /// Exceptions are swallowed, including the one EndGetContext throws after Close, so the
        /// chain ends quietly on dispose.
        /// </summary>
        void Answer(IAsyncResult ar) {
            try {
                HttpListenerContext context = listener.EndGetContext(ar);
                listener.BeginGetContext(Answer, null);
                handle(context.Request, context.Response);
                // Closing the response sends it; a handler that only sets a status sends that
                // status with an empty body.
                context.Response.Close();
            }
            catch (Exception) { }
        }

        public void Dispose() { listener.Close(); }
    }
}
