using System.Windows.Forms;

namespace cyraRa {
    /// <summary>
    /// Window for if page query repeated multiple times.
    /// </summary>
    public partial class QueryStatus : Form {

        public QueryStatus() {
            InitializeComponent();
            showing = true;
        }

        /// <summary>
        /// Cancel the ongoing query.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bCancel_Click(object sender, System.EventArgs e) {
            // Both flags are set before Close, so they already hold their new values once the form
            // is closed.
            cancelled = true;
            // hide
            showing = false;
            this.Close();
        }
    }
}
