/*
 * These methods read named entries from _variables, each a string or a List<string>, and turn them
 * into URL text, form fields or JSON text. The URL methods take a list of builders, one per URL
 * being built. A list variable with several values can split a single URL into one URL per value,
 * or append its values to the existing URLs by matching index. The JSON methods treat each builder
 * in a list as one record's members, such as "a":1,"b":"x", with no surrounding braces. Value i of
 * a list variable goes to record i, and a plain string goes to record 0. jsonListStruct nests one
 * record list inside another, jsonListToArray writes the records as a named array, and the two
 * static helpers at the end do the escaping.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Globalization;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace cyraRa {
    public partial class cyraRa {

        /// <summary>
        /// Builds an aeTable with a single column headed "Error", whose only row holds err, and
        /// returns that table's objects() result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private object[] getErrorInTable(string err) {
            aeTable _return = new aeTable();
            
            string[] _row1 = new string[] {    // Create the first column
                err
            };

            _return.addColumn(_row1, "Error");

            return _return.objects();
        }

        /// <summary>
        /// Appends the variable's text raw, with no escaping, and uses only the first element of a
        /// list. When the key is missing, the list is empty or the value is of any other type, the
        /// builder comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private StringBuilder urlAppendVar(StringBuilder q, string key) {
            if(_variables.ContainsKey(key)) {
                if(_variables[key].GetType() == typeof(string)) {
                    q.Append((string)_variables[key]);
                    return q;
                } else if( 
                    _variables[key].GetType() == typeof(List<string>) && 
                    ((List<string>)_variables[key]).Count > 0) {
                    q.Append(((List<string>)_variables[key])[0]);
                    return q;
                }
            }

            return q;
        }

        /// <summary>
        /// Writes a query pair that always starts with "?", with the value URL-escaped but the key
        /// written as given. For example, key q with value "a b" appends "?q=a%20b". A missing key,
        /// an empty list or another value type appends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private StringBuilder urlQueryAppendVar(StringBuilder q, string key) {
            if(_variables.ContainsKey(key)) {
                if(_variables[key].GetType() == typeof(string)) {
                    q.Append("?").Append(key);
                    q.Append("=").Append(urlEscape((string)_variables[key]));
                    return q;
                } else if( 
                    _variables[key].GetType() == typeof(List<string>) && 
                    ((List<string>)_variables[key]).Count > 0) {
                    q.Append("?").Append(key);
                    q.Append("=").Append(urlEscape(((List<string>)_variables[key])[0]));
                    return q;
                }    
            }
            
            return q;
        }

        /// <summary>
        /// Appends a literal fragment and returns the same builder so calls can be chained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private StringBuilder urlAppend(StringBuilder sb, string p) {
            sb.Append(p);
            return sb;
        }

        /// <summary>
        /// Appends a variable to each URL in q. A string, or a list with one value, is appended to
        /// every builder. A list with several values is paired with q by index, except that a
        /// single builder is first split into one new builder per value. Values are not escaped,
        /// and an absent key, an empty list or another type leaves q as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> urlAppendListVar(List<StringBuilder> q, string key) {
            if(_variables.ContainsKey(key)) {
                if(_variables[key].GetType() == typeof(string)) {
                    for(int i = 0; i < q.Count; i++)
                        q[i].Append((string)_variables[key]);
                    return q;
                } else if( 
                    _variables[key].GetType() == typeof(List<string>) && 
                    ((List<string>)_variables[key]).Count > 0) {
                    List<string> _temp = (List<string>)_variables[key];
                    if(_temp.Count == 1) {
                        for(int i = 0; i < q.Count; i++)
                                q[i].Append(_temp[0]);
                        return q;
                    } else if(q.Count == 1) {
                        List<StringBuilder> _return = new List<StringBuilder>();
                        for(int i = 0; i < _temp.Count; i++) {
                            StringBuilder sb = new StringBuilder();
                            sb.Append(q[0]);
                            sb.Append(_temp[i]);
                            _return.Add(sb);
                        }
                        return _return;
                    } else {
                        // Otherwise values and builders are matched by index. Values beyond
                        // q.Count are dropped and builders beyond the value count stay unchanged,
                        // so an empty q stays empty.
                        for(int i = 0; i < _temp.Count; i++) {
                            if(i < q.Count) {
                                q[i].Append(_temp[i]);
                            }
                        }
                        return q;
                    }
                }
            }

            return q;
        }

        /// <summary>
        /// Follows the same string, single-value, split and index-matching rules as
        /// urlAppendListVar, but each value is written as "?key=value" with the value URL-escaped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> urlQueryAppendListVar(List<StringBuilder> q, string key) {
            if(_variables.ContainsKey(key)) {
                if(_variables[key].GetType() == typeof(string)) {
                    for(int i = 0; i < q.Count; i++) {
                        q[i].Append("?").Append(key);
                        q[i].Append("=").Append(urlEscape((string)_variables[key]));
                    }
                    return q;
                } else if( 
                    _variables[key].GetType() == typeof(List<string>) && 
                    ((List<string>)_variables[key]).Count > 0) {
                    List<string> _temp = (List<string>)_variables[key];
                    if(_temp.Count == 1) {
                        for(int i = 0; i < q.Count; i++) {
                            q[i].Append("?").Append(key);
                            q[i].Append("=").Append(urlEscape((string)_temp[0]));
                        }
                        return q;
                    } else if(q.Count == 1) {
                        List<StringBuilder> _return = new List<StringBuilder>();
                        for(int i = 0; i < _temp.Count; i++) {
                            StringBuilder sb = new StringBuilder();
                            sb.Append(q[0]);
                            sb.Append("?").Append(key);
                            sb.Append("=").Append(urlEscape(_temp[i]));
                            _return.Add(sb);
                        }
                        return _return;
                    } else {
                        for(int i = 0; i < _temp.Count; i++) {
                            if(i < q.Count) {
                                q[i].Append("?").Append(key);
                                q[i].Append("=").Append(urlEscape(_temp[i]));
                            }
                        }
                        return q;
                    }
                }    
            }
            
            return q;
        }

        /// <summary>
        /// Appends the same literal fragment to every builder in q; an empty list is returned
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> urlAppendList(List<StringBuilder> q, string p) {
            foreach(var sb in q)
                sb.Append(p);
            return q;
        }

        /// <summary>
        /// Adds the variable to a form collection, using the first element when the value is a
        /// list. An absent key, an empty list or any other type adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private NameValueCollection nvcString(NameValueCollection nvc, string key) {
            // Add the Key
            if(_variables.ContainsKey(key)) {
                if(_variables[key].GetType() == typeof(string)) {
                    string v = (string) _variables[key];
                    // NameValueCollection.Add keeps any earlier value under the same key, so a
                    // repeated call stores a second value for that key rather than replacing the
                    // first.
                    nvc.Add(key, v);
                } else if(_variables[key].GetType() == typeof(List<string>) && ((List<string>)_variables[key]).Count > 0) {
                    string v = ((List<string>)_variables[key])[0];
                    nvc.Add(key, v);
                }
            }
            return nvc;
        }

        /// <summary>
        /// Writes a bare JSON boolean into record i for each list value i, or into record 0 for a
        /// plain string. A comma goes first only when the record already has members, and a new
        /// record is added when the list has none at that index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> jsonListBoolean(List<StringBuilder> jsonList, string key) {
            if(_variables.ContainsKey(key)) {
                if(_variables[key].GetType() == typeof(List<string>)) {
                    List<string> _li = (List<string>) _variables[key];
                    for(int i = 0; i < _li.Count; i++) {
                        // The match is exact and case-sensitive, so "True", "1" or " true" are
                        // skipped with no output, while the loop index still advances.
                        if(_li[i] == "true" || _li[i] == "false") {
                            if(i < jsonList.Count) {
                                if(jsonList[i].Length > 0)
                                    jsonList[i].Append(',');
                                jsonList[i].Append('"').Append(key).Append("\":").Append(_li[i]);
                            } else {
                                jsonList.Add(new StringBuilder("\"").Append(key).Append("\":").Append(_li[i]));
                            }
                        }
                    }
                } else if(_variables[key].GetType() == typeof(string)) {
                    string v = (string) _variables[key];
                    if(v == "true" || v == "false") {
                        if(0 < jsonList.Count) {
                            if(jsonList[0].Length > 0)
                                jsonList[0].Append(',');
                            jsonList[0].Append('"').Append(key).Append("\":").Append(v);
                        } else {
                            jsonList.Add(new StringBuilder("\"").Append(key).Append("\":").Append(v));
                        }
                    }
                }
            }

            return jsonList;
        }

        /// <summary>
        /// Writes numeric members for values that parse as doubles, placing them into records by
        /// index exactly as jsonListBoolean does, with a string value going to record 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> jsonListDouble(List<StringBuilder> jsonList, string key) {
            if(_variables.ContainsKey(key) && _variables[key].GetType() == typeof(List<string>)) {
                List<string> _li = (List<string>) _variables[key];
                for(int i = 0; i < _li.Count; i++) {
                    double dub;
                    // TryParse follows the current culture and the number is written in JSON form;
                    // text that does not parse to a finite number is skipped.
                    bool _temp = double.TryParse(_li[i], out dub) && !double.IsNaN(dub) && !double.IsInfinity(dub);
                    if(_temp) {
                        if(i < jsonList.Count) {
                            if(jsonList[i].Length > 0)
                                jsonList[i].Append(',');
                            // Writing with the invariant culture keeps a dot as the decimal mark.
                            // For example, "1,5" parsed under a culture that uses a decimal comma
                            // is written as "key":1.5.
                            jsonList[i].Append('"').Append(key).Append("\":").Append(dub.ToString(CultureInfo.InvariantCulture));
                        } else {
                            jsonList.Add(new StringBuilder("\"").Append(key).Append("\":").Append(dub.ToString(CultureInfo.InvariantCulture)));
                        }
                    }
                }
        } else if(_variables.ContainsKey(key) && _variables[key].GetType() == typeof(string)) {
                string _value = (string)_variables[key];
                double dub;
                bool _temp = double.TryParse(_value, out dub) && !double.IsNaN(dub) && !double.IsInfinity(dub);
                if(_temp) {
                    if(0 < jsonList.Count) {
                        if(jsonList[0].Length > 0)
                            jsonList[0].Append(',');
                        jsonList[0].Append('"').Append(key).Append("\":").Append(dub.ToString(CultureInfo.InvariantCulture));
                    } else {
                        jsonList.Add(new StringBuilder("\"").Append(key).Append("\":").Append(dub.ToString(CultureInfo.InvariantCulture)));
                    }
                }
            }

            return jsonList;
        }

        /// <summary>
        /// Writes integer members using the same record placement as jsonListDouble. Text that
        /// int.TryParse rejects is skipped, including "12.5" and values outside the Int32 range
        /// such as "3000000000".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> jsonListInt(List<StringBuilder> jsonList, string key) {
            if(_variables.ContainsKey(key) && _variables[key].GetType() == typeof(List<string>)) {
                List<string> _li = (List<string>) _variables[key];
                for(int i = 0; i < _li.Count; i++) {
                    int _int;
                    bool _temp = int.TryParse(_li[i], out _int);
                    if(_temp) {
                        if(i < jsonList.Count) {
                            if(jsonList[i].Length > 0)
                                jsonList[i].Append(',');
                            jsonList[i].Append('"').Append(key).Append("\":").Append(_int);
                        } else {
                            jsonList.Add(new StringBuilder("\"").Append(key).Append("\":").Append(_int));
                        }
                    }
                }
            } else if(_variables.ContainsKey(key) && _variables[key].GetType() == typeof(string)) {
                string _value = (string)_variables[key];
                int _int;
                bool _temp = int.TryParse(_value, out _int);
                if(_temp) {
                    if(0 < jsonList.Count) {
                        if(jsonList[0].Length > 0)
                            jsonList[0].Append(',');
                        jsonList[0].Append('"').Append(key).Append("\":").Append(_int);
                    } else {
                        jsonList.Add(new StringBuilder("\"").Append(key).Append("\":").Append(_int));
                    }
                }
            }

            return jsonList;
        }

        /// <summary>
        /// Writes every value as a quoted JSON string, with no filtering, into record i for list
        /// value i or into record 0 for a plain string. The value is escaped with jsonEscape, but
        /// the key is written as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> jsonListString(List<StringBuilder> jsonList, string key) {
            if(_variables.ContainsKey(key) && _variables[key].GetType() == typeof(List<string>)) {
                List<string> _li = (List<string>) _variables[key];
                for(int i = 0; i < _li.Count; i++) {
                    if(i < jsonList.Count) {
                        if(jsonList[i].Length > 0)
                                jsonList[i].Append(',');
                        // A null list entry makes jsonEscape return null, and appending a null
                        // string adds nothing, so that member comes out as "key":"".
                        jsonList[i].Append('"').Append(key).Append("\":\"").Append(jsonEscape(_li[i])).Append('"');
                    } else {
                        jsonList.Add(new StringBuilder("\"").Append(key).Append("\":\"").Append(jsonEscape(_li[i])).Append('"'));
                    }
                }
            } else if(_variables.ContainsKey(key) && _variables[key].GetType() == typeof(string)) {
                string _value = (string)_variables[key];
                if(0 < jsonList.Count) {
                    if(jsonList[0].Length > 0)
                            jsonList[0].Append(',');
                    jsonList[0].Append('"').Append(key).Append("\":\"").Append(jsonEscape(_value)).Append('"');
                } else {
                    jsonList.Add(new StringBuilder("\"").Append(key).Append("\":\"").Append(jsonEscape(_value)).Append('"'));
                }
    
            }

            return jsonList;
        }

        /// <summary>
        /// Writes members whose name and value both come from variables, which is unlike the other
        /// JSON methods, where the key argument is itself the member name. Both the name and the
        /// value are escaped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> jsonListStringNVP(List<StringBuilder> jsonList, string keyName, string keyValue) {
            if( _variables.ContainsKey(keyName) && _variables[keyName].GetType() == typeof(List<string>) &&
                _variables.ContainsKey(keyValue) && _variables[keyValue].GetType() == typeof(List<string>)) {
                List<string> _keys = (List<string>) _variables[keyName];
                List<string> _values = (List<string>) _variables[keyValue];
                // Names and values are paired by reading both lists at the same index; a pair is
                // skipped when either side is null, empty or missing. A list on one side and a
                // string on the other writes nothing.
                for(int i = 0; i < _keys.Count && i < _values.Count; i++) {
                    if( !string.IsNullOrEmpty(_keys[i]) && !string.IsNullOrEmpty(_values[i])) {
                        if(i < jsonList.Count) {
                            if(jsonList[i].Length > 0)
                                jsonList[i].Append(',');
                            jsonList[i].Append('"').Append(jsonEscape(_keys[i])).Append("\":\"").Append(jsonEscape(_values[i])).Append('"');
                        } else {
                            jsonList.Add(new StringBuilder("\"").Append(jsonEscape(_keys[i])).Append("\":\"").Append(jsonEscape(_values[i])).Append('"'));
                        }
                    }
                }
            } else if(_variables.ContainsKey(keyName) && _variables[keyName].GetType() == typeof(string) &&
                _variables.ContainsKey(keyValue) && _variables[keyValue].GetType() == typeof(string)) {
                string _key = (string) _variables[keyName];
                string _value = (string) _variables[keyValue];
                if(!string.IsNullOrEmpty(_key) && !string.IsNullOrEmpty(_value)) {
                    if(0 < jsonList.Count) {
                        if(jsonList[0].Length > 0)
                            jsonList[0].Append(',');
                        jsonList[0].Append('"').Append(jsonEscape(_key)).Append("\":\"").Append(jsonEscape(_value)).Append('"');
                    } else {
                        jsonList.Add(new StringBuilder("\"").Append(jsonEscape(_key)).Append("\":\"").Append(jsonEscape(_value)).Append('"'));
                    }
                }
            }

            return jsonList;
        }

        /// <summary>
        /// Nests blobList[i] as an object member named name inside record i. Each blob is expected
        /// to hold bare members, because this method adds the surrounding braces. Empty blobs are
        /// skipped, and blobs past the end of jsonList become new records holding only that member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> jsonListStruct(List<StringBuilder> jsonList, string name, List<StringBuilder> blobList) {
            
            // Insert any new records without wrapping with an array.
            for(int i = 0; i < jsonList.Count; i++) {
                if(i < blobList.Count && blobList[i].Length > 0) {
                    // The two branches differ only in the leading comma, which is needed only when
                    // the record already has members.
                    if(jsonList[i].Length > 0) {
                        jsonList[i].Append(',');
                        jsonList[i].Append('"').Append(name).Append("\":{");
                        jsonList[i].Append(blobList[i]);
                        jsonList[i].Append('}');
                    } else {
                        jsonList[i].Append('"').Append(name).Append("\":{");
                        jsonList[i].Append(blobList[i]);
                        jsonList[i].Append('}');
                    }
                }
            }
            // If the blob list is larger then create an appropriate new records.
            if(blobList.Count > jsonList.Count) {
                for(int i = jsonList.Count; i < blobList.Count; i++) {
                    if(blobList[i].Length > 0) {
                        StringBuilder sb = new StringBuilder();
                        sb.Append('"').Append(name).Append("\":{");
                        sb.Append(blobList[i]);
                        sb.Append('}');
                        jsonList.Add(sb);
                    }
                }
            }

            return jsonList;
        }

        /// <summary>
        /// Turns each non-empty record into a complete JSON object by putting braces around it, and
        /// leaves empty records as empty text. jsonListToArray adds braces of its own, so a record
        /// passed through both ends up with two pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private List<StringBuilder> jsonListStructWrap(List<StringBuilder> jsonList) {

            for(int i = 0; i < jsonList.Count; i++) {
                // Wrap the Json Blob.
                if(jsonList[i].Length > 0) {
                    jsonList[i].Insert(0, '{');
                    jsonList[i].Append('}');
                }
            }

            return jsonList;
        }

        /// <summary>
        /// Appends "name":[...] to json, placing a comma first only when json already has content.
        /// Each record is wrapped in braces, and the records are joined by commas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private StringBuilder jsonListToArray(StringBuilder json, string name, List<StringBuilder> jsonList) {
            
            if(json.Length > 0)
                json.Append(',');
            
            json.Append('"').Append(name).Append("\":[");
            for(int i = 0; i < jsonList.Count; i++) {
                if(i > 0)
                    json.Append(',');
                // An empty record becomes {}, and an empty jsonList produces "name":[].
                json.Append('{').Append(jsonList[i]).Append('}');
            }
            json.Append(']');

            return json;
        }

        /// <summary>
        /// Null passes through unchanged. Any other string is percent-encoded by
        /// Uri.EscapeDataString, so that, for example, "a&amp;b c" becomes "a%26b%20c".
        /// </summary>
        private static string urlEscape(string s) {
            return s == null ? s : Uri.EscapeDataString(s);
        }

        /// <summary>
        /// Escapes text for use inside a JSON string literal and returns null for null. Quote and
        /// backslash are escaped, and \n, \r and \t get their short forms. Every other character is
        /// copied unchanged, including non-ASCII characters.
        /// </summary>
        private static string jsonEscape(string s) {
            if(s == null)
                return s;
            StringBuilder sb = new StringBuilder(s.Length);
            foreach(char c in s) {
                switch(c) {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if(c < 0x20)
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

 
    }

}
