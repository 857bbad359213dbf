/*
 * Sends HTTP requests with HttpWebRequest and turns the replies into a string, a list of lines or
 * a column-by-column CSV table. Helpers percent-encode form values and pull single values out of
 * query strings or decoded JSON. Each sender builds its own request, copies the caller's headers,
 * uses the system proxy and reads the response synchronously. Form bodies are built from a
 * NameValueCollection through UrlEncode, while JSON bodies arrive as ready text. WebExceptions
 * raised while getting the response come back in-band as text starting with "Error: ", and
 * codeDescription turns a numeric status into a short phrase.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace cyraRa {
    /// <summary>
    /// Holds the request helpers; every member is static and works only on its arguments, so calls
    /// need no particular order.
    /// </summary>
    internal static class aeWebRequest {
        /// <summary>
        /// Sends a form POST or a plain GET and returns the whole response body as one string. The
        /// method name is compared case-sensitively, so only exactly "POST" or "GET" is handled,
        /// and anything else, "post" included, yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SendWebRequest(string method, string url, NameValueCollection header, NameValueCollection parameters) {
            if (method == "POST") {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.UserAgent = "aeConnector (1.5.1)";
                // Headers are copied before the body is written, since HttpWebRequest rejects
                // header changes once the request stream has been opened.
                request.Headers.Add(header);
                request.ContentType = "application/x-www-form-urlencoded";
                StringBuilder data = new StringBuilder();
                // Builds key=value pairs joined by &; only values pass through UrlEncode and keys
                // are sent as given. For a = "x y" and b = "1" the body is "a=x%20y&b=1". A key
                // holding several values yields them comma-joined by the indexer, so 1 and 2 are
                // sent as "1%2C2".
                foreach(string key in parameters.Keys) {
                    if (data.Length > 0)
                        data.Append("&");
                    data.Append(key + "=" + UrlEncode(parameters[key]));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(data.ToString());
                // ContentLength is the UTF-8 byte count, not the character count, so a non-ASCII
                // character such as "é" counts as two bytes.
                request.ContentLength = bytes.Length;
                request.Proxy = WebRequest.GetSystemWebProxy();
                // The body is written outside the try block, so a connection failure here reaches
                // the caller as an exception rather than as an "Error:" string.
                using (Stream stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
                try {
                    // Disposing the reader through using also closes the underlying response
                    // stream.
                    using (StreamReader reader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream())) {
                        return reader.ReadToEnd();
                    }
                }
                catch (WebException ex) {
                    return "Error: " + ex.Message;
                }
            }
            if (method == "GET") {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.UserAgent = "aeConnector (1.5.1)";
                request.Headers.Add(header);
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.Method = "GET";
                try {
                    using (StreamReader reader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream())) {
                        return reader.ReadToEnd();
                    }
                }
                catch (WebException ex) {
                    return "Error: " + ex.Message;
                }
            }
            return null;
        }
        /// <summary>
        /// Posts the same kind of form body as SendWebRequest but returns the response as a list of
        /// lines with their terminators removed. A WebException is appended as a final "Error: ..."
        /// entry, so when GetResponse itself fails the list holds only that entry. An empty body
        /// gives an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> SendExportWebRequest(string url, NameValueCollection header, NameValueCollection parameters) {
            List<string> output = new List<string>();
            StringBuilder data = new StringBuilder();
            foreach(string key in parameters.Keys) {
                if (data.Length > 0)
                    data.Append("&");
                data.Append(key + "=" + UrlEncode(parameters[key]));
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.UserAgent = "aeConnector (1.3.2)";
            request.Headers.Add(header);
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] bytes = Encoding.UTF8.GetBytes(data.ToString());
            request.ContentLength = bytes.Length;
            request.Proxy = WebRequest.GetSystemWebProxy();
            // As in SendWebRequest, opening the request stream sits outside the try, so failures
            // here propagate as exceptions.
            using (Stream stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            try {
                using (StreamReader sreader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream())) {
                    string line;
                    // ReadLine splits on \n, \r or \r\n and returns null only at the end of the
                    // stream, which ends the loop.
                    while ((line = sreader.ReadLine()) != null)
                        output.Add(line);
                }
            }
            catch (WebException ex) {
                output.Add("Error: " + ex.Message);
            }
            return output;
        }
        /// <summary>
        /// Maps a handful of HTTP status codes to fixed phrases. Any other code falls back to
        /// "Error " plus the number, so 403 gives "Error 403", and callers then produce "Error:
        /// Error 403".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string codeDescription(int code) {
            switch (code) {
                case 200: return "OK";
                case 201: return "Created";
                case 204: return "No Content";
                case 400: return "Bad Request";
                case 401: return "Unauthorized";
                case 404: return "Resource not found";
                case 406: return "Not Acceptable";
                case 409: return "Conflict";
                case 415: return "Unsupported Media Type";
                case 500: return "Internal Server Error";
            }
            return "Error " + code;
        }
        /// <summary>
        /// GETs a CSV document and returns it column by column: output[c] holds the values of
        /// column c in row order, so "a,b" then "1,2" gives [["a","1"],["b","2"]]. Empty fields are
        /// stored as null. Quoted fields lose their outer quotes and have doubled quotes collapsed.
        /// On failure the result is a single column holding one "Error: ..." string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<List<string>> SendCSVWebRequest(string url, NameValueCollection header) {
            List<List<string>> output = new List<List<string>>();
            int status = 200;
            string returnCodeDescription = null;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.UserAgent = "aeConnector (1.3.2)";
            request.Headers.Add(header);
            request.Proxy = WebRequest.GetSystemWebProxy();
            request.Method = "GET";
            try {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                status = (int)response.StatusCode;
                // GetResponse normally throws for 4xx and 5xx, so this branch handles other
                // statuses above 204 that still return a response; their body is discarded.
                if (status > 204) {
                    returnCodeDescription = "Error: " + codeDescription(status);
                    response.Close();
                    }
                else {
                    // q is the double-quote character and qq is the same as a string; a doubled
                    // quote inside a quoted field stands for one literal quote.
                    char q = '\u0022';
                    string qq = "\u0022";
                    // The delimiter is held as an array so the matching loop can compare a
                    // multi-character sequence; with the single comma, delimitersCount is 1.
                    char[] delimiters = new char[] { ',' };
                    int delimitersCount = delimiters.Length;
                    int outputColumns = 0;
                    StreamReader s = new StreamReader(response.GetResponseStream());
                    try {
                        int rowIndex = 0;
                        // multirow is false only while the first row is parsed. After that, each
                        // new column is back-filled with rowIndex nulls so its values line up with
                        // earlier rows. If the row at rowIndex 2 is the first with a third field,
                        // that column starts as [null, null, value].
                        bool multirow = false;
                        string row = s.ReadLine();
                        // An empty or missing first line ends parsing at once with an empty table;
                        // the finally block still disposes the reader.
                        if (String.IsNullOrEmpty(row))
                            return output;

                        char[] chars = row.ToCharArray();
                        int charsLength = chars.Length;

                        int startIndex = 0;
                        int valueIndex = 0;

                        // insideString is true while the scanner is outside a quoted section. Each
                        // quote flips it, and delimiters only split fields while it is true, so a
                        // comma between quotes stays part of the value.
                        bool insideString = true;

                        // Runs while the stream has data or the current row still has text. An
                        // empty line in the middle adds no value to any column but still advances
                        // rowIndex.
                        while (s.Peek() >= 0 || !String.IsNullOrEmpty(row)) {
                            for (int i = 0; i < charsLength; i++) {
                                if (chars[i] == q)
                                    insideString = !insideString;
                                int di = 0;
                                // Matches the delimiter sequence starting at i; di counts the
                                // matched delimiter characters, and a full match ends the current
                                // field.
                                while (insideString && di < delimitersCount && chars[i + di] == delimiters[di]) {
                                    di++;
                                    if (di == delimitersCount) {
                                        // Creates column lists up to valueIndex before storing,
                                        // padding any new column for the rows already read.
                                        while (valueIndex >= outputColumns) {
                                            List<string> slist = new List<string>();
                                            output.Add(slist);
                                            outputColumns++;
                                            if (multirow) {
                                                for (int col = 0; col < rowIndex; col++) {
                                                    slist.Add(null);
                                                }
                                            }
                                        }
                                        if (i > startIndex) {
                                            // A field that starts and ends with a quote is
                                            // unwrapped, so the raw text "a""b" with its outer
                                            // quotes is stored as a"b.
                                            if (chars[startIndex] == q && chars[i - 1] == q) {
                                                string quoteL = new String(chars, startIndex + 1, i - startIndex - 2).Replace(qq + qq, qq);
                                                output[valueIndex].Add(quoteL);
                                                insideString = true;
                                            }
                                            else {
                                                output[valueIndex].Add(new String(chars, startIndex, i - startIndex));
                                            }
                                        }
                                        else {
                                            // A leading delimiter or two adjacent delimiters give
                                            // an empty field, stored as null rather than an empty
                                            // string.
                                            output[valueIndex].Add(null);
                                        }
                                        valueIndex++;
                                        // Skips the rest of the matched delimiter; with a
                                        // one-character comma i stays put and the next field
                                        // starts at i + 1.
                                        i = i + delimitersCount - 1;
                                        startIndex = i + 1;
                                    }

                                }
                                // At the last character, the remaining text is the row's final
                                // field.
                                if (i + 1 == charsLength) {
                                    while (valueIndex >= outputColumns) {
                                        List<string> slist = new List<string>();
                                        output.Add(slist);
                                        outputColumns++;
                                        if (multirow) {
                                            for (int col = 0; col < rowIndex; col++) {
                                                slist.Add(null);
                                            }
                                        }
                                    }
                                    // Stores the final field when it is empty (a row such as "a,"
                                    // gives null), unquoted, or quoted with the row ending in a
                                    // quote. A field that opens a quote without closing it on this
                                    // line goes to the else branch.
                                    if (startIndex >= charsLength || chars[startIndex] != q || (startIndex + 1 < charsLength && chars[charsLength - 1] == q)) {
                                        if (startIndex >= charsLength) {
                                            output[valueIndex].Add(null);
                                        }
                                        else if (chars[startIndex] != q) {
                                            output[valueIndex].Add(new String(chars, startIndex, charsLength - startIndex));
                                        }
                                        else {
                                            string quoteL = new String(chars, startIndex + 1, charsLength - startIndex - 2).Replace(qq + qq, qq);
                                            output[valueIndex].Add(quoteL);
                                            insideString = true;
                                        }
                                    }
                                    else {
                                        // A quoted field spanning lines: the next line is appended
                                        // after Environment.NewLine and the character array is
                                        // rebuilt, so the for loop carries on from i + 1 over the
                                        // longer row. If the stream ends first, the loop stops and
                                        // the open field is not stored.
                                        string nextRow = s.ReadLine();
                                        if (nextRow == null)
                                            break;
                                        row = row + Environment.NewLine + nextRow;
                                        chars = row.ToCharArray();
                                        charsLength = chars.Length;
                                    }
                                }
                            }
                            // Moves to the next line and resets the field position. At end of
                            // stream chars becomes null, and charsLength 0 keeps the for loop from
                            // reading it.
                            row = s.ReadLine();
                            if (row != null) {
                                chars = row.ToCharArray();
                                charsLength = chars.Length;
                            }
                            else {
                                chars = null;
                                charsLength = 0;
                            }
                            startIndex = 0;
                            valueIndex = 0;
                            rowIndex++;
                            multirow = true;
                        }
                    }
                    finally {
                        if (s != null)
                            s.Dispose();
                    }
                }
            }
            catch (WebException ex) {
                // ex.Response carries the status when the server answered with an error code.
                // Without a response, as on connection or timeout failures, only the exception
                // message is available.
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
                if (errorResponse == null) {
                    returnCodeDescription = "Error: " + ex.Message;
                }
                else {
                    status = (int)errorResponse.StatusCode;
                    returnCodeDescription = "Error: " + codeDescription(status);
                }
            }
            // A recorded error replaces any partial data, giving one column with one "Error: ..."
            // value.
            if (String.IsNullOrEmpty(returnCodeDescription))
                return output;
            List<string> returnList = new List<string>() {returnCodeDescription};
            List<List<string>> outputList = new List<List<string>>() {returnList};
            return outputList;
        }
        /// <summary>
        /// Sends JSON text with POST or PUT, or a bodiless GET or DELETE, and returns the response
        /// body. Statuses above 204 that arrive without an exception are reported through
        /// codeDescription. Only GET reads the status out of a WebException's response, while POST
        /// and PUT add a trailing period to the message. Any other method string gives "Unsupported
        /// method".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SendJsonWebRequest(string method, System.String url, NameValueCollection header, System.String postData) {
            if (method == "POST") {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.ToString());
                request.UserAgent = "aeConnector (1.5.1)";
                request.Headers.Add(header);
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.Method = "POST";
                request.ContentType = "application/json";
                byte[] data = Encoding.UTF8.GetBytes(postData.ToString());
                // Timeout is 60000 milliseconds, one minute, and applies to both GetRequestStream
                // and GetResponse.
                request.Timeout = 60000;
                request.ContentLength = data.Length;
                // Unlike SendWebRequest, writing the body is inside the try, so connection
                // failures also come back as an "Error:" string.
                try {
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(data, 0, data.Length);
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    int status = (int)response.StatusCode;
                    if (status > 204) {
                        response.Close();
                        string returnCodeDescription = "Error: " + codeDescription(status);
                        return (returnCodeDescription);
                    }
                    else {
                        using (StreamReader s = new StreamReader(response.GetResponseStream())) {
                            return s.ReadToEnd();
                        }
                    }
                }
                catch (WebException ex) {
                    return ("Error: " + ex.Message + ".");
                }
            }
            if (method == "GET") {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.ToString());
                request.UserAgent = "aeConnector (1.5.1)";
                request.Headers.Add(header);
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.Method = "GET";
                try {
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    int status = (int)response.StatusCode;
                    if (status > 204) {
                        response.Close();
                        return ("Error: " + codeDescription(status));
                    }
                    else {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
                            return reader.ReadToEnd();
                        }
                    }
                }
                catch (WebException ex) {
                    // A 404 raised as an exception here ends up as "Error: Resource not found".
                    HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
                    if (errorResponse == null)
                        return ("Error: " + ex.Message);
                    int status = (int)errorResponse.StatusCode;
                    return ("Error: " + codeDescription(status));
                }
            }
            // PUT mirrors the POST branch: JSON content type, a one-minute timeout and a body
            // length in UTF-8 bytes.
            if (method == "PUT") {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.ToString());
                request.UserAgent = "aeConnector (1.5.1)";
                request.Headers.Add(header);
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.Method = "PUT";
                request.ContentType = "application/json";
                request.Timeout = 60000;
                byte[] data = Encoding.UTF8.GetBytes(postData.ToString());
                request.ContentLength = data.Length;
                try {
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(data, 0, data.Length);
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    int status = (int)response.StatusCode;
                    if (status > 204) {
                        response.Close();
                        return ("Error: " + codeDescription(status));
                    }
                    else {
                        using (StreamReader s = new StreamReader(response.GetResponseStream())) {
                            return s.ReadToEnd();
                        }
                    }
                }
                catch (WebException ex) {
                    return ("Error: " + ex.Message + ".");
                }
            }
            // DELETE sends no body and sets no content type, and its error message carries no
            // trailing period.
            if (method == "DELETE") {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.ToString());
                request.UserAgent = "aeConnector (1.5.1)";
                request.Headers.Add(header);
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.Method = "DELETE";
                try {
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    int status = (int)response.StatusCode;
                    if (status > 204) {
                        response.Close();
                        return ("Error: " + codeDescription(status));
                    }
                    else {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
                            return reader.ReadToEnd();
                        }
                    }
                }
                catch (WebException ex) {
                    return ("Error: " + ex.Message);
                }
            }
            return ("Unsupported method");
        }
        /// <summary>
        /// A POST-only JSON sender. Unlike the four-argument overload it never checks the status
        /// code, so any response GetResponse returns without throwing is read as the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SendJsonWebRequest(System.String url, NameValueCollection header, System.String postData) {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.UserAgent = "aeConnector (1.5.1)";
            request.Headers.Add(header);
            request.Proxy = WebRequest.GetSystemWebProxy();
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] data = Encoding.UTF8.GetBytes(postData.ToString());
            request.Timeout = 60000;
            request.ContentLength = data.Length;
            try {
                using (Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
                WebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader s = new StreamReader(response.GetResponseStream())) {
                    return s.ReadToEnd();
                }
            }
            catch (WebException ex) {
                return ("Error: " + ex.Message + ".");
            }
        }
        /// <summary>
        /// Percent-encodes a value for a form body: null becomes an empty string, and other objects
        /// are encoded from their ToString(). The apostrophe, parentheses, exclamation mark and
        /// asterisk come out escaped whether or not EscapeDataString already escaped them, so "it's
        /// (ok)" becomes "it%27s%20%28ok%29".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UrlEncode(object value) {
            if (value == null)
                return String.Empty;

            string result = System.Uri.EscapeDataString(value.ToString());
            // Upper-cases the two characters after each percent sign through ToUpperMatch, so
            // "%2f" becomes "%2F".
            result = Regex.Replace(result, "%..", ToUpperMatch);
            result = result.Replace("~", "%7E");
            result = result.Replace("!", "%21");
            result = result.Replace("'", "%27");
            result = result.Replace("(", "%28");
            result = result.Replace(")", "%29");
            result = result.Replace("*", "%2A");
            // Turns every %7E back into ~, including any that EscapeDataString produced, so a
            // tilde is never escaped in the result.
            result = result.Replace("%7E", "~");

            return result;
        }
        /// <summary>
        /// Returns the raw value of the first name=value match in source, up to the next &amp; or
        /// the end. The value is not URL-decoded, and a missing name yields an empty string.
        /// parameterName goes into the pattern unescaped, so regex metacharacters in it act as
        /// pattern syntax. For "token=abc&amp;x=1" and "token" the result is "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ParseParameter(string parameterName, string source) {
            Match m = Regex.Match(source, String.Format("{0}=([^&]*)", parameterName));
            return m.Success ? m.Groups[1].Value : String.Empty;
        }
        /// <summary>
        /// Looks a name up in what aeJson.JsonDecode returns, which must be an object[,] or the
        /// cast throws. With exactly two rows, row 0 is read as names and row 1 as values, and the
        /// value of the first matching column is returned as a string. Otherwise, or when no name
        /// matches, the result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ParseJson(string parameterName, string source) {
            object[,] json = (object[,])aeJson.JsonDecode(source, parameterName);
            if (json != null && json.GetLength(0) == 2)
                for (int i = 0; i < json.GetLength(1); i++) {
                    if (json[0, i].ToString() == parameterName)
                        return (json[1, i].ToString());
                }
            return null;
        }
        /// <summary>
        /// The match evaluator for UrlEncode; it upper-cases one escape sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ToUpperMatch(Match c) {
          return c.Value.ToUpper();
        }
    }
}
