/*
 * Dialog for choosing an email campaign query command, with every query sent through
 * RunFunctionCampaigns. The constructor fills cbxCampaignStatus from a grouped status query, and
 * Load copies the caller's commands into lstcmds. A selection change or Refresh reruns the chosen
 * command as a preview in lstResults. Commands are added and removed in lstcmds and the shared
 * function list together, and bOK replaces that list with the selected position.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyraRa {
    public partial class CampaignsWizard : Form {
        
        bool promode;
        cyraRa connector;
        List<string> function;

        /// <summary>
        /// Sent as is, with no "GET " prefix added. It asks for current_status grouped by status,
        /// so the first column of each row holds one status.
        /// </summary>
        const string statusquery = "GET emails/activities?JSON&select=current_status&group_by=current_status";

        public CampaignsWizard(cyraRa c, List<string> f) {
            InitializeComponent();
            connector = c;
            function = f;

            XMLGet();
        }

        // PRO MODE ==============================================

        public void SetProMode(bool enabled = false) {
            promode = enabled;

            lblCampaignStatus.Enabled = promode;
            cbxCampaignStatus.Enabled = promode;
        }

        // GENERIC HTTP ==========================================

        void XMLGet() {
            // A blank first entry makes index 0 mean no status filter. The reply must be an
            // object[,]; any other type throws out of the constructor.
            object[,] resultsarray = (object[,])connector.RunFunctionCampaigns(statusquery);
            cbxCampaignStatus.Items.Add("");
            for (int j = 0; j < resultsarray.GetLength(0); j++) {
                cbxCampaignStatus.Items.Add(resultsarray[j, 0]);
            }
        }

        // CAMPAIGNS ==============================================

        private void CampaignsWizard_Load(object sender, System.EventArgs e) {
            // Needs at least one command, because SetSelected(0, true) throws
            // ArgumentOutOfRangeException on an empty list.
            foreach (string line in function) {
                lstcmds.Items.Add(line);
            }
            lstcmds.SetSelected(0, true);
            RefreshResults();
        }

        /// <summary>
        /// The fallback command "GET emails" is also the entry that bRemove refuses to delete. On
        /// any exception the result list is emptied and the count is set to 0.
        /// </summary>
        private void RefreshResults() {
            try {
                object[] res;
                if (lstcmds.SelectedItem == null) {
                    txtCustomCommand.Text = "GET emails";
                    res = (object[])connector.RunFunctionCampaigns("GET emails");
                }
                else {
                    txtCustomCommand.Text = lstcmds.SelectedItem.ToString();
                    res = (object[])connector.RunFunctionCampaigns(lstcmds.SelectedItem.ToString());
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
            // Puts a preview record's text into the command box so it can be edited before bAdd.
            if (lstResults.SelectedItem != null) {
                txtCustomCommand.Text = lstResults.SelectedItem.ToString();
            }
        }

        private void bRemove_Click(object sender, System.EventArgs e) {
            if (lstcmds.SelectedItem != null) {
                if (lstcmds.SelectedItem.ToString() != "GET emails") {
                    function.Remove(lstcmds.SelectedItem.ToString());
                    lstcmds.Items.Remove(lstcmds.SelectedItem);
                }
            }
        }

        private void bAdd_Click(object sender, System.EventArgs e) {
            // Empty text is not added. The new entry goes to the end of both lists and is
            // selected.
            if (txtCustomCommand.Text.Length > 0) {
                function.Add(txtCustomCommand.Text);
                lstcmds.Items.Add(txtCustomCommand.Text);
                lstcmds.SetSelected(lstcmds.Items.Count - 1, true);
            }
        }

        private void cbxCampaignStatus_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Example: status "X" at index 1 or higher gives "GET emails?select=status:X", and the
            // blank entry gives "GET emails". Every change appends and selects a new command, even
            // a repeat.
            string sql = "GET emails";
            if (cbxCampaignStatus.SelectedIndex > 0) {
                sql += "?select=status:" + cbxCampaignStatus.SelectedItem.ToString();
            }
            txtCustomCommand.Text = sql;
            function.Add(sql);
            lstcmds.Items.Add(sql);
            lstcmds.SetSelected(lstcmds.Items.Count - 1, true);
        }

        private void comParamType_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (lstResults.SelectedItem != null) {
                lstValues.Items.Clear();
                // Only the "ALL" branch exists here, so any other parameter type leaves lstValues
                // empty after the Clear.
                if (comParamType.SelectedIndex < 1) {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                }
            }
        }

        private void bOK_Click(object sender, System.EventArgs e) {
            // The list is reused for the result: its contents become the selected position as
            // text, or "0" when nothing is selected.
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
