// Stand-in for the mail-marketing REST API that the connector calls; the real service cannot be
// had here. It answers only what the connector's own requests reach with text that is not hidden:
// GET {base}accounts?datacenter=... from RunFunctionAccounts, with the accounts kept in
// accounts.json beside it. Other paths get 404 and other verbs on accounts get 405, as a REST API
// would answer them. It listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace ApiServer
{
    public class StandInApi : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string dataFile;

        /// <param name="port">Port on 127.0.0.1; the connector's base URL is http://127.0.0.1:port/v3/.</param>
        public StandInApi(int port, string dataFile)
        {
            this.dataFile = dataFile;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        void Answer(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(Answer, null);
            }
            catch (Exception)
            {
                return; // stopped
            }
            HttpListenerResponse response = context.Response;
            string body;
            if (context.Request.Url.AbsolutePath != "/v3/accounts")
            {
                response.StatusCode = 404;
                body = "{\"error_key\":\"not_found\",\"error_message\":\"No resource at " + context.Request.Url.AbsolutePath + "\"}";
            }
            else if (context.Request.HttpMethod != "GET")
            {
                response.StatusCode = 405;
                response.AddHeader("Allow", "GET");
                body = "{\"error_key\":\"method_not_allowed\",\"error_message\":\"Use GET\"}";
            }
            else
            {
                body = Accounts(context.Request.QueryString["datacenter"]);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// The accounts whose datacenter matches, read from the data file for each request; all of
        /// them when the datacenter is empty.
        /// </summary>
        string Accounts(string datacenter)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            object[] accounts = (object[])json.DeserializeObject(File.ReadAllText(dataFile));
            IEnumerable<object> matching = accounts.Where(a => string.IsNullOrEmpty(datacenter)
                || datacenter == (((Dictionary<string, object>)a)["datacenter"] as string));
            return json.Serialize(matching.ToArray());
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.json");
            using (new StandInApi(port, data))
            {
                Console.WriteLine("Stand-in API on http://127.0.0.1:" + port + "/v3/ (accounts from " + data + ")");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
