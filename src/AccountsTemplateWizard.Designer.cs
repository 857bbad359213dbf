using System.Windows.Forms;

namespace cyraRa {
    public partial class AccountsTemplateWizard {
        private ListBox lstcmds, lstResults, lstValues;
        private TextBox txtCustomCommand;
        private Label lblCount, lblStatus;
        private ComboBox comStatus, comParamType, cbxAccountStatus, cbxAccountManager, cbxSystemVariable, cbxDependencyWidget, cbxSystemWidget, cbxUsage;
        private CheckBox chkUseSharedKey;

        private void InitializeComponent() {
            lblStatus = new Label { Text = "Status" };
            comStatus = new ComboBox();
            cbxAccountStatus = new ComboBox();
            cbxAccountManager = new ComboBox();
            cbxSystemVariable = new ComboBox();
            cbxDependencyWidget = new ComboBox();
            cbxSystemWidget = new ComboBox();
            cbxUsage = new ComboBox();
            chkUseSharedKey = new CheckBox { Text = "Use shared key" };
            comStatus.SelectedIndexChanged += comStatus_SelectedIndexChanged;
            TemplateLayout.Build(this, "Accounts", out lstcmds, out txtCustomCommand, out lstResults, out lblCount, out comParamType, out lstValues,
                new Control[] { lblStatus, comStatus, cbxAccountStatus, cbxAccountManager, cbxSystemVariable, cbxDependencyWidget, cbxSystemWidget, cbxUsage, chkUseSharedKey },
                lstcmds_SelectedIndexChanged, comParamType_SelectedIndexChanged, bRefresh_Click, bSelect_Click, bAdd_Click, bRemove_Click, bOK_Click);
            comParamType.Items.AddRange(new object[] { "Account Status", "Account Manager", "System Variable", "Dependency Widget", "System Widget", "Usage" });
            Load += AccountsTemplateWizard_Load;
        }
    }
}
