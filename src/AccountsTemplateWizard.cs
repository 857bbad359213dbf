/*
 * Dialog for choosing or composing an accounts query command and handing the choice back to the
 * caller as a position. The constructor fills the filter drop-downs from lookup queries run
 * through the connector. The Load handler copies the caller's command list into lstcmds, and a
 * selection change or Refresh reruns the selected command to preview its records. Adding, removing
 * or building a command from a filter edits lstcmds and the shared function list together, so
 * their positions match. bOK then replaces the list's contents with the selected position, and
 * GetFunction returns that same list instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyraRa {
    public partial class AccountsTemplateWizard : Form {
        
        /// <summary>
        /// Set only by SetProMode, which gives every filter control the same Enabled state.
        /// </summary>
        bool promode;
        cyraRa connector;
        /// <summary>
        /// The caller's list, held by reference. Commands are added and removed here in step with
        /// lstcmds, and bOK overwrites it, so the caller sees every change.
        /// </summary>
        List<string> function;

        /// <summary>
        /// Fixed status names for cbxAccountStatus. This is the one drop-down that is not filled
        /// from a server reply.
        /// </summary>
        string[] allstatus = new string[] { "registered", "invited", "unverified", "active", "not invited", "unverified invited", "disabled" };
        /// <summary>
        /// Each lookup path is sent as "GET " plus the path, both when the drop-downs are filled
        /// and when comParamType lists values. This class never fills in the {!datacenter} token;
        /// RunFunctionAccounts receives the text exactly as written.
        /// </summary>
        const string statusquery = "common/system_statuses?datacenter={!datacenter}";
        static string account_managersquery = "common/account_managers?datacenter={!datacenter}";
        static string systemvariablesquery = "common/system_variables?datacenter={!datacenter}";
        static string dependencywidgetsquery = "common/dependency_widgets?datacenter={!datacenter}";
        static string systemwidgetsquery = "common/system_widgets?datacenter={!datacenter}";
        static string usagesquery = "common/usages?datacenter={!datacenter}";

        /// <summary>
        /// XMLGet runs during construction, so the lookup queries reach the connector before the
        /// form is shown and before any SetProMode call.
        /// </summary>
        public AccountsTemplateWizard(cyraRa c, List<string> f) {
            InitializeComponent();
            connector = c;
            function = f;

            XMLGet();
        }

        // PRO MODE ==============================================

        public void SetProMode(bool enabled = false) {
            promode = enabled;

            // Every filter control, including the status label, follows the one flag. When it is
            // false they can't be used.
            lblStatus.Enabled = promode;
            comStatus.Enabled = promode;
            cbxAccountStatus.Enabled = promode;
            cbxAccountManager.Enabled = promode;
            cbxSystemVariable.Enabled = promode;
            cbxDependencyWidget.Enabled = promode;
            cbxSystemWidget.Enabled = promode;
            cbxUsage.Enabled = promode;

            chkUseSharedKey.Enabled = promode;
        }

        // GENERIC HTTP ==========================================

        void XMLGet() {
            // Each drop-down gets a blank first entry, so index 0 means no filter;
            // comStatus_SelectedIndexChanged depends on this by adding a status only when
            // SelectedIndex > 0. ReturnInColumn turns the two-dimensional reply into the items to
            // add. A reply that is not an object[,] throws InvalidCastException out of the
            // constructor.
            comStatus.Items.Add("");
            comStatus.Items.AddRange(connector.ReturnInColumn((object[,])connector.RunFunctionAccounts("GET " + statusquery)));
            cbxAccountStatus.Items.Add("");
            cbxAccountStatus.Items.AddRange(allstatus);
            cbxAccountManager.Items.Add("");
            cbxAccountManager.Items.AddRange(connector.ReturnInColumn((object[,])connector.RunFunctionAccounts("GET " + account_managersquery)));
            cbxSystemVariable.Items.Add("");
            cbxSystemVariable.Items.AddRange(connector.ReturnInColumn((object[,])connector.RunFunctionAccounts("GET " + systemvariablesquery)));
            cbxDependencyWidget.Items.Add("");
            cbxDependencyWidget.Items.AddRange(connector.ReturnInColumn((object[,])connector.RunFunctionAccounts("GET " + dependencywidgetsquery)));
            cbxSystemWidget.Items.Add("");
            cbxSystemWidget.Items.AddRange(connector.ReturnInColumn((object[,])connector.RunFunctionAccounts("GET " + systemwidgetsquery)));
            cbxUsage.Items.Add("");
            cbxUsage.Items.AddRange(connector.ReturnInColumn((object[,])connector.RunFunctionAccounts("GET " + usagesquery)));
        }

        // ACCOUNTS ==============================================

        private void AccountsTemplateWizard_Load(object sender, System.EventArgs e) {
            // Copies the caller's commands in order, so position n in lstcmds matches function[n].
            // SetSelected(0, true) needs at least one entry and throws ArgumentOutOfRangeException
            // on an empty list.
            foreach (string line in function) {
                lstcmds.Items.Add(line);
            }
            lstcmds.SetSelected(0, true);
            RefreshResults();
        }

        /// <summary>
        /// With no selection it falls back to "GET ". Any exception, including a reply that is not
        /// an object[], empties the result list and sets the count to 0.
        /// </summary>
        private void RefreshResults() {
            try {
                object[] res;
                // The command box is set before the call, so after a failure it still shows the
                // command that failed.
                if (lstcmds.SelectedItem == null) {
                    txtCustomCommand.Text = "GET ";
                    res = (object[])connector.RunFunctionAccounts("GET ");
                }
                else {
                    txtCustomCommand.Text = lstcmds.SelectedItem.ToString();
                    res = (object[])connector.RunFunctionAccounts(lstcmds.SelectedItem.ToString());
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
            // Copies a preview record's text into the command box, where it can be edited and then
            // added with bAdd.
            if (lstResults.SelectedItem != null) {
                txtCustomCommand.Text = lstResults.SelectedItem.ToString();
            }
        }

        private void comStatus_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Example: choosing status "X" at index 2 gives "GET accounts?select=status:X", and
            // the blank entry at index 0 gives "GET accounts?". Every change appends and selects a
            // new command, even one equal to an existing entry.
            string sql = "GET accounts?";
            if (comStatus.SelectedIndex > 0) {
                sql += "select=status:" + comStatus.SelectedItem.ToString();
            }
            txtCustomCommand.Text = sql;
            function.Add(sql);
            lstcmds.Items.Add(sql);
            lstcmds.SetSelected(lstcmds.Items.Count - 1, true);
        }

        private void bRemove_Click(object sender, System.EventArgs e) {
            // The "GET " entry can't be removed. Both removals drop the first entry whose text
            // equals the selection, so duplicate commands stay in step between function and
            // lstcmds.
            if (lstcmds.SelectedItem != null) {
                if (lstcmds.SelectedItem.ToString() != "GET ") {
                    function.Remove(lstcmds.SelectedItem.ToString());
                    lstcmds.Items.Remove(lstcmds.SelectedItem);
                }
            }
        }

        private void bAdd_Click(object sender, System.EventArgs e) {
            // Empty text is ignored, but text made only of spaces is added as is. The new command
            // becomes the selection that bOK would report.
            if (txtCustomCommand.Text.Length > 0) {
                function.Add(txtCustomCommand.Text);
                lstcmds.Items.Add(txtCustomCommand.Text);
                lstcmds.SetSelected(lstcmds.Items.Count - 1, true);
            }
        }

        private void comParamType_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Does nothing until a preview record is selected. Index 0, or no selection (-1),
            // lists only "ALL". Each named type lists "ALL" first, preselected, and then the first
            // column of the matching lookup query.
            if (lstResults.SelectedItem != null) {
                lstValues.Items.Clear();
                if (comParamType.SelectedIndex < 1) {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                } else if (comParamType.SelectedItem.ToString() == "Account Status") {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                    // The lookup query runs again on every change, so the values come from the
                    // current reply, not from the drop-downs filled at construction. Each cell is
                    // cast to string, so a non-string cell throws InvalidCastException.
                    object[,] resultsarray = (object[,])connector.RunFunctionAccounts("GET " + statusquery);
                    string[] resultsAsStatus = new string[resultsarray.GetLength(0)];
                    for (int j = 0; j < resultsarray.GetLength(0); j++) {
                        resultsAsStatus[j] = (string)resultsarray[j, 0];
                        lstValues.Items.Add(resultsAsStatus[j]);
                    }
                } else if (comParamType.SelectedItem.ToString() == "Account Manager") {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                    object[,] resultsarray = (object[,])connector.RunFunctionAccounts("GET " + account_managersquery);
                    string[] resultsAsManager = new string[resultsarray.GetLength(0)];
                    for (int j = 0; j < resultsarray.GetLength(0); j++) {
                        resultsAsManager[j] = (string)resultsarray[j, 0];
                        lstValues.Items.Add(resultsAsManager[j]);
                    }
                } else if (comParamType.SelectedItem.ToString() == "System Variable") {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                    object[,] resultsarray = (object[,])connector.RunFunctionAccounts("GET " + systemvariablesquery);
                    string[] resultsAsVariable = new string[resultsarray.GetLength(0)];
                    for (int j = 0; j < resultsarray.GetLength(0); j++) {
                        resultsAsVariable[j] = (string)resultsarray[j, 0];
                        lstValues.Items.Add(resultsAsVariable[j]);
                    }
                } else if (comParamType.SelectedItem.ToString() == "Dependency Widget") {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                    object[,] resultsarray = (object[,])connector.RunFunctionAccounts("GET " + dependencywidgetsquery);
                    string[] resultsAsWidget = new string[resultsarray.GetLength(0)];
                    for (int j = 0; j < resultsarray.GetLength(0); j++) {
                        resultsAsWidget[j] = (string)resultsarray[j, 0];
                        lstValues.Items.Add(resultsAsWidget[j]);
                    }
                } else if (comParamType.SelectedItem.ToString() == "System Widget") {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                    object[,] resultsarray = (object[,])connector.RunFunctionAccounts("GET " + systemwidgetsquery);
                    string[] resultsAsWidget = new string[resultsarray.GetLength(0)];
                    for (int j = 0; j < resultsarray.GetLength(0); j++) {
                        resultsAsWidget[j] = (string)resultsarray[j, 0];
                        lstValues.Items.Add(resultsAsWidget[j]);
                    }
                } else if (comParamType.SelectedItem.ToString() == "Usage") {
                    int added = lstValues.Items.Add("ALL");
                    lstValues.SetSelected(added, true);
                    object[,] resultsarray = (object[,])connector.RunFunctionAccounts("GET " + usagesquery);
                    string[] resultsAsUsage = new string[resultsarray.GetLength(0)];
                    for (int j = 0; j < resultsarray.GetLength(0); j++) {
                        resultsAsUsage[j] = (string)resultsarray[j, 0];
                        lstValues.Items.Add(resultsAsUsage[j]);
                    }
                }
            }
        }

        private void bOK_Click(object sender, System.EventArgs e) {
            // The command list is replaced by a single entry: the selected position as text, or
            // "0" when nothing is selected. Example: with the third command selected, function
            // becomes ["2"].
            function.Clear();
            if (lstcmds.SelectedItem == null) {
                function.Add("0");
            } else {
                function.Add(lstcmds.SelectedIndex.ToString());
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns the list passed to the constructor, so after bOK it holds only the position
        /// string.
        /// </summary>
        public List<string> GetFunction() {
            return function;
        }
    }
}
