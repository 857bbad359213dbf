using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;

namespace cyraRa {
    public partial class cyraRa {

        // Key and IV (32 bytes each, base64) of the Rijndael-256 cipher for cyraRa.config.
        private const string PrimaryKey = "7eKr9D+GlvzsftbbEzLMwgqllIFLMWHSRSyeazyzLZE=";
        private const string SecondaryKey = "d+MS0JPfFEeOEY8CIPbAKZlNw0U/EwSOvkJxdHOWTzU=";

        /// <summary>
        /// Hands the host the setup ribbon while cyraRa.config lists no account.
        /// </summary>
        private void LoadRibbonXML() {
            if (getConnectorAccountList().Count == 0)
                ribbonXml = ribbonXmlSetup;
        }

        /// <summary>
        /// Column 0 of a worksheet range as a one-dimensional array.
        /// </summary>
        internal object[] ReturnInColumn(object[,] range) {
            object[] column = new object[range.GetLength(0)];
            for (int i = 0; i < column.Length; i++)
                column[i] = range[i + range.GetLowerBound(0), range.GetLowerBound(1)];
            return column;
        }

        private void ShowMessage(string text) { MessageBox.Show(text); }

        private string SendJsonRequest(string method, StringBuilder url, NameValueCollection headers, StringBuilder body) {
            return aeWebRequest.SendJsonWebRequest(method, url.ToString(), headers, body == null ? null : body.ToString());
        }

        // Query progress window
        private void SetQueryTitle(QueryStatus status, string text) { status.lblCount.Text = text; }
        private void SetQueryCount(QueryStatus status, string text) { status.lblStatus.Text = text; }
        private void ShowControl(Control control) { control.Show(); }
        private void CloseForm(Form form) { form.Close(); }
        private DialogResult GetDialogResult(Form form) { return form.DialogResult; }
        private void ProcessEvents() { Application.DoEvents(); }
        private void Pause(int milliseconds) { System.Threading.Thread.Sleep(milliseconds); }
        private DateTime GetNow() { return DateTime.Now; }
        private TimeSpan GetTimeSpan(DateTime later, DateTime earlier) { return later - earlier; }

        // Tables
        private int GetRowCount(aeTable table) { return table.rowCount(); }
        private aeTable AppendRows(aeTable table, object[,] rows) { return table.appendFromArray(rows); }
        private object[] GetTableObjects(aeTable table) { return table.objects(); }
        private int GetArrayLength(Array array, int dimension) { return array.GetLength(dimension); }

        // Text
        private StringBuilder AppendText(StringBuilder sb, string text) { return sb.Append(text); }
        private StringBuilder InsertText(StringBuilder sb, int index, string text) { return sb.Insert(index, text); }
        private int GetBuilderLength(StringBuilder sb) { return sb.Length; }
        private int GetBuilderListCount(List<StringBuilder> list) { return list.Count; }
        private void AddNameValue(NameValueCollection nvc, string name, string value) { nvc.Add(name, value); }
        private bool AreStringsEqual(string a, string b) { return a == b; }
        private bool EqualsWithComparison(string a, string b, StringComparison comparison) { return string.Equals(a, b, comparison); }
        private bool IsEmptyString(string s) { return string.IsNullOrEmpty(s); }
        private bool StartsWithText(string s, string prefix) { return s.StartsWith(prefix); }
        private bool ContainsText(string s, string part) { return s.Contains(part); }
        private int IndexOfText(string s, string part) { return s.IndexOf(part); }
        private int IndexOfCharFrom(string s, char c, int start) { return s.IndexOf(c, start); }
        private string SubstringFrom(string s, int start) { return s.Substring(start); }
        private string SubstringRange(string s, int start, int length) { return s.Substring(start, length); }
        private string ConcatTwoStrings(string a, string b) { return a + b; }
        private string ConcatThreeStrings(string a, string b, string c) { return a + b + c; }
        private string ConcatFourStrings(string a, string b, string c, string d) { return a + b + c + d; }
        private string GetExceptionMessage(Exception e) { return e.Message; }
    }
}
