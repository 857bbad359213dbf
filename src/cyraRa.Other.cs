/*
 * Runs one named remote API function for the cyraRa connector and returns the result as table
 * objects. The function name, token key, record limit and JSON path come from _variables; the
 * endpoint suffix and the bearer-style token come from getConnectorConfigInfo. Each recognised
 * name builds one URL into alurl, and then one of three paths sends it: a job path that submits,
 * polls and downloads a CSV result, a CSV path that downloads each URL once, or a JSON path that
 * pages through follow-up links. All paths share the _lastQuery timestamp to space requests,
 * report progress through a QueryStatus dialog, and turn failures into getErrorInTable results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

using SecurityBootstrap;

namespace cyraRa {
	public partial class cyraRa {

#pragma warning disable 0219
#pragma warning disable 0414
		#region Custom Code

        /// <summary>
        /// Reads its inputs from _variables and connector config, not from the command argument. It
        /// returns dtList.objects() on success, a getErrorInTable result on request failures or
        /// cancel, an empty table when no request method applies, and null when an exception
        /// escapes the inner handlers. NoInlining keeps the method in its own stack frame rather
        /// than merged into callers by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object RunFunctionOther(string command) {
            // Only set on the fall-through and outer-catch paths; every other exit returns
            // directly.
            Object oReturn = null;

            try {
                // Default config key for the token, used unless _variables supplies a replacement
                // at the check below.
                String access_token_key = StartupGuard.LoadEncryptedString(64774);
                String function_name = "";
                // Looked up once and appended as the final segment of every URL built here,
                // including job status, job result and next-page URLs.
                String final_api_endpoint = this.getConnectorConfigInfo(StartupGuard.LoadEncryptedString(64780));
                if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(64796))) {
                    function_name = (String)_variables[StartupGuard.LoadEncryptedString(64812)];
                }
                if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(64828))) {
                    access_token_key = (String)_variables[StartupGuard.LoadEncryptedString(64846)];
                }

                // The token is stored in the access_token field, not a local, so it stays set
                // after this call.
                access_token = this.getConnectorConfigInfo(access_token_key);

                // Pro mode turns on all three write methods; otherwise the existing post, put and
                // delete flags decide whether those prefixes can select a method further down.
                if (_promode)
                {
                    post_enabled = true;
                    put_enabled = true;
                    delete_enabled = true;
                }

                // set up headers
                NameValueCollection headers = new NameValueCollection();

                // The header value is a fixed prefix followed by the token, and the same
                // collection is reused for every request in every path below.
                headers.Add(StartupGuard.LoadEncryptedString(64864), StartupGuard.LoadEncryptedString(64894) + access_token); // set authorization header

                // Each recognised function name adds exactly one builder here; an unrecognised
                // name leaves the list empty, so the request loops below do nothing and return an
                // empty table.
                List<StringBuilder> alurl = new List<StringBuilder>(); // list of url's
                // set up url before query strings
                StringBuilder url = new StringBuilder();
                // Every URL starts from api_endpoint; the branches below only append to it.
                url.Append(api_endpoint); // API base URL

                // maximum number of records to page through, from run settings, if available
                int record_limit = 0;
                if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(64912))) {
                    // If the value does not parse, TryParse leaves record_limit at 0, which
                    // disables paging in the JSON path.
                    int.TryParse((_variables[StartupGuard.LoadEncryptedString(64926)]).ToString(), out record_limit);
                }

                // Stays empty except in the branch that builds a JSON body; the empty builder is
                // still passed to every SendJsonRequest call.
                StringBuilder bodyJson = new StringBuilder();

                // Stays null if no branch matches; every branch that matches sets it to an empty
                // string before it reaches JsonDecode.
                string bodyContentType = null;

                // In this branch the query values are appended after the endpoint suffix, so they
                // follow it in the final URL.
                if (function_name == StartupGuard.LoadEncryptedString(64940)) {
                    url.Append(StartupGuard.LoadEncryptedString(64972)).Append(final_api_endpoint);
                    urlQueryAppendVar(url, StartupGuard.LoadEncryptedString(65014));
                    urlQueryAppendVar(url, StartupGuard.LoadEncryptedString(65030));
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(65042)) {
                    url.Append(StartupGuard.LoadEncryptedString(65106)).Append(final_api_endpoint);
                    // The body is written as fixed fragments first, then extended by helpers that
                    // each take a builder and a key.
                    bodyJson.Append(StartupGuard.LoadEncryptedString(65178));
                    bodyJson.Append(StartupGuard.LoadEncryptedString(65184)).Append(StartupGuard.LoadEncryptedString(65190)).Append(StartupGuard.LoadEncryptedString(65212));
                    bodyJson.Append(StartupGuard.LoadEncryptedString(65218));
                    bodyJson.Append(StartupGuard.LoadEncryptedString(65224)).Append(StartupGuard.LoadEncryptedString(65230)).Append(StartupGuard.LoadEncryptedString(65240));
                    // Each helper's returned builder replaces bodyJson, so the next helper works
                    // on the result of the previous one and the call order is the order of the
                    // appended output.
                    bodyJson = this.jsonString(bodyJson, StartupGuard.LoadEncryptedString(65246));
                    bodyJson = this.jsonBoolean(bodyJson, StartupGuard.LoadEncryptedString(65264));
                    bodyJson = this.jsonBoolean(bodyJson, StartupGuard.LoadEncryptedString(65302));
                    bodyJson = this.jsonArrayListString(bodyJson, StartupGuard.LoadEncryptedString(65336));
                    bodyJson = this.jsonArrayListString(bodyJson, StartupGuard.LoadEncryptedString(65350));
                    // Closing fragment; it must come after all helper calls so it ends the body.
                    bodyJson.Append(StartupGuard.LoadEncryptedString(65378));
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(65384)) {
                    // Here a variable is placed between two fixed path pieces and the endpoint
                    // suffix comes last.
                    url.Append(StartupGuard.LoadEncryptedString(65440));
                    urlAppendVar(url, StartupGuard.LoadEncryptedString(65490));
                    url.Append(StartupGuard.LoadEncryptedString(65514)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(65544)) {
                    // No variables in this URL: two fixed pieces and the endpoint suffix.
                    url.Append(StartupGuard.LoadEncryptedString(65580));
                    url.Append(StartupGuard.LoadEncryptedString(65608)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(65630)) {
                    url.Append(StartupGuard.LoadEncryptedString(65672));
                    url.Append(StartupGuard.LoadEncryptedString(65706)).Append(final_api_endpoint);
                    // Unlike the first branch, these query values come after the endpoint suffix
                    // has been appended in the line above.
                    urlQueryAppendVar(url, StartupGuard.LoadEncryptedString(65728));
                    urlQueryAppendVar(url, StartupGuard.LoadEncryptedString(65742));
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(65760)) {
                    url.Append(StartupGuard.LoadEncryptedString(65804));
                    url.Append(StartupGuard.LoadEncryptedString(65838)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(65860)) {
                    // Same shape as the earlier variable-in-path branch: fixed piece, variable,
                    // fixed piece, endpoint suffix.
                    url.Append(StartupGuard.LoadEncryptedString(65920));
                    urlAppendVar(url, StartupGuard.LoadEncryptedString(65956));
                    url.Append(StartupGuard.LoadEncryptedString(65976)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(65998)) {
                    url.Append(StartupGuard.LoadEncryptedString(66058));
                    urlAppendVar(url, StartupGuard.LoadEncryptedString(66094));
                    url.Append(StartupGuard.LoadEncryptedString(66114)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(66136)) {
                    url.Append(StartupGuard.LoadEncryptedString(66202));
                    urlAppendVar(url, StartupGuard.LoadEncryptedString(66238));
                    url.Append(StartupGuard.LoadEncryptedString(66258)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(66280)) {
                    url.Append(StartupGuard.LoadEncryptedString(66346));
                    // Three query values are appended before the endpoint suffix here, the reverse
                    // of the order used in the first branch.
                    urlQueryAppendVar(url, StartupGuard.LoadEncryptedString(66404));
                    urlQueryAppendVar(url, StartupGuard.LoadEncryptedString(66418));
                    urlQueryAppendVar(url, StartupGuard.LoadEncryptedString(66436));
                    url.Append(StartupGuard.LoadEncryptedString(66448)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }
                else if (function_name == StartupGuard.LoadEncryptedString(66470)) {
                    // Fixed path and endpoint suffix only, like the other variable-free branches.
                    url.Append(StartupGuard.LoadEncryptedString(66542));
                    url.Append(StartupGuard.LoadEncryptedString(66600)).Append(final_api_endpoint);
                    bodyContentType = "";
                    alurl.Add(url);
                }

                // Left null unless a path sets it; the JSON path below runs only when it is
                // non-empty.
                String http_method = null;
                String response_text = null;

                // Shared loop index for all three paths; the JSON path shows it in its progress
                // labels.
                int i;

                // asynchronous job: submit, poll its status, then download the result
                if (function_name == StartupGuard.LoadEncryptedString(66622)) {
                    // The job path uses a fixed method string and ignores the post, put and delete
                    // flags.
                    http_method = StartupGuard.LoadEncryptedString(66686);
                    aeTable dtList = new aeTable();
                    // One dialog is reused for every URL and every poll, and is closed on each
                    // exit from this path.
                    QueryStatus queryStatus = new QueryStatus();

                    try {
                        for (i = 0; i < alurl.Count; i++) {
                            url = alurl[i];
                            // Empty builders are skipped rather than sent.
                            if (url.Length <= 0) continue;

                            queryStatus.lblCount.Text = StartupGuard.LoadEncryptedString(66750);
                            queryStatus.lblStatus.Text = "";
                            if (!queryStatus.showing) {
                                queryStatus.Show();
                            }
                            Application.DoEvents();
                            // DoEvents lets a click on the dialog's Cancel button register
                            // before the result is checked.
                            if (queryStatus.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                                queryStatus.Close();
                                return getErrorInTable(StartupGuard.LoadEncryptedString(66786));
                            }

                            // respect rate limit
                            int waitMs = 255;
                            // Spacing rule used before every request: at least 255 ms since
                            // _lastQuery. If the last request was 100 ms ago, the thread sleeps
                            // 155 ms; at 255 ms or more it does not sleep. Because _lastQuery is a
                            // field, the spacing also holds across separate calls.
                            int elapsedMs = (int)(DateTime.Now - _lastQuery).TotalMilliseconds;
                            if (elapsedMs < waitMs) {
                                waitMs -= elapsedMs;
                                System.Threading.Thread.Sleep(waitMs);
                            }
                            _lastQuery = DateTime.Now;

                            // request
                            response_text = SendJsonRequest(http_method, url, headers, bodyJson);
                            // A response starting with this prefix is passed back as the error
                            // text itself.
                            if (response_text.StartsWith(StartupGuard.LoadEncryptedString(66810))) {
                                queryStatus.Close();
                                return getErrorInTable(response_text);
                            }
                            // Any other response not starting with the expected prefix is treated
                            // as a failed submit with a fixed message.
                            if (!response_text.StartsWith(StartupGuard.LoadEncryptedString(66816))) {
                                queryStatus.Close();
                                return getErrorInTable(StartupGuard.LoadEncryptedString(66840));
                            }

                            // The job id starts after the first seven characters of the response
                            // and is cut at the first occurrence of the marker loaded next.
                            string job_id = response_text.Substring(7);
                            job_id = job_id.Substring(0, job_id.IndexOf(StartupGuard.LoadEncryptedString(66834)));

                            int attempt = 0;
                            int maxAttempts = 60;
                            int pollWaitMs = 5000;
                            string job_status = null;

                            // The polling budget is 60 attempts spaced 5 seconds apart, about five
                            // minutes. If the finished status is never seen, the job is reported as
                            // an error.
                            while (attempt < maxAttempts) {
                                // The status URL is rebuilt on each attempt from the job id and
                                // the endpoint suffix.
                                StringBuilder statusUrl = new StringBuilder(StartupGuard.LoadEncryptedString(66880) + job_id);
                                statusUrl.Append(StartupGuard.LoadEncryptedString(66976)).Append(final_api_endpoint);

                                int delayMs = pollWaitMs;
                                // Measured from _lastQuery, which the submit set, so the first
                                // status request also waits about five seconds after submitting.
                                int sinceMs = (int)(DateTime.Now - _lastQuery).TotalMilliseconds;
                                if (sinceMs < delayMs) {
                                    delayMs -= sinceMs;
                                    System.Threading.Thread.Sleep(delayMs);
                                }

                                // The label shows the status read on the previous attempt, or a
                                // fixed text before any status has been read.
                                if (job_status != null) {
                                    queryStatus.lblCount.Text = job_status;
                                }
                                else {
                                    queryStatus.lblCount.Text = StartupGuard.LoadEncryptedString(66998);
                                }
                                // Remaining time in seconds is (maxAttempts - attempt) *
                                // pollWaitMs / 1000: attempt 0 shows 300, attempt 10 shows 250.
                                queryStatus.lblStatus.Text = StartupGuard.LoadEncryptedString(67032) + ((maxAttempts - attempt) * pollWaitMs / 1000).ToString() + StartupGuard.LoadEncryptedString(67068);
                                if (!queryStatus.showing) {
                                    queryStatus.Show();
                                }
                                Application.DoEvents();
                                if (queryStatus.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                                    queryStatus.Close();
                                    return getErrorInTable(StartupGuard.LoadEncryptedString(67094));
                                }

                                // Set before the request, so the next poll's delay counts from the
                                // moment this request started.
                                _lastQuery = DateTime.Now;
                                response_text = SendJsonRequest(StartupGuard.LoadEncryptedString(67118), statusUrl, headers, null);

                                if (response_text.Contains(StartupGuard.LoadEncryptedString(67128))) {
                                    // The status is read from a window of up to 15 characters that
                                    // starts 10 characters after the marker, shorter where the
                                    // response ends first. If the terminator falls inside that
                                    // window, the status is cut there.
                                    int statusStart = response_text.IndexOf(StartupGuard.LoadEncryptedString(67152)) + 10;
                                    job_status = response_text.Substring(statusStart, Math.Min(15, response_text.Length - statusStart));
                                    if (job_status.Contains(StartupGuard.LoadEncryptedString(67176))) {
                                        job_status = job_status.Substring(0, job_status.IndexOf(StartupGuard.LoadEncryptedString(67182)));
                                    }
                                }

                                // The finished status is matched ignoring case, so any casing of
                                // it ends polling.
                                if (string.Equals(job_status, StartupGuard.LoadEncryptedString(67188), StringComparison.OrdinalIgnoreCase)) {
                                    // push the finished job's result into the table
                                    StringBuilder resultUrl = new StringBuilder(StartupGuard.LoadEncryptedString(67268) + job_id + StartupGuard.LoadEncryptedString(67388));
                                    resultUrl.Append(StartupGuard.LoadEncryptedString(67400)).Append(final_api_endpoint);
                                    // The result is fetched as CSV with the same headers and
                                    // loaded into dtList; break then leaves attempt below
                                    // maxAttempts, so the timeout check is skipped and the next
                                    // URL is processed.
                                    List<List<string>> rows = aeWebRequest.SendCSVWebRequest(resultUrl.ToString(), headers);
                                    dtList.populateColumnsFromCsvList(rows, true, StartupGuard.LoadEncryptedString(67422), null, StartupGuard.LoadEncryptedString(67444), StartupGuard.LoadEncryptedString(67450));
                                    break;
                                }

                                // A failure status ends the whole call with a fixed message,
                                // without trying any further URLs.
                                if (string.Equals(job_status, StartupGuard.LoadEncryptedString(67208), StringComparison.OrdinalIgnoreCase)) {
                                    queryStatus.Close();
                                    return getErrorInTable(StartupGuard.LoadEncryptedString(67222));
                                }

                                // Checked after the status comparisons, so a status read from this
                                // response is examined first.
                                if (response_text.StartsWith(StartupGuard.LoadEncryptedString(67252))) {
                                    queryStatus.Close();
                                    return getErrorInTable(response_text);
                                }

                                // Counts only polls that ended without a decision; 60 of them
                                // trigger the timeout below.
                                attempt++;
                            }
                            // Only reachable with attempt equal to maxAttempts when the loop ran
                            // out rather than breaking on a finished job.
                            if (attempt == maxAttempts) {
                                queryStatus.Close();
                                return getErrorInTable("The job did not finish in time.");
                            }
                        }
                    }
                    catch (Exception ex) {
                        // Exceptions from requests, parsing or the dialog are reported as an error
                        // table with the message appended, instead of reaching the outer handler.
                        queryStatus.Close();
                        return getErrorInTable(StartupGuard.LoadEncryptedString(67456) + ex.Message);
                    }

                    queryStatus.Close();

                    // Holds the results of every URL whose job finished; with no URLs it is an
                    // empty table.
                    return dtList.objects();
                }

                // CSV download of each url
                if (function_name == StartupGuard.LoadEncryptedString(67474)) {
                    aeTable dtList = new aeTable();
                    QueryStatus queryStatus = new QueryStatus();

                    try {
                        for (i = 0; i < alurl.Count; i++) {
                            url = alurl[i];
                            if (url.Length <= 0) continue;

                            // respect rate limit
                            int waitMs = 255;
                            int elapsedMs = (int)(DateTime.Now - _lastQuery).TotalMilliseconds;
                            if (elapsedMs < waitMs) {
                                waitMs -= elapsedMs;
                                System.Threading.Thread.Sleep(waitMs);
                            }
                            _lastQuery = DateTime.Now;

                            // push it into a table
                            List<List<string>> rows = aeWebRequest.SendCSVWebRequest(url.ToString(), headers);
                            // All URLs load into the same dtList.
                            dtList.populateColumnsFromCsvList(rows, true, StartupGuard.LoadEncryptedString(67592), null, StartupGuard.LoadEncryptedString(67614), StartupGuard.LoadEncryptedString(67620));
                        }
                    }
                    catch (Exception ex) {
                        queryStatus.Close();
                        return getErrorInTable(StartupGuard.LoadEncryptedString(67626) + ex.Message);
                    }

                    queryStatus.Close();

                    return dtList.objects();
                }

                // pick the request method from the function name
                if (function_name.StartsWith(StartupGuard.LoadEncryptedString(67644))) {
                    http_method = StartupGuard.LoadEncryptedString(67654);
                }
                else if (post_enabled && function_name.StartsWith(StartupGuard.LoadEncryptedString(67664))) {
                    http_method = StartupGuard.LoadEncryptedString(67676);
                }
                else if (put_enabled && function_name.StartsWith(StartupGuard.LoadEncryptedString(67688))) {
                    http_method = StartupGuard.LoadEncryptedString(67698);
                }
                else if (delete_enabled && function_name.StartsWith(StartupGuard.LoadEncryptedString(67708))) {
                    http_method = StartupGuard.LoadEncryptedString(67724);
                }

                // JSON requests, following next links until the record limit is reached
                if (!string.IsNullOrEmpty(http_method)) {
                    aeTable dtList = new aeTable();
                    QueryStatus queryStatus = new QueryStatus();

                    try {
                        // Empty unless a path is set in _variables; it is passed to JsonDecode to
                        // select the part of each response to decode.
                        string json_path = "";
                        if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(67740))) {
                            json_path = (string)_variables[StartupGuard.LoadEncryptedString(67766)];
                        }

                        for (i = 0; i < alurl.Count; i++) {
                            url = alurl[i];
                            // Reset per URL, so the record limit applies to each URL separately
                            // rather than to the total.
                            int record_count = 0;

                            // Runs once per page: url is emptied after each response and only
                            // refilled when a next link is followed.
                            while (url.Length > 0) {
                                // respect rate limit
                                int waitMs = 255;
                                int elapsedMs = (int)(DateTime.Now - _lastQuery).TotalMilliseconds;
                                if (elapsedMs < waitMs) {
                                    waitMs -= elapsedMs;
                                    System.Threading.Thread.Sleep(waitMs);
                                }
                                _lastQuery = DateTime.Now;

                                // request
                                response_text = SendJsonRequest(http_method, url, headers, bodyJson);

                                // retry once after waiting again
                                if (response_text.StartsWith(StartupGuard.LoadEncryptedString(67792))) {
                                    int retryWaitMs = 255;
                                    int retryElapsedMs = (int)(DateTime.Now - _lastQuery).TotalMilliseconds;
                                    if (retryElapsedMs < retryWaitMs) {
                                        retryWaitMs -= retryElapsedMs;
                                        System.Threading.Thread.Sleep(retryWaitMs);
                                    }
                                    _lastQuery = DateTime.Now;
                                    response_text = SendJsonRequest(http_method, url, headers, bodyJson);
                                }

                                // Checked after the retry, so only the second response's error is
                                // returned.
                                if (response_text.StartsWith(StartupGuard.LoadEncryptedString(67852))) {
                                    queryStatus.Close();
                                    return getErrorInTable(response_text);
                                }

                                // push it into a table and look for next link
                                object[,] decoded = aeJson.JsonDecode(response_text, json_path, new List<string>() { bodyContentType });
                                // The first page creates the table from the decoded array with
                                // true passed; later pages are appended to it.
                                if (dtList.rowCount() != 0) {
                                    dtList = dtList.appendFromArray(decoded);
                                }
                                else {
                                    dtList = new aeTable(decoded, true);
                                }

                                url = new StringBuilder();

                                if (decoded != null && decoded.GetLength(0) > 0) {
                                    // Each page adds its row count less one: a page decoded to 26
                                    // rows adds 25.
                                    record_count += decoded.GetLength(0) - 1;
                                }

                                // Paging continues only with a positive limit, fewer records than
                                // the limit so far, and a next marker in the response. With a
                                // limit of 100 and 25 records per page, the fourth page brings the
                                // count to 100 and paging stops.
                                if (record_limit > 0 && record_count < record_limit && response_text.Contains(StartupGuard.LoadEncryptedString(67858))) {
                                    // Progress shows the zero-based URL index, the URL count and
                                    // the rows collected so far, and cancel is checked before each
                                    // next page.
                                    queryStatus.lblCount.Text = StartupGuard.LoadEncryptedString(67884) + i.ToString() + StartupGuard.LoadEncryptedString(67900) + alurl.Count.ToString();
                                    queryStatus.lblStatus.Text = dtList.rowCount().ToString() + StartupGuard.LoadEncryptedString(67912);
                                    if (!queryStatus.showing) {
                                        queryStatus.Show();
                                    }
                                    Application.DoEvents();
                                    if (queryStatus.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                                        queryStatus.Close();
                                        return getErrorInTable(StartupGuard.LoadEncryptedString(67954));
                                    }

                                    // read the next link up to its closing double quote
                                    int start = response_text.IndexOf(StartupGuard.LoadEncryptedString(67978)) + 11;
                                    start = response_text.IndexOf('"', start) + 1;
                                    int end = response_text.IndexOf('"', start);
                                    int length = end - start;
                                    // The StringBuilder copies just that substring, with capacity
                                    // equal to its length.
                                    url = new StringBuilder(response_text, start, length, length);
                                    // The link is given the same prefix and endpoint suffix
                                    // treatment as the URLs built above before it is requested.
                                    url.Insert(0, StartupGuard.LoadEncryptedString(68004));
                                    url.Append(StartupGuard.LoadEncryptedString(68070)).Append(final_api_endpoint);
                                }
                            }

                            // Per-URL progress and a cancel check, shown only when more than one
                            // URL is being processed.
                            if (alurl.Count > 1) {
                                queryStatus.lblCount.Text = StartupGuard.LoadEncryptedString(68092) + i.ToString() + StartupGuard.LoadEncryptedString(68108) + alurl.Count.ToString();
                                queryStatus.lblStatus.Text = dtList.rowCount().ToString() + StartupGuard.LoadEncryptedString(68120);
                                if (!queryStatus.showing) {
                                    queryStatus.Show();
                                }
                                Application.DoEvents();
                                if (queryStatus.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                                    queryStatus.Close();
                                    return getErrorInTable(StartupGuard.LoadEncryptedString(68162));
                                }
                            }
                        }
                    }
                    catch (Exception ex) {
                        queryStatus.Close();
                        return getErrorInTable(StartupGuard.LoadEncryptedString(68186) + ex.Message);
                    }

                    queryStatus.Close();

                    // Holds all pages of all URLs in one table.
                    return dtList.objects();
                }

                // Reached when no path returned, that is, when no request method was chosen for
                // the function name.
                oReturn = new aeTable().objects();
            }
            catch (Exception e) {
                // Only exceptions outside the inner handlers reach here, such as failures while
                // reading variables, loading config or building URLs; the user is shown the
                // message and the method returns null.
                MessageBox.Show(StartupGuard.LoadEncryptedString(68204) + e.Message);
                oReturn = null;
            }

            return oReturn;
        }

		#endregion
	}
}
