/*
 * RunFunctionContacts reads its settings from the shared _variables dictionary and from connector
 * configuration, then builds one or more request URLs from api_endpoint according to the chosen
 * action. It picks a request method from the action's prefix. Three of the four prefixes are
 * allowed only when post_enabled, put_enabled or delete_enabled is set. Each URL is sent in turn,
 * at least 255 ms after the previous request as tracked in _lastQuery. The method follows a
 * continuation value from the response while a result limit is not yet reached, and decodes every
 * JSON page into rows appended to one aeTable. It returns the table's objects, an error table, an
 * empty aeTable when no method applies, or null after a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Collections.Specialized;
using SecurityBootstrap;

namespace cyraRa
{
	public partial class cyraRa
	{
        /// <summary>
        /// The attribute tells the runtime never to inline this method into its callers, so it
        /// always keeps its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Object RunFunctionContacts(string command)
        {
            // Anything not handled by the inner handler below ends here: a message box is shown
            // and null is returned, so callers must accept a null result as well as a table.
            try
            {
                // This is only the default configuration key for the token; a value in _variables
                // replaces it a few lines below before the token is looked up.
                string token_key = StartupGuard.LoadEncryptedString(60948);
                string action = "";

                // queryType comes from connector configuration and is appended to the path of most
                // action branches and to every continuation URL.
                string queryType = getConnectorConfigInfo(StartupGuard.LoadEncryptedString(60954));

                // If the action key is absent, action stays empty, no branch below adds a URL, and
                // targetStrList stays empty.
                if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(60970)))
                {
                    // The value is cast, not converted, so a non-string entry throws
                    // InvalidCastException, which the outer handler turns into a message box and a
                    // null return.
                    action = (string)_variables[StartupGuard.LoadEncryptedString(60986)];
                }

                if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(61002)))
                {
                    token_key = (string)_variables[StartupGuard.LoadEncryptedString(61020)];
                }
                // access_token is a field, so the token looked up here stays set after the call
                // and is what the header below is built from.
                access_token = getConnectorConfigInfo(token_key);

                // Pro mode switches on all three write flags. Nothing in this method sets them
                // back to false, so they stay on for later calls.
                if (_promode)
                {
                    post_enabled = true;
                    put_enabled = true;
                    delete_enabled = true;
                }

                // One header is sent with every request: a fixed prefix joined to access_token.
                System.Collections.Specialized.NameValueCollection headers = new System.Collections.Specialized.NameValueCollection();
                headers.Add(StartupGuard.LoadEncryptedString(61038), (StartupGuard.LoadEncryptedString(61068) + access_token));

                // Each entry is a starting URL. The send loop handles each one on its own, with
                // its own record count and continuation.
                List<StringBuilder> targetStrList = new List<StringBuilder>();
                StringBuilder targetStr = new StringBuilder();

                // Every branch appends its path to this builder, so all URLs start with
                // api_endpoint.
                targetStr.Append(api_endpoint);

                // result_limit stays 0 if the key is missing or the value does not parse, since
                // TryParse writes 0 on failure. Zero turns off continuation, so each URL is
                // fetched once.
                int result_limit = 0;

                if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(61086)))
                {
                    // ToString is called on the stored value, so a null entry throws
                    // NullReferenceException and lands in the outer handler.
                    Int32.TryParse(_variables[StartupGuard.LoadEncryptedString(61100)].ToString(), out result_limit);
                }

                // The body stays empty unless one branch fills it, and the same body is sent with
                // every request, including retries and continuation pages.
                StringBuilder rBody = new StringBuilder();

                // resultPath is handed to the JSON decoder as a one-element list. Branches that
                // never set it leave it null.
                String resultPath = null;

                // In this branch, a limit above 500 rewrites a _variables entry before the URL
                // helpers run. Those helpers take _variables keys, so they can see the new value,
                // and it stays in the shared dictionary afterwards.
                if (action == StartupGuard.LoadEncryptedString(61114))
                {
                    if (result_limit > 500)
                    {
                        _variables[StartupGuard.LoadEncryptedString(61142)] = StartupGuard.LoadEncryptedString(61156);
                    }
                    targetStr.Append(StartupGuard.LoadEncryptedString(61166)).Append(queryType);
                    // urlQueryAppendVar's return value is not used, so any effect it has must be
                    // made on targetStr itself.
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61204));
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61218));
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61232));
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61264));
                    resultPath = StartupGuard.LoadEncryptedString(61280);
                    targetStrList.Add(targetStr);
                }
                else if (action == StartupGuard.LoadEncryptedString(61298))
                {
                    targetStr.Append(StartupGuard.LoadEncryptedString(61328)).Append(queryType);
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61366));
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61388));
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61402));
                    urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61434));
                    resultPath = "";
                    // Only this branch fills rBody; the JSON is built from a table by
                    // getContactsJsonFromTable.
                    rBody = getContactsJsonFromTable(StartupGuard.LoadEncryptedString(61450));
                    targetStrList.Add(targetStr);
                }
                else if (action == StartupGuard.LoadEncryptedString(61472))
                {
                    // From here on the builder goes into the list first, then urlAppendListVar and
                    // urlAppendList each return a list that replaces targetStrList. That returned
                    // list is what the send loop walks, so these helpers decide how many URLs are
                    // sent.
                    targetStr.Append(StartupGuard.LoadEncryptedString(61520));
                    targetStrList.Add(targetStr);
                    targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(61542));
                    targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(61564) + queryType);
                    resultPath = "";
                }
                else if (action != StartupGuard.LoadEncryptedString(61586) && action != StartupGuard.LoadEncryptedString(61634))
                {
                    if (action == StartupGuard.LoadEncryptedString(61688))
                    {
                        targetStr.Append(StartupGuard.LoadEncryptedString(61710)).Append(queryType);
                        urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(61742));
                        resultPath = "";
                        targetStrList.Add(targetStr);
                    }
                    else if (action != StartupGuard.LoadEncryptedString(61774))
                    {
                        if (action == StartupGuard.LoadEncryptedString(61798))
                        {
                            targetStr.Append(StartupGuard.LoadEncryptedString(61834));
                            targetStrList.Add(targetStr);
                            targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(61850));
                            targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(61866) + queryType);
                            resultPath = "";
                        }
                        else if (action != StartupGuard.LoadEncryptedString(61888) && action != StartupGuard.LoadEncryptedString(61924))
                        {
                            if (action == StartupGuard.LoadEncryptedString(61966))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(62006));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62022));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(62038) + queryType);
                                // These branches also add query parameters across the whole list
                                // after the path is set, and give a non-empty resultPath for the
                                // decoder.
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62078));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62092));
                                urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(62124));
                                urlQueryAppendVar(targetStr, StartupGuard.LoadEncryptedString(62138));
                                resultPath = StartupGuard.LoadEncryptedString(62170);
                            }
                            else if (action == StartupGuard.LoadEncryptedString(62188))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(62234));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62256));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(62278) + queryType);
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62318));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62332));
                                resultPath = StartupGuard.LoadEncryptedString(62362);
                            }
                            else if (action == StartupGuard.LoadEncryptedString(62380))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(62482));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62504));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(62526) + queryType);
                                resultPath = "";
                            }
                            else if (action == StartupGuard.LoadEncryptedString(62618))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(62696));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62718));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(62740) + queryType);
                                resultPath = "";
                            }
                            else if (action == StartupGuard.LoadEncryptedString(62812))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(62874));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62896));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(62918) + queryType);
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62974));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(62988));
                                resultPath = StartupGuard.LoadEncryptedString(63018);
                            }
                            else if (action == StartupGuard.LoadEncryptedString(63036))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(63096));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63118));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(63140) + queryType);
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63194));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63208));
                                resultPath = StartupGuard.LoadEncryptedString(63238);
                            }
                            else if (action == StartupGuard.LoadEncryptedString(63256))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(63320));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63342));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(63364) + queryType);
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63422));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63436));
                                resultPath = StartupGuard.LoadEncryptedString(63466);
                            }
                            else if (action == StartupGuard.LoadEncryptedString(63484))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(63542));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63564));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(63586) + queryType);
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63638));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63652));
                                resultPath = StartupGuard.LoadEncryptedString(63682);
                            }
                            else if (action == StartupGuard.LoadEncryptedString(63700))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(63758));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63780));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(63802) + queryType);
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63854));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(63868));
                                resultPath = StartupGuard.LoadEncryptedString(63898);
                            }
                            else if (action == StartupGuard.LoadEncryptedString(63916))
                            {
                                targetStr.Append(StartupGuard.LoadEncryptedString(63988));
                                targetStrList.Add(targetStr);
                                targetStrList = urlAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(64010));
                                targetStrList = urlAppendList(targetStrList, StartupGuard.LoadEncryptedString(64032) + queryType);
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(64098));
                                targetStrList = urlQueryAppendListVar(targetStrList, StartupGuard.LoadEncryptedString(64112));
                                resultPath = StartupGuard.LoadEncryptedString(64142);
                            }
                        }
                    }
                }

                // method stays null unless the action starts with one of the four prefixes. The
                // first prefix is not gated by any flag, and the checks run in order, so the first
                // match wins.
                String method = null;

                if (action.StartsWith(StartupGuard.LoadEncryptedString(64160)))
                {
                    method = StartupGuard.LoadEncryptedString(64170);
                }
                else if (post_enabled && action.StartsWith(StartupGuard.LoadEncryptedString(64180)))
                {
                    method = StartupGuard.LoadEncryptedString(64192);
                }
                else if (put_enabled && action.StartsWith(StartupGuard.LoadEncryptedString(64204)))
                {
                    method = StartupGuard.LoadEncryptedString(64214);
                }
                else if (delete_enabled && action.StartsWith(StartupGuard.LoadEncryptedString(64224)))
                {
                    method = StartupGuard.LoadEncryptedString(64240);
                }

                // With no method, an empty aeTable is returned at once and no request is made.
                if (!String.IsNullOrEmpty(method))
                {
                    // result starts with no rows. The first decoded page builds it through the
                    // constructor and later pages are appended to it.
                    aeTable result = new aeTable();
                    //basic progress to show the program is working
                    QueryStatus myForm = new QueryStatus();
                    try
                    {
                        // With no path variable set, an empty path is passed to the decoder.
                        string json_path = "";
                        if (_variables.ContainsKey(StartupGuard.LoadEncryptedString(64256)))
                        {
                            json_path = (string)_variables[StartupGuard.LoadEncryptedString(64282)];
                        }
                        // retries is counted across all targets and is never reset between them.
                        int retries = 0;
                        for (int targetIndex = 0; targetIndex < targetStrList.Count; targetIndex++)
                        {
                            targetStr = targetStrList[targetIndex];
                            // recordCount is reset for each target, so result_limit applies to
                            // each starting URL separately, not to the combined table.
                            int recordCount = 0;
                            // The loop keeps going while targetStr holds a URL. It is emptied
                            // after every response and refilled only when a continuation is found,
                            // so each pass sends exactly one page.
                            while (targetStr.Length > 0)
                            {
                                // Throttle: a request goes out at least 255 ms after the previous
                                // one. For example, if 100 ms have passed since _lastQuery, the
                                // thread sleeps 155 ms; at 255 ms or more there is no sleep.
                                int remain = 255;
                                int elapsed = (int)DateTime.Now.Subtract(_lastQuery).TotalMilliseconds;
                                if (elapsed < remain)
                                {
                                    remain -= elapsed;
                                    System.Threading.Thread.Sleep(remain);
                                }
                                _lastQuery = DateTime.Now;
                                // _lastQuery is updated before sending, so the next wait is
                                // measured from when this request started.
                                string responseText = SendJsonRequest(method, targetStr, headers, rBody);

                                // A response starting with this prefix is sent once more, after
                                // the same throttle wait. Only one resend happens, and its
                                // response replaces the first.
                                if (responseText.StartsWith(StartupGuard.LoadEncryptedString(64308)))
                                {
                                    int remain2 = 255;
                                    int elapsed2 = (int)DateTime.Now.Subtract(_lastQuery).TotalMilliseconds;
                                    if (elapsed2 < remain2)
                                    {
                                        remain2 -= elapsed2;
                                        System.Threading.Thread.Sleep(remain2);
                                    }
                                    _lastQuery = DateTime.Now;
                                    responseText = SendJsonRequest(method, targetStr, headers, rBody);
                                }

                                // Clearing the builder here ends the while loop unless the
                                // continuation step below writes a new URL.
                                targetStr = new StringBuilder();

                                // Integer division decides the retry allowance. With one target, 1
                                // / 1 = 1, so the first error takes continue. Because targetStr is
                                // already empty, the loop then ends for that target without
                                // decoding the response, and a second error returns the error
                                // table. With two or more targets, 1 / Count is 0, so any error
                                // returns at once.
                                if (responseText.StartsWith(StartupGuard.LoadEncryptedString(64368)))
                                {
                                    retries++;
                                    if (retries <= 1 / targetStrList.Count)
                                    {
                                        continue;
                                    }
                                    myForm.Close();
                                    // The progress form is closed before every early return so it
                                    // is not left open.
                                    return getErrorInTable(responseText);
                                }

                                // Each response is decoded with the user's JSON path and the
                                // branch's resultPath into a two-dimensional array.
                                object[,] decoded = aeJson.JsonDecode(responseText, json_path, new List<string>() { resultPath });

                                // The first non-empty decode builds the table with the
                                // constructor's true flag. After that, pages go through
                                // appendFromArray, whose returned table replaces result.
                                if (result.rowCount() == 0)
                                {
                                    result = new aeTable(decoded, true);
                                }
                                else
                                {
                                    result = result.appendFromArray(decoded);
                                }

                                // Each page adds its row count minus one. A page of 101 rows adds
                                // 100, and an empty or null decode adds nothing.
                                if (decoded != null && decoded.GetLength(0) > 0)
                                {
                                    recordCount = recordCount + decoded.GetLength(0) - 1;
                                }

                                // Continuation needs all three: a positive limit, fewer records so
                                // far than the limit, and the marker text in the response. With a
                                // limit of 200 and 150 records so far, a response that holds the
                                // marker gets another page.
                                if (result_limit > 0 && recordCount < result_limit && responseText.Contains(StartupGuard.LoadEncryptedString(64374)))
                                {
                                    // The form is shown only once, and DoEvents lets it paint and
                                    // take clicks so a Cancel press is seen on this check.
                                    myForm.lblCount.Text = StartupGuard.LoadEncryptedString(64400) + targetIndex.ToString() + StartupGuard.LoadEncryptedString(64416) + targetStrList.Count.ToString();
                                    myForm.lblStatus.Text = result.rowCount().ToString() + StartupGuard.LoadEncryptedString(64428);
                                    if (!myForm.showing) { myForm.Show(); }
                                    Application.DoEvents();
                                    if (myForm.DialogResult == DialogResult.Cancel)
                                    {
                                        myForm.Close();
                                        return getErrorInTable(StartupGuard.LoadEncryptedString(64470));
                                    }

                                    // The continuation value is taken as the text between the
                                    // first two double quotes found from 11 characters past the
                                    // marker. For example, a marker at index 40 starts the search
                                    // at 51. A missing marker gives IndexOf -1, so the search
                                    // starts at 10.
                                    int x = responseText.IndexOf(StartupGuard.LoadEncryptedString(64494)) + 11;
                                    x = responseText.IndexOf('"', x) + 1;
                                    int y = responseText.IndexOf('"', x);
                                    int length = y - x;
                                    // This constructor copies that substring. A fixed prefix is
                                    // then inserted and a suffix plus queryType appended, so the
                                    // next pass sends a complete URL.
                                    targetStr = new StringBuilder(responseText, x, length, length);
                                    targetStr.Insert(0, StartupGuard.LoadEncryptedString(64520));
                                    targetStr.Append(StartupGuard.LoadEncryptedString(64586)).Append(queryType);
                                }
                            }

                            // Progress between targets is shown only when there are several
                            // targets. targetIndex is zero-based, so the first target shows as 0.
                            if (targetStrList.Count > 1)
                            {
                                // The label shows the zero-based targetIndex, and Cancel is
                                // checked here as well, between targets.
                                myForm.lblCount.Text = StartupGuard.LoadEncryptedString(64608) + targetIndex.ToString() + StartupGuard.LoadEncryptedString(64624) + targetStrList.Count.ToString();
                                myForm.lblStatus.Text = result.rowCount().ToString() + StartupGuard.LoadEncryptedString(64636);
                                if (!myForm.showing) { myForm.Show(); }
                                Application.DoEvents();
                                if (myForm.DialogResult == DialogResult.Cancel)
                                {
                                    myForm.Close();
                                    return getErrorInTable(StartupGuard.LoadEncryptedString(64678));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors during sending or decoding close the form and come back as an
                        // error table that carries the exception message, not as an exception.
                        myForm.Close();
                        return getErrorInTable(StartupGuard.LoadEncryptedString(64702) + ex.Message);
                    }
                    // On success the form is closed and the accumulated table's objects are
                    // returned. If no rows were decoded, these are the objects of an empty table.
                    myForm.Close();
                    return result.objects();
                }
                else { return new aeTable(); }
            }
			catch (Exception e)
            {
                // Errors outside the send loop, such as a bad cast or a failing helper while
                // building URLs, show a message box with the exception message and return null.
                MessageBox.Show(StartupGuard.LoadEncryptedString(64720) + e.Message); return null;
			}
		}
	}
}
