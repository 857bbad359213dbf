using System.Windows.Forms;

namespace cyraRa {
    public partial class ContactsWizard {
        private ListBox lstcmds, lstResults, lstValues;
        private TextBox txtCustomCommand;
        private Label lblCount, lblContactStatus;
        private ComboBox comParamType, comTag;
        private CheckBox cbGetDeleted, cbIncludeCount, cbIncludeDetails, chkUseSharedKey;

        private void InitializeComponent() {
            comTag = new ComboBox();
            lblContactStatus = new Label { Text = "Contact status" };
            cbGetDeleted = new CheckBox { Text = "Deleted contacts" };
            cbIncludeCount = new CheckBox { Text = "Include count" };
            cbIncludeDetails = new CheckBox { Text = "Include details" };
            chkUseSharedKey = new CheckBox { Text = "Use shared key" };
            TemplateLayout.Build(this, "Contacts", out lstcmds, out txtCustomCommand, out lstResults, out lblCount, out comParamType, out lstValues,
                new Control[] { comTag, lblContactStatus, cbGetDeleted, cbIncludeCount, cbIncludeDetails, chkUseSharedKey },
                lstcmds_SelectedIndexChanged, comParamType_SelectedIndexChanged, bRefresh_Click, bSelect_Click, bAdd_Click, bRemove_Click, bOK_Click);
            Load += ContactsWizard_Load;
        }
    }
}
