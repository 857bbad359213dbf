/*
 * Holds spreadsheet-style data as typed columns, each column key mapped to a caption, an
 * ArrayDataType code and, for typed columns, a string, nullable double or nullable DateTime array.
 * A table is filled from a two-dimensional range, from CSV text held column by column, or from
 * bracketed export rows. In the range and CSV paths each column's type is inferred from its
 * leading rows and then every cell is converted to that type, with numeric and date cells that do
 * not convert stored as null. appendFromArray builds a new table from a copy of the existing
 * columns, joins incoming columns by caption and turns mismatched ones into text. objects() and
 * the object constructor hand the dictionaries from one instance to another, and static helpers
 * convert between column letters and numbers.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace cyraRa
{
    /// <summary>
    /// Column keys run 0, 1, 2 in the order columns are added. Several loops, such as the row-count
    /// scan in the object constructor and the copy loop in appendFromArray, read _columnTypes[i]
    /// for every i below the count, so they depend on that numbering.
    /// </summary>
    internal class aeTable
    {
        /// <summary>
        /// Creates an empty table whose dictionaries are ready for addColumn, addNullColumn,
        /// populateColumnsFromCsvList or populateSheetFromExportList, which all add to the existing
        /// data dictionaries rather than recreating them.
        /// </summary>
        internal aeTable()
        {
            _textArrays = new Dictionary<int, string[]>();
            _numericArrays = new Dictionary<int, double?[]>();
            _dateArrays = new Dictionary<int, DateTime?[]>();
            _formulaColumns = new Dictionary<int, string>();
            _columnCaptions = new Dictionary<int, string>();
            _columnTypes = new Dictionary<int, int>();

            _textColumnCount = 0;
            _numericColumnCount = 0;
            _dateColumnCount = 0;

            _columnCount = 0;
            _rowCount = 0;
        }


        /// <summary>
        /// Builds the table straight from a two-dimensional range. stopAtEmptyRow is passed as
        /// false, so every row up to the upper bound is kept and columns with no values still get
        /// an aeNONE entry.
        /// </summary>
        internal aeTable(object[,] array, bool hasHeader)
        {
            _textArrays = new Dictionary<int, string[]>();
            _numericArrays = new Dictionary<int, double?[]>();
            _dateArrays = new Dictionary<int, DateTime?[]>();
            _formulaColumns = new Dictionary<int, string>();
            _columnCaptions = new Dictionary<int, string>();
            _columnTypes = new Dictionary<int, int>();

            _textColumnCount = 0;
            _numericColumnCount = 0;
            _dateColumnCount = 0;

            _columnCount = 0;
            _rowCount = 0;
            populateColumnsFromArray(array, hasHeader, false);
        }

        /// <summary>
        /// Rebuilds a table from an object[] laid out as objects() returns it: index 0 holds types,
        /// 1 captions, 2 text, 3 numeric and 4 date data, and a six-element array adds a formula
        /// dictionary at 5. The dictionaries are assigned, not copied, so both tables share them
        /// afterwards. A value that is not an object[] makes the constructor return at once.
        /// </summary>
        internal aeTable(object o)
        {
            if (o.GetType() != typeof(object[]))
                return;

            object[] parameters = (object[])o;
            if (parameters.Length == 6)
            {
                _textArrays = (Dictionary<int, string[]>)parameters[2];
                _numericArrays = (Dictionary<int, double?[]>)parameters[3];
                _dateArrays = (Dictionary<int, DateTime?[]>)parameters[4];
                _formulaColumns = (Dictionary<int, string>)parameters[5];
                _columnCaptions = (Dictionary<int, string>)parameters[1];
                _columnTypes = (Dictionary<int, int>)parameters[0];
                _textColumnCount = _textArrays.Count;
                _numericColumnCount = _numericArrays.Count;
                _dateColumnCount = _dateArrays.Count;
                _columnCount = _columnCaptions.Count;
                _rowCount = 0; // calc
                // The row count is not passed in, so it is taken from the first column in key
                // order whose type is text, numeric or date; aeNONE columns have no array and are
                // passed over. For types {0: aeNONE, 1: aeNUMERIC holding 10 values}, column 0 is
                // skipped and the count becomes 10.
                for (int i = 0; i < _columnTypes.Count; i++)
                {
                    if (_rowCount > 0)
                        break;

                    if (_columnTypes[i] == (int)ArrayDataType.aeTEXT)
                        _rowCount = _textArrays[i].Length;
                    else if (_columnTypes[i] == (int)ArrayDataType.aeNUMERIC)
                        _rowCount = _numericArrays[i].Length;
                    else if (_columnTypes[i] == (int)ArrayDataType.aeDATE)
                        _rowCount = _dateArrays[i].Length;
                }
            }
            else if (parameters.Length == 5)
            {
                _textArrays = (Dictionary<int, string[]>)parameters[2];
                _numericArrays = (Dictionary<int, double?[]>)parameters[3];
                _dateArrays = (Dictionary<int, DateTime?[]>)parameters[4];
                _columnCaptions = (Dictionary<int, string>)parameters[1];
                _columnTypes = (Dictionary<int, int>)parameters[0];
                _textColumnCount = _textArrays.Count;
                _numericColumnCount = _numericArrays.Count;
                _dateColumnCount = _dateArrays.Count;
                _columnCount = _columnCaptions.Count;
                _rowCount = 0;
                // Same scan as the six-element branch, written with continue: once a length is
                // found, the remaining columns are still visited but none of them changes it.
                for (int i = 0; i < _columnTypes.Count; i++)
                {
                    if (_columnTypes[i] == (int)ArrayDataType.aeTEXT)
                    {
                        if (_rowCount > 0)
                            continue;

                        _rowCount = _textArrays[i].Length;
                    }
                    else if (_columnTypes[i] == (int)ArrayDataType.aeNUMERIC)
                    {
                        if (_rowCount > 0)
                            continue;

                        _rowCount = _numericArrays[i].Length;
                    }
                    else if (_columnTypes[i] == (int)ArrayDataType.aeDATE)
                    {
                        if (_rowCount > 0)
                            continue;

                        _rowCount = _dateArrays[i].Length;
                    }
                }
            }
            else
            {
                // Any other length leaves the same empty table the parameterless constructor
                // makes.
                _textArrays = new Dictionary<int, string[]>();
                _numericArrays = new Dictionary<int, double?[]>();
                _dateArrays = new Dictionary<int, DateTime?[]>();
                _formulaColumns = new Dictionary<int, string>();
                _columnCaptions = new Dictionary<int, string>();
                _columnTypes = new Dictionary<int, int>();

                _textColumnCount = 0;
                _numericColumnCount = 0;
                _dateColumnCount = 0;

                _columnCount = 0;
                _rowCount = 0;
            }
        }

        /// <summary>
        /// Keeps null as null rather than turning it into an empty string, so empty range cells
        /// stay null in text columns.
        /// </summary>
        private static string ToString(object o)
        {
            return (o == null) ? null : o.ToString();
        }

        /// <summary>
        /// Passes DateTime values through and otherwise parses the value's text with the current
        /// culture's rules; text that does not parse gives null rather than an exception.
        /// </summary>
        private static DateTime? ToDate(object o)
        {
            if (o == null)
                return null;

            if (o.GetType() == typeof(DateTime))
                return (DateTime?)o;

            DateTime x;
            bool success = DateTime.TryParse(o.ToString(), out x);
            return success ? (DateTime?)x : null;
        }

        /// <summary>
        /// Parses against exactly one format with the invariant culture, so only text in that
        /// pattern converts. s and format are cast to string, so any other object type raises
        /// InvalidCastException.
        /// </summary>
        private static DateTime? ToDate(object s, object format)
        {
            if (s == null)
                return null;

            DateTime x;
            bool success = DateTime.TryParseExact((string)s, (string)format, System.Globalization.CultureInfo.InvariantCulture,
                                                           System.Globalization.DateTimeStyles.None, out x);

            return success ? (DateTime?)x : null;
        }

        /// <summary>
        /// Takes double as it is and converts decimal directly, without going through text. Any
        /// other type goes through ToString and double.TryParse with the current culture, and text
        /// that fails, such as "True" from a bool, gives null.
        /// </summary>
        private static double? ToNumeric(object o)
        {
            if (o == null)
                return null;

            if (o.GetType() == typeof(double))
                return (double?)o;

            if (o.GetType() == typeof(decimal))
                return (double?)((decimal)o);

            double d;
            bool success = double.TryParse(o.ToString(), out d);
            return success ? (double?)d : null;
        }


        /// <summary>
        /// Same as the text case of ToNumeric, using the current culture's default number style; s
        /// must be a string or the cast throws.
        /// </summary>
        private static double? ToNumericFromText(object s)
        {
            if (s == null)
                return null;

            double d;
            bool success = double.TryParse((string)s, out d);
            return success ? (double?)d : null;
        }


        /// <summary>
        /// NumberStyles.Any accepts currency symbols, group separators, exponents, surrounding
        /// whitespace and parentheses for negatives, all read with the separators the caller set in
        /// numberFormat.
        /// </summary>
        private static double? ToNumeric(object s, object numberFormat)
        {
            if (s == null)
                return null;

            double d;
            bool success = double.TryParse((string)s, System.Globalization.NumberStyles.Any, (System.Globalization.NumberFormatInfo)numberFormat, out d);
            return success ? (double?)d : null;
        }

        /// <summary>
        /// Decides whether a CSV cell counts as a number, treating a leading zero as the mark of a
        /// code. Traces: "42" parses with no leading 0, so true; "0042" parses to 42, which is at
        /// least 1, so false; "0.5" parses to 0.5, so true; "0" parses to 0, so true.
        /// </summary>
        private static bool IsNumeric(object s, object numberFormat)
        {
            if (string.IsNullOrEmpty((string)s))
            {
                // it's an empty cell
                return false;
            }

            double d;
            bool success = double.TryParse((string)s, System.Globalization.NumberStyles.Any, (System.Globalization.NumberFormatInfo)numberFormat, out d);

            // d is read below even when parsing failed. TryParse then leaves it at 0, which sends
            // a failed string that starts with 0 to the last branch and its false result.
            if (((string)s)[0] != '0')
            {
                // no leading zero, so it's a number if it parses
                return success;
            }
            else if (d >= 1.0)
            {
                // a leading zero on a value of one or more means it's a code, not a number
                return false;
            }
            else
            {
                // it's just a number between 0 and 1, with the leading 0
                return success;
            }
        }

        /// <summary>
        /// Returns a type code for one value. null gives aeNONE; text that double.TryParse accepts
        /// gives aeNUMERIC, tested before dates; text that DateTime.TryParse accepts gives aeDATE;
        /// anything else gives aeTEXT. There is no leading-zero rule here, so "007" is numeric,
        /// although IsNumeric rejects it.
        /// </summary>
        private static int aeTryParse(object o)
        {
            bool tryParse = false;
            if (o == null)
            {
                return (int)ArrayDataType.aeNONE;
            }
            tryParse = double.TryParse(o.ToString(), out double val);
            if (tryParse)
            {
                return (int)ArrayDataType.aeNUMERIC;
            }
            tryParse = DateTime.TryParse(o.ToString(), out DateTime dat);
            return tryParse ? (int)ArrayDataType.aeDATE : (int)ArrayDataType.aeTEXT;
        }

        /// <summary>
        /// Returns the five dictionaries in the order the five-element constructor reads them, so
        /// new aeTable(t.objects()) gives a table that shares t's dictionaries. The formula
        /// dictionary is not included.
        /// </summary>
        internal object[] objects()
        {
            object[] parameters = new object[5];
            parameters[0] = _columnTypes;
            parameters[1] = _columnCaptions;
            parameters[2] = _textArrays;
            parameters[3] = _numericArrays;
            parameters[4] = _dateArrays;
            return parameters;
        }

        /// <summary>
        /// Caps the row index up to which type inference looks at cells. It is compared with array
        /// row indexes, not with a count. Rows beyond it are still converted to the chosen type,
        /// and numeric or date cells that do not fit become null.
        /// </summary>
        private const int numberOfRowsToTestForColumnType = 2000;

        /// <summary>
        /// Text column data keyed by column index. The add and replace methods keep a key here only
        /// while _columnTypes holds aeTEXT for it, and ReplaceColumn moves the array between the
        /// three data dictionaries when the type changes.
        /// </summary>
        internal Dictionary<int, string[]> _textArrays;
        /// <summary>
        /// Numeric column data; a null entry marks an empty or unparsable cell.
        /// </summary>
        internal Dictionary<int, double?[]> _numericArrays;
        /// <summary>
        /// Date column data; a null entry marks an empty or unparsable cell.
        /// </summary>
        internal Dictionary<int, DateTime?[]> _dateArrays;
        /// <summary>
        /// Only the constructors assign this, and objects() leaves it out.
        /// </summary>
        internal Dictionary<int, string> _formulaColumns;
        /// <summary>
        /// Caption of each column by key. appendFromArray matches incoming columns against these
        /// with an exact, case-sensitive comparison.
        /// </summary>
        internal Dictionary<int, string> _columnCaptions;
        /// <summary>
        /// ArrayDataType codes stored as ints for every column, including aeNONE columns that have
        /// a caption but no data array.
        /// </summary>
        internal Dictionary<int, int> _columnTypes;

        private int _textColumnCount;
        private int _numericColumnCount;
        private int _dateColumnCount;

        /// <summary>
        /// Number of columns, and also the next key that addColumn and addNullColumn use, so new
        /// columns extend the 0-based run of keys.
        /// </summary>
        private int _columnCount;
        /// <summary>
        /// Length of the longest column array seen. addColumn only raises it, and ReplaceColumn
        /// demands arrays of exactly this length.
        /// </summary>
        private int _rowCount;

        /// <summary>
        /// Fills the table from CSV data held column by column: array[j] is column j and
        /// array[j][k] is its row k. The row count comes from the first column, and the copy loops
        /// need every column to have at least that many entries. dataFormat can fix a column's type
        /// by its format string, and other columns are inferred. Captions and types are recreated
        /// here but the data dictionaries are not, so they must not already hold keys from 0
        /// upward, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        internal void populateColumnsFromCsvList(List<List<string>> array, bool hasHeader, string dateformat, Dictionary<int, string> dataFormat, string decimalChar, string thousandsChar)
        {
            // get array dimensions
            int startRow = 0;
            // endRow is an index, one less than the first column's entry count.
            int endRow = array[0].Count - 1;

            // A new CultureInfo is built from the current culture's LCID, so overriding its
            // separators leaves the current culture alone. An empty or null decimalChar or
            // thousandsChar keeps the culture's own separator.
            System.Globalization.NumberFormatInfo numFormat = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.LCID).NumberFormat;
            if (!string.IsNullOrEmpty(thousandsChar))
                numFormat.NumberGroupSeparator = thousandsChar;

            if (!string.IsNullOrEmpty(decimalChar))
                numFormat.NumberDecimalSeparator = decimalChar;


            _columnCaptions = new Dictionary<int, string>();
            _columnTypes = new Dictionary<int, int>();
            _rowCount = 0;

            // i is the table's column key and j is the source column. They drift apart when a
            // column is dropped, because i only advances when a column is stored. With an empty
            // source column A and a numeric column B, B is stored under key 0.
            for (int i = 0, j = 0; j <= array.Count - 1; j++)              // loop through the data array columns
            {
                int columnType = (int)ArrayDataType.aeNONE;
                // Format strings that fix the type: "0.###############" gives numeric, "Text"
                // gives text, anything starting with "dd/mm/yyyy" gives date, and ")" gives -1,
                // which fails the columnType > 0 test below so that column is left out. Any other
                // string falls through to inference.
                if (dataFormat != null && dataFormat.ContainsKey(j))
                {
                    if (dataFormat[j] == "0.###############")
                        columnType = (int)ArrayDataType.aeNUMERIC;
                    else if (dataFormat[j] == "Text")
                        columnType = (int)ArrayDataType.aeTEXT;
                    else if (dataFormat[j].StartsWith("dd/mm/yyyy"))
                        columnType = (int)ArrayDataType.aeDATE;
                    else if (dataFormat[j] == ")")
                        columnType = -1;
                }

                // if the column type could not be set explicitly then it has to be obtained by analysit
                if (columnType == (int)ArrayDataType.aeNONE)
                {
                    int columnStartRow = startRow;
                    int columnEndRow = endRow;
                    if (hasHeader)
                        columnStartRow++;
                    // Sampling covers row indexes from the first data row up to 2000. It is cut
                    // back to this column's last index when the limit exceeds the column's entry
                    // count.
                    if (columnEndRow > numberOfRowsToTestForColumnType)
                        columnEndRow = numberOfRowsToTestForColumnType;
                    if (columnEndRow > array[j].Count)
                        columnEndRow = array[j].Count - 1;

                    for (int row = columnStartRow; row <= columnEndRow; row++)        // loop through the data array rows
                    {
                        // ElementAtOrDefault returns null for a row past the end of this column,
                        // so such rows count as empty instead of throwing.
                        string o = System.Linq.Enumerable.ElementAtOrDefault(array[j], row);
                        int iDataType = (int)ArrayDataType.aeNONE;
                        if (!string.IsNullOrEmpty(o))
                        {
                            // check cell for int data type
                            iDataType = (int)ArrayDataType.aeTEXT;
                            // Date is tested before number, so a cell that matches dateformat is a
                            // date even if it would also parse as a number. A cell that is neither
                            // is text.
                            if (ToDate(o, dateformat) != null)
                                iDataType = (int)ArrayDataType.aeDATE;
                            else if (IsNumeric(o, numFormat))
                            {
                                iDataType = (int)ArrayDataType.aeNUMERIC;
                            }

                            // The column type only moves from aeNONE to the first non-empty cell's
                            // type, or to aeTEXT on any mismatch. Example: "12" sets aeNUMERIC;
                            // then "0042" fails IsNumeric, counts as text and turns the column
                            // into aeTEXT.
                            switch (columnType)
                            {
                                case (int)ArrayDataType.aeNONE:
                                    {
                                        if (iDataType == (int)ArrayDataType.aeNUMERIC)
                                            columnType = (int)ArrayDataType.aeNUMERIC;
                                        else if (iDataType == (int)ArrayDataType.aeDATE)
                                            columnType = (int)ArrayDataType.aeDATE;
                                        else
                                            columnType = (int)ArrayDataType.aeTEXT;

                                        break;
                                    }
                                case (int)ArrayDataType.aeNUMERIC:
                                    {
                                        if (iDataType == (int)ArrayDataType.aeNUMERIC)
                                            break;
                                        columnType = (int)ArrayDataType.aeTEXT;
                                        break;
                                    }
                                case (int)ArrayDataType.aeDATE:
                                    {
                                        if (iDataType == (int)ArrayDataType.aeDATE)
                                            break;
                                        columnType = (int)ArrayDataType.aeTEXT;
                                        break;
                                    }
                            }

                            // aeTEXT cannot change again, so sampling stops at the first mismatch.
                            if (columnType == (int)ArrayDataType.aeTEXT)
                                break;
                        }
                    }
                }

                // now that we have the type of the array column, populate the 'aeTable' array with data copied from the spreadsheet
                if (columnType > 0)
                {
                    // Reached only for a type above 0. A column whose sampled cells were all empty
                    // keeps aeNONE (0) and, like the -1 case, is not stored at all, so it gets
                    // neither a key nor a caption.
                    _columnTypes.Add(i, columnType);
                    int columnStartRow = startRow;
                    if (hasHeader)
                        columnStartRow++;

                    // Every stored column gets the same length: endRow, less the header row if
                    // there is one, plus one. A first column of 11 entries with a header gives 10
                    // rows. Rows beyond the sample are converted too.
                    int columnCountRows = 1 + endRow - columnStartRow;
                    if (columnType == (int)ArrayDataType.aeTEXT)
                    {
                        string[] result = new string[columnCountRows];
                        // Text cells are copied as they are, empty strings included.
                        for (int k = columnStartRow; k <= endRow; k++)            // loop through the data array rows   
                            result[k - columnStartRow] = array[j][k];

                        _textArrays.Add(i, result);
                        _textColumnCount = _textArrays.Count;
                        if (result.Length > _rowCount)
                            _rowCount = result.Length;
                    }
                    else if (columnType == (int)ArrayDataType.aeNUMERIC)
                    {
                        double?[] result = new double?[columnCountRows];
                        for (int k = columnStartRow; k <= endRow; k++)            // loop through the data array rows    
                        {
                            string value = array[j][k];
                            // Cells that do not parse with numFormat, empty ones included, become
                            // null.
                            result[k - columnStartRow] = ToNumeric(value, numFormat);
                        }

                        _numericArrays.Add(i, result);
                        _numericColumnCount = _numericArrays.Count;
                        if (result.Length > _rowCount)
                            _rowCount = result.Length;
                    }
                    else if (columnType == (int)ArrayDataType.aeDATE)
                    {
                        DateTime?[] result = new DateTime?[columnCountRows];
                        // A column format starting with "dd/mm/yyyy" replaces dateformat with the
                        // day/month/year format.
                        string cellformat = dateformat;
                        if (dataFormat != null && dataFormat.ContainsKey(j) && dataFormat[j].StartsWith("dd/mm/yyyy"))
                            cellformat = "dd/MM/yyyy";
                        for (int k = columnStartRow; k <= endRow; k++)            // loop through the data array rows      
                        {
                            string value = array[j][k];
                            // Cells that do not match cellformat exactly, empty ones included,
                            // become null.
                            result[k - columnStartRow] = ToDate(value, cellformat);
                        }

                        _dateArrays.Add(i, result);
                        _dateColumnCount = _dateArrays.Count;
                        if (result.Length > _rowCount)
                            _rowCount = result.Length;
                    }

                    // Entry 0 of the column is the header when hasHeader is set. Without a header,
                    // or with an empty one, the caption is built from the source index j rather
                    // than i, so the fourth source column is "ColumnD" even if it is stored under
                    // key 2.
                    string spreadsheetHeaderCaption = array[j][0];
                    if (hasHeader && spreadsheetHeaderCaption != null && !string.IsNullOrEmpty(spreadsheetHeaderCaption))
                        _columnCaptions.Add(i, spreadsheetHeaderCaption.ToString().Trim());
                    else
                        _columnCaptions.Add(i, "Column" + IndexToLetters(j));

                    _columnCount = _columnCaptions.Count;
                    i++;  // increment the column counter used for the columnTypes, columnCaptions, and array container objects
                }
            }
        }

        /// <summary>
        /// Fills the table from a two-dimensional range of any bounds, such as a 1-based range read
        /// from a spreadsheet. Types come from each cell's CLR type rather than from parsing.
        /// Unlike the CSV path, a column with no values is stored as an aeNONE column with a
        /// caption and no data, unless stopAtEmptyRow is set, in which case that column ends the
        /// table.
        /// </summary>
        private void populateColumnsFromArray(object[,] array, bool hasHeader, bool stopAtEmptyRow = false)
        {
            // get array dimensions
            int startRow = array.GetLowerBound(0);
            int endRow = array.GetUpperBound(0);
            int startCol = array.GetLowerBound(1);
            int endCol = array.GetUpperBound(1);

            _columnCaptions = new Dictionary<int, string>();
            _columnTypes = new Dictionary<int, int>();
            _rowCount = 0;

            // With stopAtEmptyRow, the first row whose first-column cell is null or empty ends the
            // data, header row included. If that row is startRow, endRow falls below every data
            // row, the first column finds no values and the method returns with no columns.
            if (stopAtEmptyRow)
            {
                // run a pass on the first array column and reset the array end row to remove empty data 
                for (int r = startRow; r <= endRow; r++)  // loop through the data array rows
                {
                    object firstCell = array[r, startCol];
                    if (firstCell == null || string.IsNullOrEmpty(firstCell.ToString()))   // if this is an empty row truncate the data array
                    {
                        endRow = r - 1;
                        break;
                    }
                }
            }

            for (int j = startCol, i = 0; j <= endCol; j++)              // loop through the data array columns
            {
                // we need to test column values so we initially default to 'NONE'
                int columnType = (int)ArrayDataType.aeNONE;
                int columnStartRow = startRow;
                int columnEndRow = endRow;
                if (hasHeader)
                    columnStartRow++;
                // Row indexes start from the range's lower bound, so with a 1-based range and a
                // header, rows 2 to 2000 are sampled.
                if (columnEndRow > numberOfRowsToTestForColumnType)
                    columnEndRow = numberOfRowsToTestForColumnType;

                // set column data type
                for (int r = columnStartRow; r <= columnEndRow; r++)        // loop through the data array rows
                {
                    object o = array[r, j];

                    if (o == null || string.IsNullOrEmpty(o.ToString()))
                    {
                        // an empty first data row ends the test when stopping at empty data
                        if (stopAtEmptyRow && r == columnStartRow)
                            break;
                        // Empty cells elsewhere are skipped and do not affect the type.
                        continue;
                    }

                    // Only string and DateTime are told apart. Numbers, bools and every other type
                    // count as numeric, and ToNumeric later turns values whose text does not
                    // parse, such as a bool's "True", into null.
                    int testDataType = (int)ArrayDataType.aeNUMERIC;
                    if (o.GetType() == typeof(string))
                    {
                        testDataType = (int)ArrayDataType.aeTEXT;
                    }
                    else if (o.GetType() == typeof(DateTime))
                    {
                        testDataType = (int)ArrayDataType.aeDATE;
                    }

                    // The first value fixes the type, and a later value of another kind makes the
                    // column text. For 3.5 followed by "n/a", the type goes aeNUMERIC then aeTEXT,
                    // and 3.5 is then stored as its ToString text.
                    switch (columnType)
                    {
                        case (int)ArrayDataType.aeNONE:
                            {
                                // if we're setting the datatype for the first time then set it directly
                                columnType = testDataType;
                                break;
                            }
                        case (int)ArrayDataType.aeNUMERIC:
                            {
                                if (testDataType == (int)ArrayDataType.aeNUMERIC)
                                {
                                    break;
                                }
                                // set the column to the default datatype so we can use this single value for the entire column
                                columnType = (int)ArrayDataType.aeTEXT;
                                break;
                            }
                        case (int)ArrayDataType.aeDATE:
                            {
                                if (testDataType == (int)ArrayDataType.aeDATE)
                                {
                                    break;
                                }
                                // set the column to the default datatype so we can use this single value for the entire column
                                columnType = (int)ArrayDataType.aeTEXT;
                                break;
                            }
                    }

                    // kick out of the row loop if the column datattype has been set
                    if (columnType == (int)ArrayDataType.aeTEXT)
                        break;
                }

                // an empty column ends the table when stopping at empty data
                if (stopAtEmptyRow && columnType == (int)ArrayDataType.aeNONE)
                    return;

                // now that we have the type of the array column, populate the 'aeTable' array with data copied from the spreadsheet
                _columnTypes.Add(i, columnType);
                // columnCountRows is 0 when there are no data rows, which gives empty arrays. An
                // aeNONE column matches none of the branches below and gets no data array.
                int columnCountRows = 1 + endRow - columnStartRow;
                if (columnType == (int)ArrayDataType.aeTEXT)        // convert to string array
                {
                    string[] result = new string[columnCountRows];
                    for (int k = columnStartRow; k <= endRow; k++)            // loop through the data array rows   
                    {
                        // Every row is converted, not just the sampled ones; null stays null.
                        result[k - columnStartRow] = ToString(array[k, j]);
                    }
                    _textArrays.Add(i, result);
                    _textColumnCount = _textArrays.Count;
                    if (result.Length > _rowCount)
                        _rowCount = result.Length;
                }
                else if (columnType == (int)ArrayDataType.aeNUMERIC)        // convert to numeric array
                {
                    double?[] result = new double?[columnCountRows];
                    for (int k = columnStartRow; k <= endRow; k++)            // loop through the data array rows   
                    {
                        object o = array[k, j];
                        // String cells past the sample in a numeric column are parsed with the
                        // current culture and become null where parsing fails.
                        result[k - columnStartRow] = ToNumeric(o);
                    }

                    _numericArrays.Add(i, result);
                    _numericColumnCount = _numericArrays.Count;
                    if (result.Length > _rowCount)
                        _rowCount = result.Length;
                }
                else if (columnType == (int)ArrayDataType.aeDATE)        // convert to DateTime array
                {
                    DateTime?[] result = new DateTime?[columnCountRows];
                    for (int k = columnStartRow; k <= endRow; k++)            // loop through the data array rows   
                    {
                        object o = array[k, j];
                        // ToDate passes DateTime through and parses any other value with the
                        // current culture.
                        result[k - columnStartRow] = ToDate(o);
                    }

                    _dateArrays.Add(i, result);
                    _dateColumnCount = _dateArrays.Count;
                    if (result.Length > _rowCount)
                        _rowCount = result.Length;
                }

                // The header caption is trimmed. An empty header gives an empty caption, not a
                // generated one as in the CSV path.
                if (hasHeader)
                {
                    object spreadsheetHeaderCaption = array[startRow, j];
                    if (spreadsheetHeaderCaption != null && !string.IsNullOrEmpty(spreadsheetHeaderCaption.ToString()))
                        _columnCaptions.Add(i, spreadsheetHeaderCaption.ToString().Trim());
                    else
                        _columnCaptions.Add(i, string.Empty);
                }
                else if (startCol == 1)
                    _columnCaptions.Add(i, "Column" + NumberToLetters(j));
                else
                    _columnCaptions.Add(i, "Column" + IndexToLetters(j));

                _columnCount = _columnCaptions.Count;
                i++;  // increment the column counter used for the columnTypes, columnCaptions, and array container objects
            }

        }

        /// <summary>
        /// Returns the stored count, which is the longest column length; it is not recomputed from
        /// the arrays.
        /// </summary>
        internal int rowCount()
        {
            return _rowCount;
        }

        // appendFromArray appends the spreadsheet data passed to it as an object array (object[,]) to a copy of the internal aeArray object
        internal aeTable appendFromArray(object[,] array)
        {
            // The current table is left unchanged: each of its columns is copied into a new array
            // of the combined length in newArray, and matched or new input columns are written
            // there. The first source row is always read as captions.
            aeTable newArray = new aeTable();

            // get new array dimensions from the source array - the first row of the source array holds the column captions
            int startRow = array.GetLowerBound(0);
            int endRow = array.GetUpperBound(0);
            int startCol = array.GetLowerBound(1);
            int endCol = array.GetUpperBound(1);

            // The rows to add exclude the caption row, so a 1-based range of rows 1 to 4 gives 3.
            // A caption-only range returns this same instance, not a copy.
            int appendRowCount = endRow - startRow;
            if (appendRowCount == 0)
                return this;

            // Example: 5 existing rows plus 3 input rows gives arrays of 8, and input row k lands
            // at index 5 + (k - dataStartRow).
            int newRowCount = _rowCount + appendRowCount;

            // copy the internal array columns, sized to hold the appended rows
            for (int i = 0; i < _columnCount; i++)
            {
                // Existing data fills indexes 0 to _rowCount - 1, and the remaining slots stay
                // null until input rows are written. Keys, captions and types carry over unchanged
                // because addColumn assigns keys in the same order.
                if (_columnTypes[i] == (int)ArrayDataType.aeTEXT)
                {
                    string[] source = _textArrays[i];
                    string[] result = new string[newRowCount];
                    for (int k = 0; k < _rowCount; k++)
                        result[k] = source[k];
                    newArray.addColumn(result, _columnCaptions[i]);
                }
                else if (_columnTypes[i] == (int)ArrayDataType.aeNUMERIC)
                {
                    double?[] source = _numericArrays[i];
                    double?[] result = new double?[newRowCount];
                    for (int k = 0; k < _rowCount; k++)
                        result[k] = source[k];
                    newArray.addColumn(result, _columnCaptions[i]);
                }
                else if (_columnTypes[i] == (int)ArrayDataType.aeDATE)
                {
                    DateTime?[] source = _dateArrays[i];
                    DateTime?[] result = new DateTime?[newRowCount];
                    for (int k = 0; k < _rowCount; k++)
                        result[k] = source[k];
                    newArray.addColumn(result, _columnCaptions[i]);
                }
                else
                {
                    // An aeNONE column keeps its place with no data, so later keys still line up.
                    newArray.addNullColumn(_columnCaptions[i]);
                }
            }

            // Data starts on the row after the captions.
            int dataStartRow = startRow + 1;
            for (int j = startCol; j <= endCol; j++)                           // loop through input array columns
            {
                // Captions are taken untrimmed, and fall back to generated letters in the same way
                // as in populateColumnsFromArray.
                string colCaption = "";
                object colValue = array[startRow, j];
                if (colValue != null && !string.IsNullOrEmpty(colValue.ToString()))
                    colCaption = colValue.ToString();
                else if (startCol == 1)
                    colCaption = "Column" + NumberToLetters(j);
                else
                    colCaption = "Column" + IndexToLetters(j);

                // get the type of the input array column
                int columnType = (int)ArrayDataType.aeNONE;
                // Type inference follows populateColumnsFromArray, except that any change between
                // kinds goes straight to text. It samples from dataStartRow up to row index 2000.
                int columnEndRow = endRow;
                if (columnEndRow > numberOfRowsToTestForColumnType)
                    columnEndRow = numberOfRowsToTestForColumnType;
                for (int r = dataStartRow; r <= columnEndRow; r++)        // loop through input array rows
                {
                    object o = array[r, j];
                    if (o == null || string.IsNullOrEmpty(o.ToString()))
                        continue;

                    int testDataType = (int)ArrayDataType.aeNUMERIC;
                    if (o.GetType() == typeof(string))
                        testDataType = (int)ArrayDataType.aeTEXT;
                    else if (o.GetType() == typeof(DateTime))
                        testDataType = (int)ArrayDataType.aeDATE;

                    if (columnType == (int)ArrayDataType.aeNONE)
                        columnType = testDataType;
                    else if (columnType != testDataType)
                        columnType = (int)ArrayDataType.aeTEXT;

                    if (columnType == (int)ArrayDataType.aeTEXT)
                        break;
                }

                // columnNumber stays -1 when no existing column has this caption, and the input is
                // then added as a new column. Only the first column with a matching caption is
                // considered, because every branch that follows a match breaks.
                int columnNumber = -1;
                for (int i = 0; i < _columnCount; i++)       // loop through internal array columns
                {
                    if (colCaption != _columnCaptions[i])
                        continue;

                    // An input column with no non-empty cells joins whatever type the internal
                    // column holds.
                    if (columnType == _columnTypes[i] || columnType == (int)ArrayDataType.aeNONE)
                    {
                        // When the input is aeNONE, columnType stays aeNONE, so none of the
                        // writing branches runs and the appended slots of this column stay null.
                        columnNumber = i;
                        break;
                    }

                    // The existing values are read from this table as text, with numbers and dates
                    // through ToString and nulls as empty strings, and put into a text array of
                    // the new length. ReplaceColumn accepts it because the copied column has
                    // already set newArray's row count to newRowCount. A numeric 1.5 becomes its
                    // current-culture text, followed by the input strings.
                    if (_columnTypes[i] > 0)
                    {
                        // the column types differ so the joined column is held as text
                        columnType = (int)ArrayDataType.aeTEXT;
                        string[] existing = getColumnAsText(i);
                        string[] result = new string[newRowCount];
                        Array.Copy(existing, result, existing.Length);
                        newArray.ReplaceColumn(i, result, colCaption);
                        columnNumber = i;
                        break;
                    }

                    // the internal column is empty so it takes the type of the input column
                    if (columnType == (int)ArrayDataType.aeTEXT)
                    {
                        // An existing aeNONE column becomes an empty array of the input type,
                        // which the writing branches then fill from _rowCount onward.
                        newArray.ReplaceColumn(i, new string[newRowCount], colCaption);
                        columnNumber = i;
                        break;
                    }
                    if (columnType == (int)ArrayDataType.aeNUMERIC)
                    {
                        newArray.ReplaceColumn(i, new double?[newRowCount], colCaption);
                        columnNumber = i;
                        break;
                    }
                    if (columnType == (int)ArrayDataType.aeDATE)
                    {
                        newArray.ReplaceColumn(i, new DateTime?[newRowCount], colCaption);
                        columnNumber = i;
                        break;
                    }
                }

                if (columnNumber >= 0)       // column name matches and has been found so join rows to it
                {
                    if (columnType == (int)ArrayDataType.aeTEXT)
                    {
                        // append text to column
                        string[] result = newArray._textArrays[columnNumber];
                        // Slots are offset by this table's _rowCount, so input row dataStartRow
                        // lands right after the last copied row.
                        for (int k = dataStartRow; k <= endRow; k++)                // loop through input array rows   
                            result[k - dataStartRow + _rowCount] = ToString(array[k, j]);
                    }
                    else if (columnType == (int)ArrayDataType.aeNUMERIC)
                    {
                        // append numbers to column
                        double?[] result = newArray._numericArrays[columnNumber];
                        for (int k = dataStartRow; k <= endRow; k++)                // loop through input array rows  
                            result[k - dataStartRow + _rowCount] = ToNumeric(array[k, j]);
                    }
                    else if (columnType == (int)ArrayDataType.aeDATE)
                    {
                        // append dates to column
                        DateTime?[] result = newArray._dateArrays[columnNumber];
                        for (int k = dataStartRow; k <= endRow; k++)                // loop through input array rows  
                            result[k - dataStartRow + _rowCount] = ToDate(array[k, j]);
                    }
                }
                else
                {
                    // add the input column as a new column, after the internal array rows
                    if (columnType == (int)ArrayDataType.aeTEXT)
                    {
                        // A new column has nulls for the existing rows and the input values after
                        // them. An aeNONE input column matches no branch and is not added.
                        string[] result = new string[newRowCount];
                        for (int k = dataStartRow; k <= endRow; k++)
                            result[k - dataStartRow + _rowCount] = ToString(array[k, j]);
                        newArray.addColumn(result, colCaption);
                    }
                    else if (columnType == (int)ArrayDataType.aeNUMERIC)
                    {
                        double?[] result = new double?[newRowCount];
                        for (int k = dataStartRow; k <= endRow; k++)
                            result[k - dataStartRow + _rowCount] = ToNumeric(array[k, j]);
                        newArray.addColumn(result, colCaption);
                    }
                    else if (columnType == (int)ArrayDataType.aeDATE)
                    {
                        DateTime?[] result = new DateTime?[newRowCount];
                        for (int k = dataStartRow; k <= endRow; k++)
                            result[k - dataStartRow + _rowCount] = ToDate(array[k, j]);
                        newArray.addColumn(result, colCaption);
                    }
                }
            }
            // newArray holds the original columns first, in order, followed by any unmatched input
            // columns in input order.
            return newArray;

        }

        /// <summary>
        /// Stores the array itself under the next key, _columnCount, so the caller's array and the
        /// table share it. Captions are not checked for duplicates. _rowCount grows to the longest
        /// column, and a shorter array does not lower it.
        /// </summary>
        internal void addColumn(string[] array, string caption)
        {
            _textArrays.Add(_columnCount, array);
            _columnCaptions.Add(_columnCount, caption);
            _columnTypes.Add(_columnCount, (int)ArrayDataType.aeTEXT);
            _textColumnCount++;
            _columnCount++;

            if (array.Length > _rowCount)
                _rowCount = array.Length;
        }

        /// <summary>
        /// Numeric form of addColumn; entries may be null for empty cells.
        /// </summary>
        internal void addColumn(double?[] array, string caption)
        {
            _numericArrays.Add(_columnCount, array);
            _columnCaptions.Add(_columnCount, caption);
            _columnTypes.Add(_columnCount, (int)ArrayDataType.aeNUMERIC);
            _numericColumnCount++;
            _columnCount++;

            if (array.Length > _rowCount)
                _rowCount = array.Length;
        }

        /// <summary>
        /// Date form of addColumn, with the same key, count and row-length rules.
        /// </summary>
        internal void addColumn(DateTime?[] array, string caption)
        {
            _dateArrays.Add(_columnCount, array);
            _columnCaptions.Add(_columnCount, caption);
            _columnTypes.Add(_columnCount, (int)ArrayDataType.aeDATE);
            _dateColumnCount++;
            _columnCount++;

            if (array.Length > _rowCount)
                _rowCount = array.Length;
        }

        /// <summary>
        /// Adds a caption-only column typed aeNONE with no data array. _rowCount is unchanged, and
        /// a later ReplaceColumn can give the column data of any type.
        /// </summary>
        internal void addNullColumn(string caption)
        {
            _columnCaptions.Add(_columnCount, caption);
            _columnTypes.Add(_columnCount, (int)ArrayDataType.aeNONE);
            _columnCount++;
        }

        /// <summary>
        /// Returns false and changes nothing when index is outside 0 to _columnCount - 1 or the
        /// array length differs from _rowCount. Otherwise the array becomes the column's text data
        /// and is removed from the numeric or date dictionary if it was there. When the column was
        /// already text, only the array changes; a non-null caption is applied only when the type
        /// changes.
        /// </summary>
        internal bool ReplaceColumn(int index, string[] array, string caption)
        {
            if (index < 0 || index >= _columnCount)
                return false;

            if (array.Length != _rowCount)
                return false;

            if (_columnTypes[index] == (int)ArrayDataType.aeTEXT)       // current type is text
            {
                _textArrays[index] = array;
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeNUMERIC)       // current type is number
            {
                _textArrays.Add(index, array);
                _numericArrays.Remove(index);
                _columnTypes[index] = (int)ArrayDataType.aeTEXT;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeDATE)       // current type is date
            {
                _textArrays.Add(index, array);
                _dateArrays.Remove(index);
                _columnTypes[index] = (int)ArrayDataType.aeTEXT;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }
            else       // current column holds no data
            {
                _textArrays.Add(index, array);
                _columnTypes[index] = (int)ArrayDataType.aeTEXT;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }


            return true;
        }

        /// <summary>
        /// Date form of ReplaceColumn, with the same index and length checks; a null caption keeps
        /// the old one.
        /// </summary>
        internal bool ReplaceColumn(int index, DateTime?[] array, string caption)
        {
            if (index < 0 || index >= _columnCount)
                return false;

            if (array.Length != _rowCount)
                return false;

            if (_columnTypes[index] == (int)ArrayDataType.aeTEXT)       // current type is text
            {
                _dateArrays.Add(index, array);
                _textArrays.Remove(index);
                _columnTypes[index] = (int)ArrayDataType.aeDATE;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeNUMERIC)       // current type is number
            {
                _dateArrays.Add(index, array);
                _numericArrays.Remove(index);
                _columnTypes[index] = (int)ArrayDataType.aeDATE;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeDATE)       // current type is date
            {
                _dateArrays[index] = array;
            }
            else       // current column holds no data
            {
                _dateArrays.Add(index, array);
                _columnTypes[index] = (int)ArrayDataType.aeDATE;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }

            return true;
        }

        /// <summary>
        /// Numeric form of ReplaceColumn. The old data is dropped, not converted, so the caller
        /// supplies every value.
        /// </summary>
        internal bool ReplaceColumn(int index, double?[] array, string caption)
        {
            if (index < 0 || index >= _columnCount)
                return false;

            if (array.Length != _rowCount)
                return false;

            if (_columnTypes[index] == (int)ArrayDataType.aeTEXT)       // current type is text
            {
                _numericArrays.Add(index, array);
                _textArrays.Remove(index);
                _columnTypes[index] = (int)ArrayDataType.aeNUMERIC;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeNUMERIC)       // current type is number
            {
                _numericArrays[index] = array;
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeDATE)       // current type is date
            {
                _numericArrays.Add(index, array);
                _dateArrays.Remove(index);
                _columnTypes[index] = (int)ArrayDataType.aeNUMERIC;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }
            else       // current column holds no data
            {
                _numericArrays.Add(index, array);
                _columnTypes[index] = (int)ArrayDataType.aeNUMERIC;
                if (caption != null)
                    _columnCaptions[index] = caption;
            }

            return true;
        }

        /// <summary>
        /// Returns a column's values as strings without changing the table. A text column returns
        /// its stored array, so changes to the result reach the table, and its nulls stay null.
        /// Numeric and date columns are converted into new arrays in which null becomes an empty
        /// string and values use ToString with the current culture. An aeNONE column, or a text
        /// column with no array, gives _rowCount nulls. An unknown key throws KeyNotFoundException
        /// from the dictionary.
        /// </summary>
        internal string[] getColumnAsText(int index)
        {
            if (_columnTypes[index] == (int)ArrayDataType.aeTEXT)       // current type is text
            {
                if (_textArrays.TryGetValue(index, out string[] textarray))
                    return textarray;
                return new string[_rowCount];
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeNUMERIC)       // current type is number
            {
                var numarray = _numericArrays[index];
                return Array.ConvertAll(numarray, delegate (double? o) { return !o.HasValue ? string.Empty : o.ToString(); });
            }
            else if (_columnTypes[index] == (int)ArrayDataType.aeDATE)       // current type is date
            {
                var datearray = _dateArrays[index];
                return Array.ConvertAll(datearray, delegate (DateTime? o) { return !o.HasValue ? string.Empty : o.ToString(); });
            }
            return new string[_rowCount];
        }


        /// <summary>
        /// Fills the table from a list of bracketed, comma-separated strings: the first bracketed
        /// string gives the captions and each later one a row. A list of fewer than two strings
        /// leaves the table untouched. The table should start with no columns, since new columns
        /// take keys from _columnCount while cells are addressed by their position colcount in the
        /// row.
        /// </summary>
        internal void populateSheetFromExportList(List<string> json)
        {
            if (json.Count > 1)
            {
                // first string is a JSON array of the column names
                List<string> captions = new List<string>();

                int rowcount = 0;
                foreach (string rowstring in json)
                {
                    // Strings that are not wrapped in brackets are skipped and do not advance
                    // rowcount.
                    if (rowstring.StartsWith("[") && rowstring.EndsWith("]"))
                    {
                        // Split always yields at least one item, even for "[]", so after the first
                        // bracketed string captions is never empty and every later bracketed
                        // string is a data row.
                        if (captions.Count == 0)        // first JSON row is the column header names
                        {
                            // process JSON array
                            foreach (string s in rowstring.Substring(1, rowstring.Length - 2).Split(','))
                            {
                                if (s.StartsWith("\"") && s.EndsWith("\""))
                                {
                                    captions.Add(s.Substring(1, s.Length - 2));
                                }
                                else
                                {
                                    captions.Add(s);
                                }

                            }
                        }
                        else
                        {
                            // process JSON array
                            int colcount = 0;
                            // The form of an item decides the column's type the first time a row
                            // reaches that position: a quoted item creates a text column, and any
                            // other item a numeric one. If the first data row is ["a",5], column 0
                            // is text and column 1 numeric. A later unquoted 7 in column 0 is
                            // stored as the text "7", and a later quoted "x" in column 1 is not
                            // written.
                            foreach (string s in rowstring.Substring(1, rowstring.Length - 2).Split(','))
                            {
                                if (s.StartsWith("\"") && s.EndsWith("\""))
                                {
                                    if (colcount >= _columnCount)
                                    {
                                        // then we need to add a column for the new array type
                                        string[] result = new string[json.Count - 1];
                                        // Rows wider than the caption row get names generated from
                                        // the 0-based position, so position 3 becomes "ColumnD".
                                        if (captions.Count > colcount)
                                            addColumn(result, captions[colcount]);
                                        else
                                            addColumn(result, "Column" + IndexToLetters(colcount));
                                    }
                                    if (_columnTypes[colcount] == (int)ArrayDataType.aeTEXT)
                                        _textArrays[colcount][rowcount] = s.Substring(1, s.Length - 2);
                                }
                                else
                                {
                                    if (colcount >= _columnCount)
                                    {
                                        // then we need to add a column for the new array type
                                        double?[] result = new double?[json.Count - 1];
                                        if (captions.Count > colcount)
                                            addColumn(result, captions[colcount]);
                                        else
                                            addColumn(result, "Column" + IndexToLetters(colcount));
                                    }
                                    if (_columnTypes[colcount] == (int)ArrayDataType.aeNUMERIC)
                                    {
                                        // Parsed with the current culture; a value that fails
                                        // leaves the slot null.
                                        if (double.TryParse(s, out double d))
                                            _numericArrays[colcount][rowcount] = d;
                                    }
                                    else
                                        _textArrays[colcount][rowcount] = s;
                                }
                                colcount++;
                            }
                            rowcount++;
                        }
                    }
                }
            }
        }

        internal void populateSheetFromExportCSA(List<string> json)
        {
            foreach (string row in json)
            {
            }
        }

        /// <summary>
        /// Converts column letters to a 0-based index, so "A" gives 0 and "AB" gives 27. More than
        /// three letters gives -1, because LettersToNumber returns 0.
        /// </summary>
        internal static int LettersToIndex(object column)
        {
            return LettersToNumber(column) - 1;
        }

        /// <summary>
        /// Reads the letters as a base-26 number with A as 1 and Z as 26, ignoring case. For "AB",
        /// B contributes 2 x 1 and A contributes 1 x 26, for a total of 28. A string of more than
        /// three letters returns 0, and column must be a string or the cast throws.
        /// </summary>
        internal static int LettersToNumber(object column)
        {
            int result = 0;
            string ucase = ((string)column).ToUpper();

            if (((string)column).Length > 3)
            {
                return 0;
            }

            for (int index = ucase.Length - 1; index >= 0; index--)
            {
                // Subtracting 64 maps 'A' (65) to 1.
                int val = ucase[index] - 64;
                result += val * (int)Math.Pow(26.0, ((double)ucase.Length) - ((double)(index + 1)));
            }
            return result;
        }

        /// <summary>
        /// 0-based wrapper: 0 gives "A", 25 gives "Z" and 26 gives "AA".
        /// </summary>
        internal static string IndexToLetters(int zeroBasedIndex)
        {
            return NumberToLetters(zeroBasedIndex + 1);
        }

        /// <summary>
        /// Builds letters from the right in base 26 with no zero digit; subtracting 1 before taking
        /// the remainder lets 26 map to Z instead of carrying. For 28: the remainder of 27 by 26 is
        /// 1, giving B, and dividend becomes (28 - 2) / 26 = 1; then the remainder 0 gives A and
        /// dividend becomes 0, so the result is "AB". Zero or a negative number gives an empty
        /// string.
        /// </summary>
        internal static string NumberToLetters(int column)
        {
            string ret;
            decimal dividend;

            // The division stays exact, because dividend minus (modulo + 1) is always a multiple
            // of 26.
            dividend = Convert.ToDecimal(column);
            ret = "";

            while (dividend > 0)
            {
                decimal modulo = (dividend - 1) % 26;
                char c = (char)(65 + modulo);
                ret = c + ret;
                dividend = (dividend - (modulo + 1)) / 26;
            }
            return ret;
        }

    }

    /// <summary>
    /// Column type codes of aeTable, as its summary gives them.
    /// </summary>
    internal enum ArrayDataType
    {
        /// <summary>
        /// 0 is what the columnType &gt; 0 tests treat as no data, so typed columns need positive
        /// codes; the -1 CSV marker also fails that test.
        /// </summary>
        aeNONE = 0,
        aeTEXT = 1,
        aeNUMERIC = 2,
        aeDATE = 3
    }
}
