using System.Windows.Forms;

namespace cyraRa {
    public partial class OtherWizard {
        private ListBox lstcmds, lstResults, lstValues;
        private TextBox txtCustomCommand;
        private Label lblCount;
        private ComboBox comParamType;

        private void InitializeComponent() {
            TemplateLayout.Build(this, "Other", out lstcmds, out txtCustomCommand, out lstResults, out lblCount, out comParamType, out lstValues,
                new Control[0], lstcmds_SelectedIndexChanged, comParamType_SelectedIndexChanged, bRefresh_Click, bSelect_Click, bAdd_Click, bRemove_Click, bOK_Click);
            Load += OtherWizard_Load;
        }
    }
}
