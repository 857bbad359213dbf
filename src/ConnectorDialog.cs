/*
 * Dialog with one tab each for accounts, contacts and campaigns, listing the records the connector
 * returns for the command in each tab's text box. Before running a tab's query, XMLGet stores that
 * tab's value under a brace-wrapped key in the connector's shared _variables. The requery button
 * clears those keys so the next XMLGet fetches them again. Picking a record by double-click or by
 * its button replaces the function list with the tab number and the record text, and Load reads
 * the first entry of a passed-in list to reopen that tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyraRa {
    /// <summary>
    /// Example Excel-DNA ConnectorDialog class.
    /// Limitation: Connector modifications using this ConnectorDialog class must be Excel-DNA Add-Ins (.xll), not Visual Studio Tools for Office (VSTO) Add-Ins, or 
    /// Managed COM Add-Ins (.dll or .vsto).
    /// </summary>
    public partial class ConnectorDialog : Form {

        bool promode;
        cyraRa connector;
        /// <summary>
        /// Shared with the caller. On Load its first entry selects the tab; on a pick its contents
        /// become the tab number and the chosen record.
        /// </summary>
        List<string> function;

        const string accountsquery = "GET accounts";
        const string contactsquery = "GET contacts/{id}";
        const string campaignsquery = "GET emails/{id}";

        public ConnectorDialog(cyraRa c, List<string> f) {
            InitializeComponent();
            connector = c;
            function = f;

            // This runs before the caller can call SetProMode, so the first fill always takes the
            // non-pro branches of XMLGet.
            XMLGet();
        }

        // PRO MODE ==============================================

        public void SetProMode(bool enabled = false) {
            promode = enabled;

            // Pro mode makes the three command boxes editable; otherwise they are read-only.
            txtAccount.ReadOnly = !promode;
            txtContact.ReadOnly = !promode;
            txtCampaign.ReadOnly = !promode;
        }

        // GENERIC HTTP ==========================================

        private void XMLGet(bool recalculate = false) {
            try {
                object value;
                // In pro mode the box text is added with Dictionary.Add, which throws if the key
                // already exists, and XMLGet then ends in the catch below. Without pro mode the
                // key is added only when it is missing, with a value looked up in the
                // configuration by the box text.
                if (promode) {
                    value = txtAccount.Text;
                    connector._variables.Add("{account}", value);
                }
                else if (!connector._variables.ContainsKey("{account}")) {
                    connector._variables.Add("{account}", value = connector.getConnectorConfigInfo(txtAccount.Text));
                }
                // The reply must be an object[]. Each tab's button is enabled only after its list
                // is filled, so a failure stops the later tabs from being refreshed.
                object result = connector.RunFunctionAccounts(txtAccount.Text);
                lstAccount.Items.Clear();
                lstAccount.Items.AddRange((object[])result);
                bAccount.Enabled = true;

                if (promode) {
                    value = txtContact.Text;
                    connector._variables.Add("{contact}", value);
                }
                else if (!connector._variables.ContainsKey("{contact}")) {
                    connector._variables.Add("{contact}", value = connector.getConnectorConfigInfo(txtContact.Text));
                }
                result = connector.RunFunctionContacts(txtContact.Text);
                lstContact.Items.Clear();
                lstContact.Items.AddRange((object[])result);
                bContact.Enabled = true;

                if (promode) {
                    value = txtCampaign.Text;
                    connector._variables.Add("{campaign}", value);
                }
                else if (!connector._variables.ContainsKey("{campaign}")) {
                    connector._variables.Add("{campaign}", value = connector.getConnectorConfigInfo(txtCampaign.Text));
                }
                result = connector.RunFunctionCampaigns(txtCampaign.Text);
                lstCampaign.Items.Clear();
                lstCampaign.Items.AddRange((object[])result);
                bCampaign.Enabled = true;
            }
            catch (Exception ex) {
                // Any failure in the three steps is reported in one message box, and the lists
                // filled before it keep their new items.
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        // TABULATION ============================================

        private void ConnectorDialog_Load(object sender, System.EventArgs e) {
            if (function.Count > 0) {
                // Int32.Parse throws on a first entry that isn't a number. The pick handlers write
                // "0" for accounts, "1" for contacts and "2" for campaigns, so a returned list
                // reopens the tab it came from.
                tabControl1.SelectedIndex = Int32.Parse(function[0]);
            }
        }

        // SETTINGS ==============================================

        private void bSettingsRequery_Click(object sender, System.EventArgs e) {
            // Each key is removed only when present, so a requery works however many keys were
            // set, and the Add calls in XMLGet then never find an existing key.
            if (connector._variables.ContainsKey("{accounts}")) {
                connector._variables.Remove("{accounts}");
            }

            if (connector._variables.ContainsKey("{contacts}")) {
                connector._variables.Remove("{contacts}");
            }

            if (connector._variables.ContainsKey("{campaigns}")) {
                connector._variables.Remove("{campaigns}");
            }

            if (connector._variables.ContainsKey("{account}")) {
                connector._variables.Remove("{account}");
            }

            if (connector._variables.ContainsKey("{contact}")) {
                connector._variables.Remove("{contact}");
            }

            if (connector._variables.ContainsKey("{campaign}")) {
                connector._variables.Remove("{campaign}");
            }

            if (connector._variables.ContainsKey("{datacenter}")) {
                connector._variables.Remove("{datacenter}");
            }

            XMLGet(true);
        }

        // LISTBOXES =============================================

        private void lstAccount_DoubleClick(object sender, EventArgs e) {
            if (lstAccount.SelectedItem != null) {
                // Gives the same result as bAccount_Click: "0" for the accounts tab, followed by
                // the record text.
                function.Clear();
                function.Add("0");
                function.Add(lstAccount.SelectedItem.ToString());
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void lstContact_DoubleClick(object sender, EventArgs e) {
            if (lstContact.SelectedItem != null) {
                function.Clear();
                function.Add("1");
                function.Add(lstContact.SelectedItem.ToString());
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void lstCampaign_DoubleClick(object sender, EventArgs e) {
            if (lstCampaign.SelectedItem != null) {
                function.Clear();
                function.Add("2");
                function.Add(lstCampaign.SelectedItem.ToString());
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        // OK BUTTONS ============================================

        private void bAccount_Click(object sender, System.EventArgs e) {
            if (lstAccount.SelectedItem != null) {
                function.Clear();
                function.Add("0");
                function.Add(lstAccount.SelectedItem.ToString());
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void bContact_Click(object sender, System.EventArgs e) {
            if (lstContact.SelectedItem != null) {
                function.Clear();
                function.Add("1");
                function.Add(lstContact.SelectedItem.ToString());
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void bCampaign_Click(object sender, System.EventArgs e) {
            if (lstCampaign.SelectedItem != null) {
                function.Clear();
                function.Add("2");
                function.Add(lstCampaign.SelectedItem.ToString());
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        // RETURN FUNCTION =======================================

        public List<string> GetFunction() {
            return function;
        }
    }
}
