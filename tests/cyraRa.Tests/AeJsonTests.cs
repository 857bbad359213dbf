/*
 * Checks aeJson.JsonDecode, which turns JSON text into a two-dimensional matrix: row 0 holds the
 * column captions and each later row holds one record. Row copies one row of the matrix into a
 * list so that whole rows can be compared at once.
 */
using System.Collections.Generic;
using Xunit;

namespace cyraRa.Tests {
    public class AeJsonTests {
        static List<object> Row(object[,] m, int r) {
            var row = new List<object>();
            for (int c = 0; c < m.GetLength(1); c++) row.Add(m[r, c]);
            return row;
        }

        [Fact]
        public void ArrayOfObjectsGivesOneRowEachWithColumnsInOrderOfDiscovery() {
            // Numbers come back as double and missing fields as null. Columns follow the order in
            // which they are first seen, so "mail" and "ok" from the second record come after "id"
            // and "name".
            object[,] m = aeJson.JsonDecode("[{\"id\":1,\"name\":\"a\"},{\"id\":2,\"mail\":\"b@x\",\"ok\":true}]", "");
            Assert.Equal(new List<object> { "id", "name", "mail", "ok" }, Row(m, 0));
            Assert.Equal(new List<object> { 1.0, "a", null, null }, Row(m, 1));
            Assert.Equal(new List<object> { 2.0, null, "b@x", true }, Row(m, 2));
        }

        [Fact]
        public void FieldsPickColumnsInTheirOwnOrder() {
            // The comma-separated field list chooses the columns and also sets their order.
            object[,] m = aeJson.JsonDecode("[{\"id\":1,\"name\":\"a\"},{\"id\":2,\"name\":\"b\"}]", "name,id");
            Assert.Equal(new List<object> { "name", "id" }, Row(m, 0));
            Assert.Equal(new List<object> { "b", 2.0 }, Row(m, 2));
        }

        [Fact]
        public void NodesTabulateOnlyTheNamedBranch() {
            string json = "{\"meta\":{\"total\":2},\"results\":[{\"id\":\"x\"},{\"id\":\"y\"}],\"next\":{\"page\":2}}";
            // The node list limits the table to the "results" branch: one caption row plus two
            // records, with "meta" and "next" ignored.
            object[,] m = aeJson.JsonDecode(json, "", new List<string> { "results" });
            Assert.Equal(3, m.GetLength(0));
            Assert.Equal(new List<object> { "id" }, Row(m, 0));
            Assert.Equal("y", m[2, 0]);
        }

        [Fact]
        public void NestedObjectsArePrefixedAndNestedArraysNumbered() {
            string json = "[{\"a\":{\"b\":1},\"t\":[[1,2],[3]]},{\"a\":{\"b\":2},\"t\":[[4,5],[6]]}]";
            object[,] m = aeJson.JsonDecode(json, "");
            // Keys of a nested object are joined with a dash, giving "a-b". The items of the
            // nested arrays in t fill t, t-1 and t-2 in order, so the second record gives 4, 5 and
            // 6.
            Assert.Equal(new List<object> { "a-b", "t", "t-1", "t-2" }, Row(m, 0));
            Assert.Equal(new List<object> { 2.0, 4.0, 5.0, 6.0 }, Row(m, 2));
        }

        [Fact]
        public void AHalfSurrogateEscapeBecomesOneQuestionMark() {
            // An escape for one half of a surrogate pair, with no other half, decodes to a single
            // "?".
            object[,] m = aeJson.JsonDecode("[{\"s\":\"a\\ud83db\"}]", "");
            Assert.Equal("a?b", m[1, 0]);
        }

        [Fact]
        public void TextThatIsNotJsonGivesAnEmptyTable() {
            // Text that is not JSON, such as the request error text, gives a 1 by 0 matrix: a
            // caption row with no columns.
            object[,] m = aeJson.JsonDecode("Error: Resource not found", "");
            Assert.Equal(1, m.GetLength(0));
            Assert.Equal(0, m.GetLength(1));
        }
    }
}
