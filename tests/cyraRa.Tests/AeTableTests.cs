/*
 * Checks aeTable, which stores a table column by column. _columnTypes maps each column index to a
 * type code and _columnCaptions holds the captions. Separate dictionaries hold the text, numeric
 * and date arrays for each column. The tests cover building from an object matrix with a caption
 * row, appending matrices, filling from CSV columns and from exported JSON rows, and the five-part
 * object layout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Xunit;

namespace cyraRa.Tests {
    public class AeTableTests {
        public AeTableTests() {
            // The culture is fixed so that number-to-text conversions, such as 2.0 becoming "2",
            // are the same on every machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void ColumnTypesComeFromTheCellTypesAndMixedCellsMakeText() {
            DateTime day = new DateTime(2026, 1, 2);
            aeTable t = new aeTable(new object[,] {
                { "name", "count", "when", "mixed", "blank" },
                { "a", 1.5, day, 2.0, null },
                { "b", 3, day, "x", "" } }, true);
            // Codes seen here: 0 for a column with only null or empty cells, 1 for text, 2 for
            // numbers and 3 for dates. The int 3 counts as a number, while "mixed" holds both a
            // double and a string and so becomes text.
            Assert.Equal(new Dictionary<int, int> { { 0, 1 }, { 1, 2 }, { 2, 3 }, { 3, 1 }, { 4, 0 } }, t._columnTypes);
            Assert.Equal(new double?[] { 1.5, 3 }, t._numericArrays[1]);
            Assert.Equal(new[] { "2", "x" }, t._textArrays[3]);
            Assert.Equal(2, t.rowCount());
        }

        [Fact]
        public void AppendJoinsByCaptionTurnsConflictsToTextAndAddsNewColumns() {
            aeTable t = new aeTable(new object[,] { { "id", "n" }, { "a", 1.0 } }, true);
            // Columns are matched by caption. The new strings joined to the old numbers under "n"
            // make that column text, while "extra" is a new column where the old row is null. The
            // result is a new table with 1+2 rows, and t keeps its one row.
            aeTable joined = t.appendFromArray(new object[,] { { "n", "extra" }, { "two", 5.0 }, { "three", 6.0 } });
            Assert.Equal(3, joined.rowCount());
            Assert.Equal(new[] { "a", null, null }, joined._textArrays[0]);
            Assert.Equal(new[] { "1", "two", "three" }, joined._textArrays[1]);
            Assert.Equal(new double?[] { null, 5, 6 }, joined._numericArrays[2]);
            Assert.Equal("extra", joined._columnCaptions[2]);
            Assert.Equal(1, t.rowCount());

            // An appended column of nulls keeps the existing numeric type and only adds a null
            // cell.
            aeTable blank = t.appendFromArray(new object[,] { { "n" }, { null } });
            Assert.Equal(2, blank._columnTypes[1]);
            Assert.Equal(new double?[] { 1, null }, blank._numericArrays[1]);
        }

        [Fact]
        public void CsvListsDetectDatesNumbersAndCodesAndDropEmptyColumns() {
            aeTable t = new aeTable();
            // Each inner list is one column with its caption first. The arguments after the
            // caption flag are the default date format, the per-column date formats, and then ","
            // as the decimal mark and "." as the thousands mark, which is how "1234,5" becomes
            // 1234.5.
            t.populateColumnsFromCsvList(new List<List<string>> {
                new List<string> { "Date", "02/01/2026", "03/01/2026" },
                new List<string> { "Amount", "1234,5", "0,25" },
                new List<string> { "Zip", "0123", "5" },
                new List<string> { "Empty", null, "" },
                new List<string> { "Name", "x", null } }, true, "dd/MM/yyyy", null, ",", ".");
            // "Zip" stays text because "0123" has a leading zero. "Empty" has no values and is
            // dropped, so "Name" moves up to index 3.
            Assert.Equal(new Dictionary<int, int> { { 0, 3 }, { 1, 2 }, { 2, 1 }, { 3, 1 } }, t._columnTypes);
            Assert.Equal(new DateTime?[] { new DateTime(2026, 1, 2), new DateTime(2026, 1, 3) }, t._dateArrays[0]);
            Assert.Equal(new double?[] { 1234.5, 0.25 }, t._numericArrays[1]);
            Assert.Equal(new[] { "0123", "5" }, t._textArrays[2]);
            Assert.Equal("Name", t._columnCaptions[3]);

            aeTable given = new aeTable();
            // The format given for column 0 overrides the "yyyy-MM-dd" default, and its lower-case
            // "mm" still reads the month, giving 2 January.
            given.populateColumnsFromCsvList(new List<List<string>> { new List<string> { "Day", "02/01/2026" } },
                true, "yyyy-MM-dd", new Dictionary<int, string> { { 0, "dd/mm/yyyy" } }, ",", ".");
            Assert.Equal(new DateTime?[] { new DateTime(2026, 1, 2) }, given._dateArrays[0]);
        }

        [Fact]
        public void ExportListRowsStoreQuotedItemsAsTextWithoutQuotes() {
            aeTable t = new aeTable();
            // Each string is one JSON array row, and the first row gives the captions; quoted
            // items are stored as text without their quotes, and bare numbers go to the numeric
            // arrays.
            t.populateSheetFromExportList(new List<string> { "[\"name\",\"n\"]", "[\"a\",1]", "[\"b\",2]" });
            Assert.Equal(new Dictionary<int, string> { { 0, "name" }, { 1, "n" } }, t._columnCaptions);
            Assert.Equal(new[] { "a", "b" }, t._textArrays[0]);
            Assert.Equal(new double?[] { 1, 2 }, t._numericArrays[1]);
        }

        [Fact]
        public void ObjectsLayoutRebuildsTheSameTable() {
            aeTable t = new aeTable();
            t.addColumn(new[] { "a", "b" }, "text");
            t.addColumn(new double?[] { 1, 2, 3 }, "number");
            // objects() hands back the five storage dictionaries themselves, in the order types,
            // captions, text, numbers, dates, and the aeTable(object) constructor rebuilds a table
            // from that array.
            object[] o = t.objects();
            Assert.Equal(5, o.Length);
            Assert.Same(t._columnTypes, o[0]);
            Assert.Same(t._columnCaptions, o[1]);
            Assert.Same(t._textArrays, o[2]);
            Assert.Same(t._numericArrays, o[3]);
            Assert.Same(t._dateArrays, o[4]);
            Assert.Equal(2, new aeTable((object)o).rowCount());
        }
    }
}
