/*
 * Connector core that holds configuration paths, shared query variables and the entry points the
 * dialogs and add-in call. Each RunWizard method opens a modal dialog and returns its function
 * list only on OK. RunFunctionAccounts turns the settings in _variables into a request URL, sends
 * it with a bearer token read from the configuration, and parses each JSON reply into an aeTable.
 * Requests are spaced at least 255 ms apart through _lastQuery, and a progress window with a
 * cancel check appears only when more than one URL is queued.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace cyraRa {
    public partial class cyraRa {
        const string quote = "\"";

        // DataTable variables
        internal static string ae;
        /// <summary>
        /// Tables keyed by name; the constructor starts it empty.
        /// </summary>
        internal Dictionary<string, aeTable> _aesheets;

        // System variables
        internal string api_endpoint;

        // Memory variables
        internal static string CURRENT_SHEET;
        internal static string WORKSHEET_NAMES;

        // Connector variables
        private bool _promode;
        private bool post_enabled;
        private bool put_enabled;
        private bool delete_enabled;
        /// <summary>
        /// Time of the last request. RunFunctionAccounts sleeps so that consecutive requests start
        /// at least 255 ms apart. It is set at construction, so even the first request can wait.
        /// </summary>
        private DateTime _lastQuery;
        /// <summary>
        /// AccountsWizard compares the configured shared key with this value and shows the
        /// configured key only when they differ.
        /// </summary>
        internal string _shared_api_key;

        // Ribbon variables
        private static System.Reflection.AssemblyName assemblyName;
        private static string ribbonXmlMenuItems;
        public static string ribbonXmlLarge;
        public static string ribbonXmlMedium;
        public static string ribbonXml;
        public static string ribbonXmlSetup;
        public static string ConnectorCode;

        // Configuration variables
        private string aeConnectorConfig;
        private string key1;
        private string key2;

        internal string access_token { 
            get; 
            set; 
        }

        internal string dc { 
            get; 
            set; 
        }

        internal string login_url { 
            get; 
            set; 
        }

        internal string trackingkey { get; set; }

        /// <summary>
        /// Query settings shared with the dialogs. RunFunctionAccounts reads the keys method, type,
        /// account, page_limit and callback, and ConnectorDialog stores brace-wrapped keys here.
        /// </summary>
        public Dictionary<string, object> _variables {
            get;
            set;
        }

        // construct and initialize variables
        public cyraRa() {
            // Set constructor variables
            _lastQuery = DateTime.Now;
            // Every request URL starts with this base. CYRARA_API_ENDPOINT points it elsewhere, such
            // as the stand-in API on this machine.
            api_endpoint = Environment.GetEnvironmentVariable("CYRARA_API_ENDPOINT") ?? "https://api.cc.email/v3/";

            // The configuration file sits in the application's base directory.
            aeConnectorConfig = AppDomain.CurrentDomain.BaseDirectory + "cyraRa.config";
            key1 = "YOUR_CLIENT_KEY";
            key2 = "YOUR_CLIENT_SECRET";
            _aesheets = new Dictionary<string, aeTable>();

            _shared_api_key = "YOUR_SHARED_API_KEY";

            LoadRibbonXML();
        }

        /// <summary>
        /// Sets whether or not full suite of features are enabled.
        /// </summary>
        /// <param name="enabled">Enable the full suite of features</param>
        public void SetProMode(bool enabled) {
            // Passed to each wizard when it opens and read by RunFunctionAccounts, where true also
            // allows POST, PUT and DELETE.
            _promode = enabled;
        }

        /// <summary>
        /// Opens the Accounts Wizard and returns the function fetched from it.
        /// </summary>
        /// <param name="function">For setting the querying parameters</param>
        public object RunWizardAccounts(List<string> function) {
            try {
                AccountsWizard f = new AccountsWizard(this, function);
                f.SetProMode(_promode);
                // ShowDialog blocks until the wizard closes, and its DialogResult decides between
                // the wizard's function list and null. Any exception, including one thrown while
                // the wizard is being built, shows a message box and returns null.
                DialogResult dr = f.ShowDialog();
                f.Dispose();
                if (dr == DialogResult.OK) {
                    object result = f.GetFunction();
                    return result;
                }
                else {
                    return null;
                }
            }
            catch (Exception e) {
                MessageBox.Show("Error: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Opens the Campaigns Wizard and returns the function fetched from it.
        /// </summary>
        /// <param name="function">For setting the querying parameters</param>
        public object RunWizardCampaigns(List<string> function) {
            try {
                CampaignsSchedulingAPI f = new CampaignsSchedulingAPI(this, function);
                f.SetProMode(_promode);
                DialogResult dr = f.ShowDialog();
                f.Dispose();
                if (dr == DialogResult.OK) {
                    object result = f.GetFunction();
                    return result;
                }
                else {
                    return null;
                }
            }
            catch (Exception e) {
                MessageBox.Show("Error: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Opens the Contacts Wizard and returns the function fetched from it.
        /// </summary>
        /// <param name="function">For setting the querying parameters</param>
        public object RunWizardContacts(List<string> function) {
            try {
                ContactsAPI f = new ContactsAPI(this, function);
                f.SetProMode(_promode);
                DialogResult dr = f.ShowDialog();
                f.Dispose();
                if (dr == DialogResult.OK) {
                    object result = f.GetFunction();
                    return result;
                }
                else {
                    return null;
                }
            }
            catch (Exception e) {
                MessageBox.Show("Error: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Opens the Other Wizard and returns the function fetched from it.
        /// </summary>
        /// <param name="function">For setting the querying parameters</param>
        public object RunWizardOther(List<string> function) {
            try {
                OtherBulkActivities f = new OtherBulkActivities(this, function);
                f.SetProMode(_promode);
                DialogResult dr = f.ShowDialog();
                f.Dispose();
                if (dr == DialogResult.OK) {
                    object result = f.GetFunction();
                    return result;
                }
                else {
                    return null;
                }
            }
            catch (Exception e) {
                MessageBox.Show("Error: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Executes the account query set up in the connector variables and returns the retrieved records.
        /// </summary>
        /// <param name="command">Command to run</param>
        public object RunFunctionAccounts(String command) {
            // Without an account key in _variables, the configuration entry named
            // connectivity_access_token supplies the token. An account key set to null or empty
            // returns an error table instead.
            string account = "connectivity_access_token";
            string function = "";
            string datacenter = getConnectorConfigInfo("datacenter");

            if (_variables.ContainsKey("method")) {
                function = (string)_variables["method"];
            }
            if (_variables.ContainsKey("account")) {
                account = (string)_variables["account"];
            }
            if (string.IsNullOrEmpty(account)) {
                return getErrorInTable("No account has been selected.");
            }
            access_token = getConnectorConfigInfo(account);

            // When both keys are present, type overrides method as the operation text.
            if (_variables.ContainsKey("type")) {
                function = (string)_variables["type"];
            }
            // This method only ever sets these flags to true and never clears them.
            if (_promode) {
                post_enabled = true;
                put_enabled = true;
                delete_enabled = true;
            }

            // load HTTP send
            NameValueCollection strNVC = new NameValueCollection();

            // A single header entry carries the bearer token read from the configuration for the
            // chosen account.
            strNVC.Add("request",
                "Authorization: Bearer " + access_token
             );

            List<StringBuilder> q = new List<StringBuilder>();
            StringBuilder strFullCommand = new StringBuilder();
            strFullCommand.Append(api_endpoint);

            int pageLimit = 0;
            if (_variables.ContainsKey("page_limit")) {
                // A page_limit that doesn't parse leaves 0.
                int.TryParse(_variables["page_limit"].ToString(), out pageLimit);
            }

            StringBuilder postData = new StringBuilder();
            string rootPath = null;
            // Unless the operation text is exactly "skiptocell", one URL is queued: api_endpoint
            // plus accounts?datacenter= and the configured datacenter, and the account is made
            // default. With "skiptocell" the queue stays empty, the verb check below finds no
            // match, and an empty aeTable is returned.
            if (function != "skiptocell") {
                makeDefaultConnectorAccount(account);
                strFullCommand.Append("accounts?datacenter=").Append(datacenter);
                rootPath = "";
                q.Add(strFullCommand);
            }

            // REST-functionality
            string method = null;
            // Matching is by substring, in this order: text containing both GET and POST runs as
            // GET, and POST, PUT and DELETE are honoured only when their flag is set. With no
            // match an empty aeTable is returned instead of an object[].
            if (function.Contains("GET")) {
                method = "GET";
            }
            else if (post_enabled && function.Contains("POST")) {
                method = "POST";
            }
            else if (put_enabled && function.Contains("PUT")) {
                method = "PUT";
            }
            else if (delete_enabled && function.Contains("DELETE")) {
                method = "DELETE";
            }

            if (string.IsNullOrEmpty(method)) {
                return new aeTable();
            }

            aeTable table = new aeTable();
            QueryStatus qStatus = new QueryStatus();

            try {
                string path = "";
                if (_variables.ContainsKey("callback")) {
                    path = (string)_variables["callback"];
                }
                for (int i = 0; i < q.Count; i++) {
                    StringBuilder url = q[i];
                    if (url.Length > 0) {
                        // Example: 100 ms after the previous request, diff is 100 and the thread
                        // sleeps 155 ms. At 255 ms or more there is no wait.
                        int delay = 255;
                        TimeSpan time = DateTime.Now - _lastQuery;
                        int diff = (int)time.TotalMilliseconds;
                        if (diff < delay) {
                            // queries per second too high, back off a bit and delay
                            delay -= diff;
                            System.Threading.Thread.Sleep(delay);
                        }

                        _lastQuery = DateTime.Now;
                        string text = SendJsonRequest(method, url, strNVC, postData);
                        // A reply starting with "Error: " or containing <errorDetails> ends the
                        // whole query with an error table, and any pages already collected are
                        // discarded.
                        if (text.StartsWith("Error: ") || text.Contains("<errorDetails>")) {
                            qStatus.Close();
                            return getErrorInTable(text);
                        }

                        // path comes from the callback variable. rootPath is the empty string set
                        // when the URL was queued.
                        object[,] results = aeJson.JsonDecode(text, path, new List<string>() { rootPath });

                        // The first page creates the table. Later pages are joined onto it with
                        // appendFromArray.
                        if (table.rowCount() != 0) {
                            table = table.appendFromArray(results);
                        }
                        else {
                            table = new aeTable(results, true);
                        }
                    }

                    // The counter uses the zero-based i, so the first of three pages shows Page
                    // 0/3. DoEvents lets the window handle a Cancel click between pages, and a
                    // Cancel result stops the query with an error table.
                    if (q.Count > 1) {
                        qStatus.lblCount.Text = string.Concat("Page ", i.ToString(), "/", q.Count.ToString());
                        qStatus.lblStatus.Text = string.Concat(table.rowCount().ToString(), " records retrieved.");
                        if (!qStatus.showing) {
                            qStatus.Show();
                        }
                        Application.DoEvents();
                        if (qStatus.DialogResult == DialogResult.Cancel) {
                            qStatus.Close();
                            return getErrorInTable("Query cancelled.");
                        }
                    }
                }
            }
            catch (Exception e) {
                // Any exception closes the progress window and comes back as an error table
                // holding the message, not as a thrown exception.
                qStatus.Close();
                return getErrorInTable("" + e.Message);
            }

            qStatus.Close();
            // The result is the table's objects() array, which the wizards' RefreshResults methods
            // cast to object[] for their preview lists.
            object[] output = table.objects();
            return output;
        }
    }
}
