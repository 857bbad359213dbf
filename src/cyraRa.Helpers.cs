using System.Collections.Specialized;
using System.Text;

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

        private string SendJsonRequest(string method, StringBuilder url, NameValueCollection headers, StringBuilder body) {
            return aeWebRequest.SendJsonWebRequest(method, url.ToString(), headers, body == null ? null : body.ToString());
        }
    }
}
