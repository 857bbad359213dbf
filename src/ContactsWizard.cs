/*
 * Dialog for choosing a contacts query command, with every query sent through RunFunctionContacts.
 * The constructor fills comTag with contact tags, and Load copies the caller's commands into
 * lstcmds. A selection change or Refresh reruns the selected command into lstResults as a preview.
 * bAdd and bRemove edit lstcmds and the shared function list together, and bOK replaces that list
 * with the selected position.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyraRa {
    public partial class ContactsWizard : Form {
        
        bool promode;
        cyraRa connector;
        List<string> function;

        /// <summary>
        /// Sent as "GET contact_tags". Each reply row's first column becomes one comTag entry,
        /// after a blank first entry.
        /// </summary>
        const string tagsquery = "contact_tags";

        public ContactsWizard(cyraRa c, List<string> f) {
            InitializeComponent();
            connector = c;
            function = f;

            XMLGet();
        }

        // PRO MODE ==============================================

        public void SetProMode(bool enabled = false) {
            promode = enabled;

            // Pro mode enables the filter checkboxes and the shared-key option.
            lblContactStatus.Enabled = promode;
            cbGetDeleted.Enabled = promode;
            cbIncludeCount.Enabled = promode;
            cbIncludeDetails.Enabled = promode;
            chkUseSharedKey.Enabled = promode;
        }

        // GENERIC HTTP ==========================================

        void XMLGet() {
            // The reply must be an object[,]; any other type throws out of the constructor before
            // the form is shown.
            object[,] resultsarray = (object[,])connector.RunFunctionContacts("GET " + tagsquery);
            comTag.Items.Add("");
            for (int j = 0; j < resultsarray.GetLength(0); j++) {
                comTag.Items.Add(resultsarray[j, 0]);
            }
        }

        // CONTACTS ==============================================

        private void ContactsWizard_Load(object sender, System.EventArgs e) {
            foreach (string line in function) {
                lstcmds.Items.Add(line);
            }
            // SetSelected(0, true) throws ArgumentOutOfRangeException when the caller passes an
            // empty list.
            lstcmds.SetSelected(0, true);
            RefreshResults();
        }

        /// <summary>
        /// Falls back to "GET contacts" with no selection. On any exception the result list is
        /// emptied and lblCount shows 0.
        /// </summary>
        private void RefreshResults() {
            try {
                object[] res;
                if (lstcmds.SelectedItem == null) {
                    txtCustomCommand.Text = "GET contacts";
                    res = (object[])connector.RunFunctionContacts("GET contacts");
                }
                else {
                    txtCustomCommand.Text = lstcmds.SelectedItem.ToString();
                    res = (object[])connector.RunFunctionContacts(lstcmds.SelectedItem.ToString());
                }
                lblCount.Text = res.Length.ToString() + " records retrieved";
                lstResults.Items.Clear();
                lstResults.Items.AddRange(res);
            }
            catch {
                lblCount.Text = "0 records retrieved";
                lstResults.Items.Clear();
            }
        }

        private void lstcmds_SelectedIndexChanged(object sender, System.EventArgs e) {
            RefreshResults();
        }

        private void bRefresh_Click(object sender, System.EventArgs e) {
            RefreshResults();
        }

        private void bSelect_Click(object sender, System.EventArgs e) {
            // Copies a preview record's text into the command box for editing and adding.
            if (lstResults.SelectedItem != null) {
                txtCustomCommand.Text = lstResults.SelectedItem.ToString();
            }
        }

        private void bRemove_Click(object sender, System.EventArgs e) {
            if (lstcmds.SelectedItem != null) {
                // The "GET contacts" fallback command can't be removed. Other entries are removed
                // from both lists by the first equal text.
                if (lstcmds.SelectedItem.ToString() != "GET contacts") {
                    function.Remove(lstcmds.SelectedItem.ToString());
                    lstcmds.Items.Remove(lstcmds.SelectedItem);
                }
            }
        }

        private void bAdd_Click(object sender, System.EventArgs e) {
            if (txtCustomCommand.Text.Length > 0) {
                function.Add(txtCustomCommand.Text);
                lstcmds.Items.Add(txtCustomCommand.Text);
                lstcmds.SetSelected(lstcmds.Items.Count - 1, true);
            }
        }

        private void comParamType_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (lstResults.SelectedItem != null) {
                lstValues.Items.Clear();
                // Only the "ALL" branch exists, so any other parameter type leaves lstValues
                // empty.
                if (comParamType.SelectedIndex < 1) {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                }
            }
        }

        private void bOK_Click(object sender, System.EventArgs e) {
            // Example: with the second command selected, function ends up as ["1"]. GetFunction
            // then returns this same list.
            function.Clear();
            if (lstcmds.SelectedItem == null) {
                function.Add("0");
            } else {
                function.Add(lstcmds.SelectedIndex.ToString());
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        public List<string> GetFunction() {
            return function;
        }
    }
}
