/*
 * Builds one or more request URLs for a named API function, sends them as JSON requests and
 * gathers every decoded response into one table. RunFunctionCampaigns reads the function name,
 * config key, record limit and mapping from _variables. It then picks one branch that assembles
 * the URL list, an optional body and the decode path, and derives the HTTP method from the name's
 * prefix and the enabled flags. Each URL goes through SendJsonRequest with a minimum spacing kept
 * in _lastQuery, is decoded by aeJson.JsonDecode and is appended to the result table, following
 * next-page links while a positive record limit is not yet reached. A QueryStatus dialog reports
 * progress and allows cancelling, and failures come back as a table from getErrorInTable.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using SecurityBootstrap;

namespace cyraRa
{
    /// <summary>
    /// Connector to the Constant Contact API
    /// </summary>
    public partial class cyraRa
    {

        /// <summary>
        /// Run a campaigns function against the API and return the result as a table
        /// </summary>
        /// <param name="command">Command passed to the function</param>
        /// <returns>Result of function process</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object RunFunctionCampaigns(string command)
        {
            // configKey starts as a stored default and is replaced when _variables holds an
            // override; the key, not the token itself, is passed to getConnectorConfigInfo to
            // fetch access_token below.
            string configKey = StartupGuard.LoadEncryptedString(56306);
            string functionName = "";
            // apiKey is looked up once here and appended to every branch's URL and to each
            // next-page request, so all requests in one call carry the same key.
            string apiKey = getConnectorConfigInfo(StartupGuard.LoadEncryptedString(56312));

            // functionName stays empty when the variable is absent; then no branch adds a URL, so
            // nothing is sent whichever method the prefix checks pick.
            if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(56328)))
                functionName = (string)_variables[StartupGuard.LoadEncryptedString(56344)];
            if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(56360)))
                configKey = (string)_variables[StartupGuard.LoadEncryptedString(56378)];

            // access_token is an instance field, so it keeps the token from this call; it must be
            // set before the header below is built because the header value concatenates it.
            access_token = getConnectorConfigInfo(configKey);

            // Pro mode switches on all three write flags; this method never clears them, so they
            // stay set on this instance for later calls as well.
            if (this._promode)
            {
                post_enabled = true;
                put_enabled = true;
                delete_enabled = true;
            }

            // The single header holds a stored prefix followed by access_token and is sent with
            // every request, including the retry and every next page.
            NameValueCollection hdrsdict = new NameValueCollection();
            hdrsdict.Add(StartupGuard.LoadEncryptedString(56396), StartupGuard.LoadEncryptedString(56426) + access_token);

            // Each branch appends its path to url and adds it to urls; the helper calls return the
            // list they build, and the send loop treats it as possibly holding several URLs, each
            // paged on its own.
            List<StringBuilder> urls = new List<StringBuilder>();
            StringBuilder url = new StringBuilder();
            url.Append(api_endpoint);

            // maxRecords stays 0 when the variable is missing or not an integer, since TryParse
            // writes 0 on failure; 0 turns off next-page following, so only the first page of each
            // URL is fetched.
            int maxRecords = 0;
            if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(56444)))
                int.TryParse(_variables[StartupGuard.LoadEncryptedString(56458)].ToString(), out maxRecords);

            StringBuilder body = new StringBuilder();
            // process is the path handed to aeJson.JsonDecode; every branch sets it, to a stored
            // string or to empty, and it stays null only when no branch matches, in which case
            // urls is empty and it is never used.
            string process = null;

            // Build the request for the selected function
            if (functionName == StartupGuard.LoadEncryptedString(56472))
            {
                // When the limit exceeds 50, a fixed value is written to _variables before the
                // query helpers run, so any helper reading that entry sees it; maxRecords itself
                // is unchanged and still governs paging.
                if (maxRecords > 50)
                    _variables[StartupGuard.LoadEncryptedString(56502)] = StartupGuard.LoadEncryptedString(56516);
                url.Append(StartupGuard.LoadEncryptedString(56524)).Append(apiKey);
                urls.Add(url);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(56594));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(56608));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(56640));
                process = StartupGuard.LoadEncryptedString(56656);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(56674))
            {
                // Branches ending with process set to empty pass an empty path to the decoder,
                // unlike the branches that name one, and they append no query values from
                // _variables beyond what they list.
                url.Append(StartupGuard.LoadEncryptedString(56726));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(56780));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(56804) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(56826));
                process = "";
            }
            else if (functionName == StartupGuard.LoadEncryptedString(56856))
            {
                url.Append(StartupGuard.LoadEncryptedString(56914));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(56968));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(56992) + apiKey);
                process = "";
            }
            else if (functionName == StartupGuard.LoadEncryptedString(57014))
            {
                url.Append(StartupGuard.LoadEncryptedString(57094));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(57148));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(57172) + apiKey);
                process = "";
            }
            else if (functionName == StartupGuard.LoadEncryptedString(57244))
            {
                // Same capping pattern as the first branch, with a threshold of 500 instead of 50;
                // a limit of exactly 500 leaves the entry untouched.
                if (maxRecords > 500)
                    _variables[StartupGuard.LoadEncryptedString(57308)] = StartupGuard.LoadEncryptedString(57322);
                url.Append(StartupGuard.LoadEncryptedString(57332));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(57386));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(57410) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(57466));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(57496));
                process = StartupGuard.LoadEncryptedString(57510);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(57528))
            {
                if (maxRecords > 500)
                    _variables[StartupGuard.LoadEncryptedString(57590)] = StartupGuard.LoadEncryptedString(57604);
                url.Append(StartupGuard.LoadEncryptedString(57614));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(57668));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(57692) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(57746));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(57776));
                process = StartupGuard.LoadEncryptedString(57790);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(57808))
            {
                if (maxRecords > 500)
                    _variables[StartupGuard.LoadEncryptedString(57874)] = StartupGuard.LoadEncryptedString(57888);
                url.Append(StartupGuard.LoadEncryptedString(57898));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(57952));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(57976) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58034));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58064));
                process = StartupGuard.LoadEncryptedString(58078);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(58096))
            {
                if (maxRecords > 500)
                    _variables[StartupGuard.LoadEncryptedString(58156)] = StartupGuard.LoadEncryptedString(58170);
                url.Append(StartupGuard.LoadEncryptedString(58180));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(58234));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(58258) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58310));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58340));
                process = StartupGuard.LoadEncryptedString(58354);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(58372))
            {
                if (maxRecords > 500)
                    _variables[StartupGuard.LoadEncryptedString(58432)] = StartupGuard.LoadEncryptedString(58446);
                url.Append(StartupGuard.LoadEncryptedString(58456));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(58510));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(58534) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58586));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58616));
                process = StartupGuard.LoadEncryptedString(58630);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(58648))
            {
                if (maxRecords > 500)
                    _variables[StartupGuard.LoadEncryptedString(58722)] = StartupGuard.LoadEncryptedString(58736);
                url.Append(StartupGuard.LoadEncryptedString(58746));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(58800));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(58824) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58890));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(58920));
                process = StartupGuard.LoadEncryptedString(58934);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(58952))
            {
                if (maxRecords > 500)
                    _variables[StartupGuard.LoadEncryptedString(59028)] = StartupGuard.LoadEncryptedString(59042);
                url.Append(StartupGuard.LoadEncryptedString(59052));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(59106));
                // Fixed segments and variable-driven segments alternate here, so the URL takes two
                // values from _variables as path segments before the key is appended.
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(59130));
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(59168));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(59184) + apiKey);
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(59206));
                urls = urlQueryAppendListVar(urls, StartupGuard.LoadEncryptedString(59236));
                process = StartupGuard.LoadEncryptedString(59250);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(59268))
            {
                url.Append(StartupGuard.LoadEncryptedString(59318));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(59372));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(59396) + apiKey);
                process = StartupGuard.LoadEncryptedString(59438);
            }
            else if (functionName == StartupGuard.LoadEncryptedString(59456))
            {
                url.Append(StartupGuard.LoadEncryptedString(59508));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(59562));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(59586) + apiKey);
                // A body is built in only this branch and one other: an opening string, a value
                // written by jsonString, then a closing string. It is sent unchanged with every
                // request of this call, including the retry and next pages; all other branches
                // send an empty body.
                body.Append(StartupGuard.LoadEncryptedString(59628));
                body = jsonString(body, StartupGuard.LoadEncryptedString(59634));
                body.Append(StartupGuard.LoadEncryptedString(59666));
                process = "";
            }
            else if (functionName == StartupGuard.LoadEncryptedString(59672))
            {
                url.Append(StartupGuard.LoadEncryptedString(59744));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(59798));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(59822));
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(59848));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(59872) + apiKey);
                process = "";
            }
            else if (functionName == StartupGuard.LoadEncryptedString(59894))
            {
                url.Append(StartupGuard.LoadEncryptedString(59966));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(60020));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(60044));
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(60070));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(60094) + apiKey);
                body.Append(StartupGuard.LoadEncryptedString(60116));
                body = jsonString(body, StartupGuard.LoadEncryptedString(60122));
                body.Append(StartupGuard.LoadEncryptedString(60154));
                process = "";
            }
            else if (functionName == StartupGuard.LoadEncryptedString(60160))
            {
                url.Append(StartupGuard.LoadEncryptedString(60238));
                urls.Add(url);
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(60292));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(60316));
                urls = urlAppendListVar(urls, StartupGuard.LoadEncryptedString(60342));
                urls = urlAppendList(urls, StartupGuard.LoadEncryptedString(60366) + apiKey);
                process = "";
            }

            // Pick the HTTP request from the function name
            string httpMethod = null;
            // The method comes from the function name's prefix; the first check needs no flag,
            // while the other three also need post_enabled, put_enabled or delete_enabled, so a
            // matching name with its flag off falls through to no method.
            if (functionName.StartsWith(StartupGuard.LoadEncryptedString(60388)))
                httpMethod = StartupGuard.LoadEncryptedString(60398);
            else if (post_enabled && functionName.StartsWith(StartupGuard.LoadEncryptedString(60408)))
                httpMethod = StartupGuard.LoadEncryptedString(60420);
            else if (put_enabled && functionName.StartsWith(StartupGuard.LoadEncryptedString(60432)))
                httpMethod = StartupGuard.LoadEncryptedString(60442);
            else if (delete_enabled && functionName.StartsWith(StartupGuard.LoadEncryptedString(60452)))
                httpMethod = StartupGuard.LoadEncryptedString(60468);

            // With no method chosen nothing is sent, and the new aeTable itself is returned rather
            // than the result of objects() as on the success path.
            if (string.IsNullOrEmpty(httpMethod))
                return new aeTable();

            // From here on, every return closes qstatus first, so the dialog is shut whether the
            // call succeeds, is cancelled, gets an error response or throws.
            aeTable tbl = new aeTable();
            QueryStatus qstatus = new QueryStatus();

            try
            {
                // mapping stays empty when the variable is absent and is passed unchanged to every
                // JsonDecode call of this request set.
                string mapping = "";
                if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(60484)))
                    mapping = (string)_variables[StartupGuard.LoadEncryptedString(60510)];

                for (int i = 0; i < urls.Count; i++)
                {
                    StringBuilder request = urls[i];
                    int recordCount = 0;

                    // An empty request ends paging for the current URL; request is cleared after
                    // each response and refilled only when a next-page link is followed.
                    while (request.Length > 0)
                    {
                        // Keep requests apart
                        int delay = 255;
                        // _lastQuery is an instance field, so the spacing holds across calls too.
                        // Example: if the previous request went out 100 ms ago, elapsed is 100 and
                        // the thread sleeps 155 ms; at 300 ms elapsed it does not sleep at all.
                        int elapsed = (int)(DateTime.Now - _lastQuery).TotalMilliseconds;
                        if (elapsed < delay)
                        {
                            delay -= elapsed;
                            System.Threading.Thread.Sleep(delay);
                        }
                        _lastQuery = DateTime.Now;
                        string responseText = SendJsonRequest(httpMethod, request, hdrsdict, body);

                        // Retry once
                        if (responseText.StartsWith(StartupGuard.LoadEncryptedString(60536)))
                        {
                            // This retry runs at most once, only when the first response starts
                            // with a stored prefix, and keeps the same spacing; the second
                            // response replaces the first whatever it holds.
                            int retryDelay = 255;
                            int retryElapsed = (int)(DateTime.Now - _lastQuery).TotalMilliseconds;
                            if (retryElapsed < retryDelay)
                            {
                                retryDelay -= retryElapsed;
                                System.Threading.Thread.Sleep(retryDelay);
                            }
                            _lastQuery = DateTime.Now;
                            responseText = SendJsonRequest(httpMethod, request, hdrsdict, body);
                        }

                        // A response starting with this stored prefix ends the whole call,
                        // dropping rows already gathered from earlier pages and URLs, and returns
                        // the response text as an error table.
                        if (responseText.StartsWith(StartupGuard.LoadEncryptedString(60596)))
                        {
                            qstatus.Close();
                            return getErrorInTable(responseText);
                        }

                        object[,] data = aeJson.JsonDecode(responseText, mapping, new List<string>() { process });

                        // The first decoded page that yields rows creates the table with the true
                        // flag; later pages, from this URL or later ones, are added through
                        // appendFromArray.
                        if (tbl.rowCount() == 0)
                            tbl = new aeTable(data, true);
                        else
                            tbl = tbl.appendFromArray(data);

                        request = new StringBuilder();

                        // Each page adds one fewer than its row count, so a 51-row array counts as
                        // 50 records; a null or empty array adds nothing and leaves recordCount
                        // where it was.
                        if (data != null && data.GetLength(0) > 0)
                            recordCount += data.GetLength(0) - 1;

                        // Follow the next page
                        if (maxRecords > 0 && recordCount < maxRecords && responseText.Contains(StartupGuard.LoadEncryptedString(60602)))
                        {
                            // Paging continues only with a positive limit not yet reached and a
                            // stored marker present in the response. Example: a limit of 120 with
                            // 50-record pages counts 50, 100, then 150, so three pages are fetched
                            // and the total can pass the limit.
                            qstatus.lblCount.Text = StartupGuard.LoadEncryptedString(60628) + i.ToString() + StartupGuard.LoadEncryptedString(60644) + urls.Count.ToString();
                            qstatus.lblStatus.Text = tbl.rowCount().ToString() + StartupGuard.LoadEncryptedString(60656);
                            if (!qstatus.showing)
                                qstatus.Show();
                            // DoEvents lets the dialog repaint and handle its cancel button
                            // between requests; a cancel returns an error table and drops the rows
                            // gathered so far.
                            Application.DoEvents();
                            if (qstatus.DialogResult == DialogResult.Cancel)
                            {
                                qstatus.Close();
                                return getErrorInTable(StartupGuard.LoadEncryptedString(60698));
                            }

                            // The next link is the text between the first two double quotes found
                            // from 11 characters past where the marker starts; it is wrapped with
                            // a stored prefix and a stored suffix plus apiKey, and replaces the
                            // original URL for the next pass.
                            int start = responseText.IndexOf(StartupGuard.LoadEncryptedString(60722)) + 11;
                            start = responseText.IndexOf('"', start) + 1;
                            int end = responseText.IndexOf('"', start);
                            int length = end - start;
                            request = new StringBuilder(responseText, start, length, length);
                            request.Insert(0, StartupGuard.LoadEncryptedString(60748));
                            request.Append(StartupGuard.LoadEncryptedString(60814)).Append(apiKey);
                        }
                    }

                    // Progress between URLs is shown only when there are several; a single URL
                    // without paging never opens the dialog.
                    if (urls.Count > 1)
                    {
                        qstatus.lblCount.Text = StartupGuard.LoadEncryptedString(60836) + i.ToString() + StartupGuard.LoadEncryptedString(60852) + urls.Count.ToString();
                        qstatus.lblStatus.Text = tbl.rowCount().ToString() + StartupGuard.LoadEncryptedString(60864);
                        if (!qstatus.showing)
                            qstatus.Show();
                        Application.DoEvents();
                        if (qstatus.DialogResult == DialogResult.Cancel)
                        {
                            qstatus.Close();
                            return getErrorInTable(StartupGuard.LoadEncryptedString(60906));
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception, from sending, decoding, slicing the next link or building the
                // table, becomes an error table whose text is a stored prefix plus the exception
                // message.
                qstatus.Close();
                return getErrorInTable(StartupGuard.LoadEncryptedString(60930) + err.Message);
            }

            qstatus.Close();
            // Success returns tbl.objects(), holding the rows from every URL and page in the order
            // they were fetched.
            return tbl.objects();
        }
    }
}
