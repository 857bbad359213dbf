using System.Windows.Forms;

namespace cyraRa {
    public partial class CampaignsWizard {
        private ListBox lstcmds, lstResults, lstValues;
        private TextBox txtCustomCommand;
        private Label lblCount, lblCampaignStatus;
        private ComboBox comParamType, cbxCampaignStatus;

        private void InitializeComponent() {
            lblCampaignStatus = new Label { Text = "Campaign status" };
            cbxCampaignStatus = new ComboBox();
            cbxCampaignStatus.SelectedIndexChanged += cbxCampaignStatus_SelectedIndexChanged;
            TemplateLayout.Build(this, "Campaigns", out lstcmds, out txtCustomCommand, out lstResults, out lblCount, out comParamType, out lstValues,
                new Control[] { lblCampaignStatus, cbxCampaignStatus },
                lstcmds_SelectedIndexChanged, comParamType_SelectedIndexChanged, bRefresh_Click, bSelect_Click, bAdd_Click, bRemove_Click, bOK_Click);
            Load += CampaignsWizard_Load;
        }
    }
}
