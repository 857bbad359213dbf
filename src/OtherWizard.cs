/*
 * Dialog for choosing a free-form query command sent through RunFunctionOther. It has the same
 * command-list and preview flow as the other wizards but no lookup drop-downs. Load copies the
 * caller's commands into lstcmds, and selecting or refreshing reruns the selected command. bOK
 * replaces the shared function list with the selected position, which GetFunction returns.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyraRa {
    public partial class OtherWizard : Form {
        
        bool promode;
        cyraRa connector;
        List<string> function;

        public OtherWizard(cyraRa c, List<string> f) {
            InitializeComponent();
            connector = c;
            function = f;

            XMLGet();
        }

        // PRO MODE ==============================================

        public void SetProMode(bool enabled = false) {
            promode = enabled;
        }

        // GENERIC HTTP ==========================================

        void XMLGet() {
        }

        // OTHER ==============================================

        private void OtherWizard_Load(object sender, System.EventArgs e) {
            foreach (string line in function) {
                lstcmds.Items.Add(line);
            }
            // An empty command list makes SetSelected(0, true) throw ArgumentOutOfRangeException.
            lstcmds.SetSelected(0, true);
            RefreshResults();
        }

        /// <summary>
        /// Unlike the other wizards, the call runs before the command box is updated. If it throws,
        /// the box keeps its earlier text, the result list is emptied and the count shows 0.
        /// </summary>
        private void RefreshResults() {
            try {
                object[] res;
                if (lstcmds.SelectedItem == null) {
                    res = (object[])connector.RunFunctionOther("GET");
                    txtCustomCommand.Text = "GET ";
                }
                else {
                    txtCustomCommand.Text = lstcmds.SelectedItem.ToString();
                    res = (object[])connector.RunFunctionOther(lstcmds.SelectedItem.ToString());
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
            // Puts a preview record's text into the command box so it can be edited and added.
            if (lstResults.SelectedItem != null) {
                txtCustomCommand.Text = lstResults.SelectedItem.ToString();
            }
        }

        private void bRemove_Click(object sender, System.EventArgs e) {
            if (lstcmds.SelectedItem != null) {
                // Only an entry equal to "GET ", the text the fallback writes to the command box,
                // is protected from removal.
                if (lstcmds.SelectedItem.ToString() != "GET ") {
                    function.Remove(lstcmds.SelectedItem.ToString());
                    lstcmds.Items.Remove(lstcmds.SelectedItem);
                }
            }
        }

        private void bAdd_Click(object sender, System.EventArgs e) {
            // Empty text is not added. The new command becomes the selection that bOK would
            // report.
            if (txtCustomCommand.Text.Length > 0) {
                function.Add(txtCustomCommand.Text);
                lstcmds.Items.Add(txtCustomCommand.Text);
                lstcmds.SetSelected(lstcmds.Items.Count - 1, true);
            }
        }

        private void comParamType_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (lstResults.SelectedItem != null) {
                lstValues.Items.Clear();
                if (comParamType.SelectedIndex < 1) {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                }  
            }
        }

        private void bOK_Click(object sender, System.EventArgs e) {
            // The shared list is cleared and refilled with the selected position, or "0" when
            // nothing is selected.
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
