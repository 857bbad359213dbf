/*
 * Parses JSON text by recursive descent into Hashtable, ArrayList, string, double, bool and null
 * values, and in the same pass flattens captured scalar values into table rows. Each public entry
 * point resets the shared static fields (current row, finished rows, column names, requested
 * fields and nodes) and then calls the private JsonDecode, which starts ParseValue. ParseObject
 * and ParseArray write each captured scalar into row and move that row to rows when a new record
 * begins. JsonDecode then lays the rows out as an object[,] under a header row, while
 * JsonDecodeCampaignSubscriberActivity reads the returned tree into string arrays instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;


namespace cyraRa
{
	/*=========================================================
	PARAMETERS: 
	    jsonString: The JSON string that will be parsed to generate a 2d array.
	    fields:  A list (string) to defines the desired columns when converting into a flat table. Ex: "id,firstName,lastName"
	
	RETURNS:    object[,]: A 2-dimension array (System.object); the first row holds the column names, the following rows hold the values.
	=========================================================*/
	internal class aeJson
	{

        //LANGUAGE CONSTANTS

        private const int TOKEN_CURLY_OPEN = 0;
        private const int TOKEN_CURLY_CLOSE = 1;
        private const int TOKEN_SQUARED_OPEN = 2;
        private const int TOKEN_SQUARED_CLOSE = 3;
        private const int TOKEN_COMMA = 4;
        private const int TOKEN_STRING = 5;
        private const int TOKEN_NUMBER = 6;
        private const int TOKEN_COLON = 7;
        private const int TOKEN_TRUE = 8;
        private const int TOKEN_FALSE = 9;
        private const int TOKEN_NULL = 10;
        /// <summary>
        /// NextToken returns TOKEN_NONE at the end of the input and for any character that starts
        /// no other token; ParseObject and ParseArray treat it as a failure, and ParseValue handles
        /// it in its default case.
        /// </summary>
        private const int TOKEN_NONE = 11;

        //PROPERTIES

        private static object row;
        /// <summary>
        /// Finished rows of the table. The row still being filled is held in row, which is always a
        /// Hashtable and is cast at each use. It is appended here whenever a value or an array
        /// element forces a new record, and a non-empty row left at the end becomes the last table
        /// row.
        /// </summary>
        private static List<Hashtable> rows;
        /// <summary>
        /// Distinct captured column names in the order first seen; when no field list is given they
        /// become the header and set the column order.
        /// </summary>
        private static List<string> columnNames;

        /// <summary>
        /// Column names requested through the fields argument; an empty list keeps every captured
        /// column. Exactly one entry also changes how ParseObject and ParseArray split rows.
        /// </summary>
        private static List<string> fieldList;

        /// <summary>
        /// This field is only set to false and passed in as the starting flag. The parse methods
        /// take a parameter of the same name that hides it, so the capture state lives in each call
        /// frame.
        /// </summary>
        private static bool captureThisNode;
        /// <summary>
        /// Keys whose values are captured; a list holding a single empty string means the whole
        /// document from the root.
        /// </summary>
        private static List<string> nodes;


        /// <summary>
        /// Expects a top-level object whose values are arrays of objects, and returns one string[5]
        /// per such object: the group key, then the values of the keys ending in tracking_date,
        /// email_address, campaign_id and activity_type. Parsing runs in root mode with no field
        /// filter, so row and rows are filled as a side effect, but only the returned tree is read.
        /// </summary>
        internal static List<string[]> JsonDecodeCampaignSubscriberActivity(object jsonString)
        {
            List<string[]> ltReturn = new List<string[]>();


            bool success = true;

            //initialize the private table variable to hold the dataset
            row = new Hashtable();

            //initialize the rows list variable to act as the group of rows
            rows = new List<Hashtable>();

            //initialize the columnNames list variable to capture all distinct columns and later be used to build the 2d array
            columnNames = new List<string>();

            //initialize nodes list variable to allow specific nodes to be chosen to be loaded into the dataset
            nodes = new List<string>() { "" };

            captureThisNode = false;

            //initialize the fieldList list variable to allow specific fields to be chosen to be loaded into the dataset
            fieldList = new List<string>();


            // Only a Hashtable result is read. Any failure inside an object makes ParseObject
            // return null, so malformed input gives an empty list.
            object result = JsonDecode(jsonString, ref success, ref nodes, captureThisNode);

            string[] dtrow = new string[0];


            if (result != null && result.GetType() == typeof(Hashtable))
            {
                foreach (string groupKey in ((Hashtable)result).Keys)
                {
                    object activities = ((Hashtable)result)[groupKey];


                    // Type checks are exact: a group whose value is not an ArrayList, and an
                    // element that is not an object, are skipped.
                    if (activities != null && activities.GetType() == typeof(ArrayList))
                    {
                        foreach (object activity in ((ArrayList)activities))
                        {
                            if (activity != null && activity.GetType() == typeof(Hashtable))
                            {
                                // A fresh array is built for each activity, and slots whose key
                                // never appears stay null. Keys are matched by suffix, so
                                // "x_email_address" fills slot 2. When two keys share a suffix,
                                // the one enumerated last in Hashtable order wins.
                                dtrow = new string[5];

                                dtrow[0] = groupKey;
                                foreach (string key in ((Hashtable)activity).Keys)
                                {
                                    var rawValue = ((Hashtable)activity)[key];
                                    string value = null;
                                    if (rawValue != null)
                                    {
                                        // Numbers arrive as double and literals as bool, so their
                                        // text comes from ToString: culture-dependent for double,
                                        // and "True" or "False" for bool.
                                        value = rawValue.ToString();
                                    }

                                    if (key.EndsWith("tracking_date"))
                                    {
                                        dtrow[1] = value;
                                    }
                                    else if (key.EndsWith("email_address"))
                                    {
                                        dtrow[2] = value;
                                    }
                                    else if (key.EndsWith("campaign_id"))
                                    {
                                        dtrow[3] = value;
                                    }
                                    else if (key.EndsWith("activity_type"))
                                    {
                                        dtrow[4] = value;
                                    }
                                }
                                ltReturn.Add(dtrow);
                            }
                        }
                    }
                }
            }

            return ltReturn;
        }

        internal static object[,] JsonDecode(object jsonString, object fields)
        {
            // With no node list, the three-argument overload flattens the document from the root.
            return  JsonDecode(jsonString, fields, null);
        }

        /// <summary>
        /// Flattens the JSON into a table in which row 0 holds the column names and each later row
        /// holds one captured record. nodesWanted names the keys whose values are captured; null or
        /// empty means the root. fields is a comma-separated string that picks the columns and sets
        /// their order.
        /// </summary>
        internal static object[,] JsonDecode(object jsonString, object fields, List<string> nodesWanted)
        {
            bool success = true;

            //initialize the private table variable to hold the dataset
            row = new Hashtable();

            //initialize the rows list variable to act as the group of rows
            rows = new List<Hashtable>();

            //initialize the columnNames list variable to capture all distinct columns and later be used to build the 2d array
            columnNames = new List<string>();

            //initialize nodes list variable to allow specific nodes to be chosen to be loaded into the dataset
            nodes = nodesWanted;

            if (nodes == null || nodes.Count == 0)
            {
                //predefine the first node to indicate to always parse the root so if this isn't supplied then the root of the json string will be parsed
                nodes = new List<string>() { "" };
            }

            //flag used while parsing json string to identify node currently being processed as one of the defined nodes
            captureThisNode = false;

            //initialize the fieldList list variable to allow specific fields to be chosen to be loaded into the dataset
            fieldList = new List<string>();

            // fields is cast to string, so it must be a non-null string. Names are split on commas
            // without trimming, so "id, name" asks for a column named " name" with a leading
            // space.
            if (((string)fields).Length > 0)
            {
                foreach (string field in fields.ToString().Split(','))
                {
                    fieldList.Add(field);
                }
            }
            // Parsing fills row, rows and columnNames as side effects. Neither the returned tree
            // nor the success flag is used here, so malformed input still yields whatever rows
            // were collected before parsing stopped.
            object result = JsonDecode(jsonString, ref success, ref nodes, captureThisNode);

            if (fieldList.Count > 0)
            {
                // Table height is one header row, plus every finished row, plus one more if row
                // still holds values. Example: 2 finished rows and a non-empty row give iAdjustHt
                // 3 and a 4-row matrix, whose last index, 3, takes the pending row.
                int iAdjustHt = rows.Count;
                if (((Hashtable)row).Count > 0)
                {
                    iAdjustHt++;
                }


                // Columns follow fieldList order, including a requested name that never appeared,
                // whose column stays null.
                var matrix = new object[iAdjustHt + 1, fieldList.Count];

                for (int i = 0; i < fieldList.Count; i++)
                {
                    matrix[0, i] = fieldList[i];
                }

                for (int i = 0; i < rows.Count; i++)
                {
                    var hashRowTemp = rows[i];
                    for (int r=0;r<fieldList.Count;r++)
                    {

                        // Cells for columns that a row lacks are left null.
                        if (hashRowTemp.ContainsKey(fieldList[r]))
                        {
                            matrix[i + 1, r] = hashRowTemp[fieldList[r]];

                        }
                    }
                }

                // The pending row goes into the last matrix row, at index iAdjustHt.
                if (((Hashtable)row).Count > 0)
                {
                    for (int r = 0; r < fieldList.Count; r++)
                    {
                        if (((Hashtable)row).ContainsKey(fieldList[r]))
                        {
                            matrix[iAdjustHt, r] = ((Hashtable)row)[fieldList[r]];
                        }
                    }
                }
                return matrix;
            }
            else
            {
                // The layout is the same as above, but the columns are every distinct captured
                // name in first-seen order.
                int iAdjustHt = rows.Count;
                if (((Hashtable)row).Count > 0)
                {
                    iAdjustHt++;
                }


                var matrix = new object[iAdjustHt + 1, columnNames.Count];

                for (int i = 0; i < columnNames.Count; i++)
                {
                    matrix[0, i] = columnNames[i];
                }

                for (int i = 0; i < rows.Count; i++)
                {
                    var hashRowTemp = rows[i];
                    for (int r = 0; r < columnNames.Count; r++)
                    {
                        if (hashRowTemp.ContainsKey(columnNames[r]))
                        {
                            matrix[i + 1, r] = hashRowTemp[columnNames[r]];

                        }
                    }
                }

                if (((Hashtable)row).Count > 0)
                {
                    for (int r = 0; r < columnNames.Count; r++)
                    {
                        if (((Hashtable)row).ContainsKey(columnNames[r]))
                        {
                            matrix[iAdjustHt, r] = ((Hashtable)row)[columnNames[r]];
                        }
                    }
                }
                return matrix;

            }
        }

        /// <summary>
        /// Resets the same state and parses like JsonDecode, then gathers the values of a chosen
        /// node into one dictionary of per-key lists for each member or element of that node.
        /// </summary>
        internal static object[,] JsonDecodeTEST(object jsonString, object fields, List<string> nodesWanted)
        {

            bool success = true;

            //initialize the private table variable to hold the dataset
            row = new Hashtable();

            //initialize the rows list variable to act as the group of rows
            rows = new List<Hashtable>();

            //initialize the columnNames list variable to capture all distinct columns and later be used to build the 2d array
            columnNames = new List<string>();

            //initialize nodes list variable to allow specific nodes to be chosen to be loaded into the dataset
            nodes = nodesWanted;

            if (nodes == null || nodes.Count == 0)
            {
                //predefine the first node to indicate to always parse the root so if this isn't supplied then the root of the json string will be parsed
                nodes = new List<string>() { "" };
            }

            //flag used while parsing json string to identify node currently being processed as one of the defined nodes
            captureThisNode = false;

            //initialize the fieldList list variable to allow specific fields to be chosen to be loaded into the dataset
            fieldList = new List<string>();

            if (((string)fields).Length > 0)
            {
                foreach (string field in fields.ToString().Split(','))
                {
                    fieldList.Add(field);
                }
            }


            //INIT
            object toplevel = JsonDecode(jsonString, ref success, ref nodes, captureThisNode);

                object node = null;

                // Only a single requested node is searched for. With the default list, getNode
                // looks for a key equal to the empty string, and when there is none the whole tree
                // is used.
                if (nodes != null && nodes.Count == 1)
                {
                    string nodeName = nodes[0];
                    //if there is a node that has to be found, then take the top-level object and locate that node

                    node = getNode(toplevel, nodeName);
                }

                if (node == null)
                {
                    //take the entire object
                    node = toplevel;
                }

                List<Dictionary<string, object>> rowgroups = new List<Dictionary<string, object>>();


                // For an object node, each non-null member becomes one rowgroup. Arrays and
                // objects are flattened into lists keyed by leaf key, a string is stored under its
                // own key, and any other scalar gives an empty group.
                if (node.GetType() == typeof(Hashtable))
                {
                    foreach (string i in ((Hashtable)node).Keys)
                    {
                        var t = ((Hashtable)node)[i];

                        if (t != null)
                        {
                            Dictionary<string, object> rowgroup = new Dictionary<string, object>();
                            if (t.GetType() == typeof(ArrayList))
                            {
                                parseArrayListIntoRowgroup(rowgroup, (ArrayList)t);
                            }
                            else if (t.GetType() == typeof(Hashtable))
                            {
                                parseHashtableIntoRowgroup(rowgroup, (Hashtable)t);
                            }
                            else if (t.GetType() == typeof(System.String))
                            {
                                if (rowgroup.ContainsKey(i))
                                {
                                    ((List<string>)rowgroup[i]).Add((string)t);
                                }
                                else
                                {
                                    rowgroup.Add(i, new List<string>() { (string)t });
                                }
                            }

                            rowgroups.Add(rowgroup);


                        }




                    }
                }
                else if (node.GetType() == typeof(ArrayList))
                {
                    // For an array node, each non-null element becomes one rowgroup; a scalar
                    // element gives an empty group.
                    foreach (object i in (ArrayList)node)
                    {
                        if (i != null)
                        {
                            Dictionary<string, object> rowgroup = new Dictionary<string, object>();
                            if (i.GetType() == typeof(ArrayList))
                            {
                                parseArrayListIntoRowgroup(rowgroup, (ArrayList)i);
                            }
                            else if (i.GetType() == typeof(Hashtable))
                            {
                                parseHashtableIntoRowgroup(rowgroup, (Hashtable)i);
                            }

                            rowgroups.Add(rowgroup);

                        }
                    }
                }


                foreach (Dictionary<string, object> rowGroup in rowgroups)
                {
                    int iLongestCollection = 0;
                    foreach (object value in rowGroup.Values)
                    {
                        if (value is ICollection)
                        {
                            if (((ICollection)value).Count > iLongestCollection)
                            {
                                iLongestCollection = ((ICollection)value).Count;
                            }
                        }
                    }

                    foreach (string key in rowGroup.Keys)
                    {
                        var temp = (rowGroup[key] as ICollection);
                        _ = temp.Count;
                    }



                }


            return null;
        }


        //PRIVATE FUNCTIONS

        private static object getNode(object result, object node)
        {
            // Depth-first search for the first key equal to node. An object's own keys are checked
            // before descending into its nested objects and arrays in enumeration order, and
            // arrays are searched element by element. A key that is present with a null value
            // returns null, which callers cannot tell apart from no match.
            if (result.GetType() == typeof(Hashtable))
            {
                if (((Hashtable)result).ContainsKey(node))
                {
                    return ((Hashtable)result)[node];
                }

                foreach (string i in ((Hashtable)result).Keys)
                {
                    object j = ((Hashtable)result)[i];
                    if (j != null)
                    {
                        if (j.GetType() == typeof(ArrayList) || j.GetType() == typeof(Hashtable))
                        {
                            object tempReturn = getNode(j, node);

                            if (tempReturn != null)
                            {
                                return tempReturn;
                            }
                        }
                    }
                }

            }
            else if (result.GetType() == typeof(ArrayList))
            {
                foreach (object j in (ArrayList)result)
                {
                    if (j != null)
                    {
                        if (j.GetType() == typeof(ArrayList) || j.GetType() == typeof(Hashtable))
                        {
                            object tempReturn = getNode(j, node);

                            if (tempReturn != null)
                            {
                                return tempReturn;
                            }
                        }
                    }
                }

            }

            return null;
        }

        private static Dictionary<string, object> parseHashtableIntoRowgroup(Dictionary<string, object> rowgroup, object ht)
        {
            // Walks an object recursively and appends each leaf string, double or bool to a list
            // under its own key, ignoring the path, so equal keys at different depths share one
            // list. Null values are skipped, and each key's list type comes from the first value
            // stored under it.
            foreach (string j in ((Hashtable)ht).Keys)
            {
                var k = ((Hashtable)ht)[j];
                if (k != null)
                {
                    if (k.GetType() == typeof(ArrayList))
                    {
                        parseArrayListIntoRowgroup(rowgroup, (ArrayList)k);

                    }
                    else if (k.GetType() == typeof(Hashtable))
                    {
                        parseHashtableIntoRowgroup(rowgroup, (Hashtable)k);
                    }
                    else if (k.GetType() == typeof(System.String))
                    {
                        if (rowgroup.ContainsKey(j))
                        {
                            ((List<string>)rowgroup[j]).Add((string)k);
                        }
                        else
                        {
                            rowgroup.Add(j, new List<string>() { (string)k });
                        }
                    }
                    else if (k.GetType() == typeof(System.Double))
                    {
                        if (rowgroup.ContainsKey(j))
                        {
                            ((List<double>)rowgroup[j]).Add((double)k);
                        }
                        else
                        {
                            rowgroup.Add(j, new List<double>() { (double)k });
                        }
                    }
                    else if (k.GetType() == typeof(System.Boolean))
                    {
                        if (rowgroup.ContainsKey(j))
                        {
                            ((List<bool>)rowgroup[j]).Add((bool)k);
                        }
                        else
                        {
                            rowgroup.Add(j, new List<bool>() { (bool)k });
                        }
                    }
                }
            }


            return rowgroup;
        }

        private static Dictionary<string,object> parseArrayListIntoRowgroup(Dictionary<string,object> rowgroup, object al)
        {
            // Recurses only into nested arrays and objects; scalar elements that sit directly in
            // an array are not collected.
            foreach (object j in (ArrayList)al)
            {
                if (j != null)
                {
                    if (j.GetType() == typeof(ArrayList))
                    {
                        parseArrayListIntoRowgroup(rowgroup, (ArrayList)j);
                        
                    }
                    else if (j.GetType() == typeof(Hashtable))
                    {
                        parseHashtableIntoRowgroup(rowgroup, (Hashtable)j);
                    }
                }
            }
            return rowgroup;
        }



        private static object JsonDecode(object jsonString, ref bool success, ref List<string> nodes, bool captureThisNode)
        {
            // Converts the string to a char array and parses one value from index 0, starting with
            // an empty column name, no capture and keepInRow false. Characters after the first
            // complete value are not examined, and a null input returns null with success left
            // true.
            success = true;

            bool keepInRow = false;

            if (jsonString == null)
            {
                return null;
            }

            // jsonString must be a string, since it is cast directly.
            char[] jsonChars = ((string)jsonString).ToCharArray();
            int index = 0;

            return ParseValue(jsonChars, ref index, ref success, "", ref nodes, captureThisNode, keepInRow, 0);
        }        


        protected static object ParseValue(object jsonChars, ref int index, ref bool success, object columnName, ref List<string> nodes, bool captureThisNode, bool keepInRow, int arrayElement)
        {
            // Objects, arrays, strings and numbers are dispatched without consuming their first
            // character, because those parsers read it themselves; the three literals are consumed
            // here. Any other token, including end of input or a stray ',', ':', '}' or ']', sets
            // success false.
            switch (LookAhead(jsonChars, index))
            {
                case TOKEN_NULL:
                    NextToken(jsonChars, ref index);
                    return null;
                case TOKEN_FALSE:
                    NextToken(jsonChars, ref index);
                    return false;
                case TOKEN_TRUE:
                    NextToken(jsonChars, ref index);
                    return true;
                case TOKEN_CURLY_OPEN:
                    return ParseObject(jsonChars, ref index, ref success, columnName, ref nodes, captureThisNode, keepInRow, arrayElement);
                case TOKEN_SQUARED_OPEN:
                    return ParseArray(jsonChars, ref index, ref success, columnName, ref nodes, captureThisNode, keepInRow);
                case TOKEN_STRING:
                    return ParseString(jsonChars, ref index, ref success);
                case TOKEN_NUMBER:
                    return ParseNumber(jsonChars, ref index, ref success);
                default:
                    success = false;
                    return null;
            }
        }

        /// <summary>
        /// Parses members up to '}' into a Hashtable keyed by the raw key, and for each key decides
        /// whether its value is captured and under what column name. Commas are consumed wherever
        /// they appear, so they are not required between members, and a repeated or trailing comma
        /// is accepted. End of input before '}' fails.
        /// </summary>
        protected static Hashtable ParseObject(object jsonChars, ref int index, ref bool success, object columnName, ref List<string> nodes, bool captureThisNode, bool keepInRow, int arrayElement)
        {
            Hashtable table = new Hashtable();
            int token;

            string propName;
            string key;
            object value;
            int duplicateIndex;

            // {
            NextToken(jsonChars, ref index);

            // A requested node found among the keys is captured for its own value only; the
            // following keys start again from the flag this object was called with.
            bool captureParent = captureThisNode;

            while (true)
            {
                switch (LookAhead(jsonChars, index))
                {
                    case TOKEN_NONE:
                        success = false;
                        return null;
                    case TOKEN_COMMA:
                        NextToken(jsonChars, ref index);
                        break;
                    case TOKEN_CURLY_CLOSE:
                        NextToken(jsonChars, ref index);
                        return table;

                    default:
                        // The key is read with ParseString even when the next token is not a
                        // string; the first non-whitespace character is taken as the opening
                        // quote.
                        propName = ParseString(jsonChars, ref index, ref success);
                        if (!success)
                        {
                            return null;
                        }

                        // key keeps the raw name for the returned Hashtable, while propName
                        // becomes the column name.
                        key = propName;

                        // Inside a captured value, columns are prefixed by their path. Example: at
                        // the root, {"a":{"b":1}} stores 1 under "a-b". A requested node's direct
                        // children get an empty columnName and so keep their bare names.
                        if (captureThisNode)
                        {
                            //nested properties are prefixed with the name of the parent column
                            if (!string.IsNullOrEmpty((string)columnName))
                            {
                                propName = (string)columnName + "-" + propName;
                            }
                        }
                        else if (nodes.Count == 1 && nodes[0] == "")
                        {
                            //no node was requested, so the root is captured
                            captureThisNode = true;
                            keepInRow = true;
                        }
                        else if (nodes.Contains(propName))
                        {
                            captureThisNode = true;
                            propName = "";
                        }
                        else
                        {
                            // When a value is not captured, the empty name passes down so that
                            // nested objects look for requested nodes again.
                            propName = "";
                        }

                        //skip ':'
                        token = NextToken(jsonChars, ref index);
                        if (token != TOKEN_COLON)
                        {
                            success = false;
                            return null;
                        }

                        value = ParseValue(jsonChars, ref index, ref success, propName, ref nodes, captureThisNode, keepInRow, arrayElement);
                        if (!success)
                        {
                            return null;
                        }

                        // Only non-null scalar values become cells; objects and arrays have
                        // already been walked by the nested call.
                        if (captureThisNode && value != null && value.GetType() != typeof(Hashtable) && value.GetType() != typeof(ArrayList))
                        {
                            // With exactly one requested field, each repeat of it closes the
                            // current row and opens a new one, so a list of records gives one row
                            // per occurrence.
                            if (fieldList.Count == 1 && fieldList.Contains(propName))
                            {
                                if (((Hashtable)row).ContainsKey(propName))
                                {
                                    rows.Add((Hashtable)row);
                                    row = new Hashtable();
                                }
                                ((Hashtable)row)[propName] = value;
                                if (!columnNames.Contains(propName))
                                {
                                    columnNames.Add(propName);
                                }
                            }
                            else if (fieldList.Count == 0 || fieldList.Contains(propName))
                            {
                                // Otherwise, a name not yet in the row simply fills its cell.
                                if (!((Hashtable)row).ContainsKey(propName))
                                {
                                    ((Hashtable)row)[propName] = value;
                                    if (!columnNames.Contains(propName))
                                    {
                                        columnNames.Add(propName);
                                    }
                                }
                                else if (keepInRow)
                                {
                                    // With keepInRow set, a repeat is stored under the lowest free
                                    // numeric suffix. Example: if "id" and "id-1" are already set,
                                    // the next "id" goes to "id-2". The search stops once the
                                    // suffix passes 999999.
                                    duplicateIndex = 1;
                                    while (((Hashtable)row).ContainsKey(propName + "-" + duplicateIndex))
                                    {
                                        if (duplicateIndex > 999999)
                                        {
                                            break;
                                        }
                                        duplicateIndex++;
                                    }
                                    ((Hashtable)row)[propName + "-" + duplicateIndex.ToString()] = value;
                                    if (!columnNames.Contains(propName + "-" + duplicateIndex))
                                    {
                                        columnNames.Add(propName + "-" + duplicateIndex);
                                    }
                                }
                                else
                                {
                                    // Without keepInRow, a repeat means a new record: the current
                                    // row is finished and the value starts the next one.
                                    rows.Add((Hashtable)row);
                                    row = new Hashtable();
                                    ((Hashtable)row)[propName] = value;
                                    if (!columnNames.Contains(propName))
                                    {
                                        columnNames.Add(propName);
                                    }
                                }
                            }
                        }

                        // The raw value is always kept in the returned tree, whether or not it was
                        // captured.
                        table[key] = value;
                        captureThisNode = captureParent;

                        break;
                }
            }
        }

        protected static ArrayList ParseArray(object jsonChars, ref int index, ref bool success, object columnName, ref List<string> nodes, bool captureThisNode, bool keepInRow)
        {
            // Parses elements up to ']' into an ArrayList. When keepInRow is false, each ',' and
            // the closing ']' push a non-empty row to rows, so every element of such an array
            // becomes its own table row. Commas are otherwise optional, and a trailing comma is
            // accepted.
            ArrayList array = new ArrayList();

            int token;
            int i = 0;

            string propName;
            object value;
            int duplicateIndex;

            // [
            NextToken(jsonChars, ref index);

            while (true)
            {
                token = LookAhead(jsonChars, index);

                if (token == TOKEN_NONE)
                {
                    success = false;
                    return null;
                }
                else if (token == TOKEN_COMMA)
                {
                    NextToken(jsonChars, ref index);
                    //each element of an array that isn't kept in the row starts a new row
                    if (((Hashtable)row).Count > 0 && !keepInRow)
                    {
                        rows.Add((Hashtable)row);
                        row = new Hashtable();
                    }
                }
                else if (token == TOKEN_SQUARED_CLOSE)
                {
                    NextToken(jsonChars, ref index);
                    if (((Hashtable)row).Count > 0 && !keepInRow)
                    {
                        rows.Add((Hashtable)row);
                        row = new Hashtable();
                    }
                    return array;
                }
                else
                {
                    // Elements share the array's column name. Each element is parsed with
                    // keepInRow equal to this array's capture flag, so the members of a captured
                    // element collect into one row.
                    propName = (string)columnName;

                    if (keepInRow)
                    {
                        value = ParseValue(jsonChars, ref index, ref success, propName, ref nodes, captureThisNode, captureThisNode, i);
                    }
                    else
                    {
                        value = ParseValue(jsonChars, ref index, ref success, propName, ref nodes, captureThisNode, captureThisNode, 0);
                    }

                    if (!success)
                    {
                        return null;
                    }

                    if (captureThisNode && value != null && value.GetType() != typeof(Hashtable) && value.GetType() != typeof(ArrayList))
                    {
                        // In a kept row, scalar elements after the first take their position as a
                        // suffix. Example: in root mode, "tags":["a","b","c"] fills tags, tags-1
                        // and tags-2. i counts every element, including objects and nulls.
                        if (keepInRow && i > 0)
                        {
                            propName = propName + "-" + i.ToString();
                        }

                        // The cell rules here are the same as in ParseObject.
                        if (fieldList.Count == 1 && fieldList.Contains(propName))
                        {
                            if (((Hashtable)row).ContainsKey(propName))
                            {
                                rows.Add((Hashtable)row);
                                row = new Hashtable();
                            }
                            ((Hashtable)row)[propName] = value;
                            if (!columnNames.Contains(propName))
                            {
                                columnNames.Add(propName);
                            }
                        }
                        else if (fieldList.Count == 0 || fieldList.Contains(propName))
                        {
                            if (!((Hashtable)row).ContainsKey(propName))
                            {
                                ((Hashtable)row)[propName] = value;
                                if (!columnNames.Contains(propName))
                                {
                                    columnNames.Add(propName);
                                }
                            }
                            else if (keepInRow)
                            {
                                duplicateIndex = 1;
                                while (((Hashtable)row).ContainsKey(propName + "-" + duplicateIndex))
                                {
                                    if (duplicateIndex > 999999)
                                    {
                                        break;
                                    }
                                    duplicateIndex++;
                                }
                                ((Hashtable)row)[propName + "-" + duplicateIndex] = value;
                                if (!columnNames.Contains(propName + "-" + duplicateIndex))
                                {
                                    columnNames.Add(propName + "-" + duplicateIndex);
                                }
                            }
                            else
                            {
                                rows.Add((Hashtable)row);
                                row = new Hashtable();
                                ((Hashtable)row)[propName] = value;
                                if (!columnNames.Contains(propName))
                                {
                                    columnNames.Add(propName);
                                }
                            }
                        }
                    }

                    ++i;

                    array.Add(value);
                }
            }
        }

        protected static string ParseString(object jsonChars, ref int index, ref bool success)
        {
            StringBuilder s = new StringBuilder();
            char c;
            int remainingLength;
            uint codePoint;
            bool canParse;

            EatWhitespace(jsonChars, ref index);

            // ditch the leading quote
            c = ((char[])jsonChars)[index++];

            bool complete = false;
            while (!complete)
            {
                if (index == ((Array)jsonChars).Length)
                {
                    break;
                }

                c = ((char[])jsonChars)[index++];

                if (c == '"')
                {
                    complete = true;
                }
                else if (c == '\\')
                {
                    if (index == ((Array)jsonChars).Length)
                    {
                        break;
                    }
                    c = ((char[])jsonChars)[index++];
                    // An escape letter not listed below appends nothing, so both the backslash and
                    // that letter are dropped.
                    if (c == '"')
                    {
                        s.Append('"');
                    }
                    else if (c == '\\')
                    {
                        s.Append('\\');
                    }
                    else if (c == '/')
                    {
                        s.Append('/');
                    }
                    else if (c == 'b')
                    {
                        s.Append('\b');
                    }
                    else if (c == 'f')
                    {
                        s.Append('\f');
                    }
                    else if (c == 'n')
                    {
                        s.Append('\n');
                    }
                    else if (c == 'r')
                    {
                        s.Append('\r');
                    }
                    else if (c == 't')
                    {
                        s.Append('\t');
                    }
                    else if (c == 'u')
                    {
                        remainingLength = ((Array)jsonChars).Length - index;
                        if (remainingLength < 4)
                        {
                            break;
                        }

                        canParse = uint.TryParse(new string((char[])jsonChars, index, 4), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out codePoint);
                        success = canParse;
                        if (!canParse)
                        {
                            return "";
                        }

                        try
                        {
                            // ConvertFromUtf32 throws for code points in the surrogate range, and
                            // a '?' is appended in their place. The four hex digits are skipped
                            // either way.
                            s.Append(char.ConvertFromUtf32(((int)codePoint)));
                        }
                        catch
                        {
                            s.Append(@"?");
                        }
                        index += 4;
                    }
                }
                else
                {
                    s.Append(c);
                }
            }

            if (!complete)
            {
                success = false;
                return null;
            }
            return s.ToString();
        }

        /// <summary>
        /// Takes the longest run of characters from "0123456789+-.eE" and parses it as a double
        /// with the invariant culture, so "-12.5e3" gives -12500. A run that does not form a
        /// number, such as "1.2.3", sets success false, and index moves past the run either way.
        /// </summary>
        protected static double ParseNumber(object json, ref int index, ref bool success)
        {

            int lastIndexOfNumber;
            int charLength;
            double number;

            EatWhitespace(json, ref index);

            lastIndexOfNumber = GetLastIndexOfNumber(json, index);
            charLength = lastIndexOfNumber - index + 1;

            success = double.TryParse(new string((char[])json, index, charLength), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out number);

            index = lastIndexOfNumber + 1;

            return number;
        }
        /// <summary>
        /// Returns the index of the last number character. ParseNumber is only reached when the
        /// first character is a digit or '-', so the run is at least one character long.
        /// </summary>
        protected static int GetLastIndexOfNumber(object json, int index)
        {
            int lastIndex;

            for (lastIndex = index; lastIndex < ((Array)json).Length; lastIndex++)
            {
                if ("0123456789+-.eE".IndexOf(((char[])json)[lastIndex]) == -1)
                {
                    break;
                }
            }
            return lastIndex - 1;
        }

        /// <summary>
        /// Skips only space, tab, LF and CR; any other whitespace stays and later reads as
        /// TOKEN_NONE.
        /// </summary>
        protected static void EatWhitespace(object jsonChars, ref int index)
        {
            while (index < ((Array)jsonChars).Length)
            {
                if (" \t\n\r".IndexOf(((char[])jsonChars)[index]) == -1)
                {
                    break;
                }

                index++;
            }
        }

        /// <summary>
        /// Peeks at the next token: index is a copy, so the caller's position does not change.
        /// </summary>
        protected static int LookAhead(object jsonChars, int index)
        {
            int saveIndex = index;
            return NextToken(jsonChars, ref saveIndex);
        }

        /// <summary>
        /// Skips whitespace, classifies the next character and advances past it. For '"' and a
        /// digit or '-', only that first character is consumed, which does not matter because those
        /// tokens are reached through LookAhead.
        /// </summary>
        protected static int NextToken(object jsonChars, ref int index)
        {
            char c;
            int remainingLength;

            EatWhitespace(jsonChars, ref index);

            if (index == ((Array)jsonChars).Length)
            {
                return TOKEN_NONE;
            }

            c = ((char[])jsonChars)[index];
            index++;

            switch (c)
            {
                case '{':
                    return TOKEN_CURLY_OPEN;
                case '}':
                    return TOKEN_CURLY_CLOSE;
                case '[':
                    return TOKEN_SQUARED_OPEN;
                case ']':
                    return TOKEN_SQUARED_CLOSE;
                case ',':
                    return TOKEN_COMMA;
                case '"':
                    return TOKEN_STRING;
                case ':':
                    return TOKEN_COLON;
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case '-':
                    return TOKEN_NUMBER;
            }

            // Not a single-character token: index steps back, and the literal words are tried,
            // each advancing index by its full length.
            index--;

            remainingLength = ((Array)jsonChars).Length - index;

            // false
            if (remainingLength >= 5)
            {
                // A literal is checked only when enough characters remain, and it is matched as a
                // prefix; any text after it, as in "falsey", is left for the next token.
                if (((char[])jsonChars)[index] == 'f' && ((char[])jsonChars)[index + 1] == 'a' && ((char[])jsonChars)[index + 2] == 'l' && ((char[])jsonChars)[index + 3] == 's' && ((char[])jsonChars)[index + 4] == 'e')
                {
                    index += 5;
                    return TOKEN_FALSE;
                }
            }

            // true
            if (remainingLength >= 4)
            {
                if (((char[])jsonChars)[index] == 't' && ((char[])jsonChars)[index + 1] == 'r' && ((char[])jsonChars)[index + 2] == 'u' && ((char[])jsonChars)[index + 3] == 'e')
                {
                    index += 4;
                    return TOKEN_TRUE;
                }
            }

            // null
            if (remainingLength >= 4)
            {
                if (((char[])jsonChars)[index] == 'n' && ((char[])jsonChars)[index + 1] == 'u' && ((char[])jsonChars)[index + 2] == 'l' && ((char[])jsonChars)[index + 3] == 'l')
                {
                    index += 4;
                    return TOKEN_NULL;
                }
            }

            // Anything else yields TOKEN_NONE, with index left on the character that was not
            // recognised.
            return TOKEN_NONE;
        }

	}
}
