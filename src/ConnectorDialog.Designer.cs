using System.Drawing;
using System.Windows.Forms;

namespace cyraRa {
    public partial class ConnectorDialog {
        private TabControl tabControl1;
        private TextBox txtAccount, txtContact, txtCampaign;
        private ListBox lstAccount, lstContact, lstCampaign;
        private Button bAccount, bContact, bCampaign;

        private void InitializeComponent() {
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            txtAccount = new TextBox { Text = accountsquery };
            txtContact = new TextBox { Text = contactsquery };
            txtCampaign = new TextBox { Text = campaignsquery };
            lstAccount = new ListBox();
            lstContact = new ListBox();
            lstCampaign = new ListBox();
            bAccount = new Button { Text = "OK", Enabled = false };
            bContact = new Button { Text = "OK", Enabled = false };
            bCampaign = new Button { Text = "OK", Enabled = false };
            lstAccount.DoubleClick += lstAccount_DoubleClick;
            lstContact.DoubleClick += lstContact_DoubleClick;
            lstCampaign.DoubleClick += lstCampaign_DoubleClick;
            bAccount.Click += bAccount_Click;
            bContact.Click += bContact_Click;
            bCampaign.Click += bCampaign_Click;
            AddPage("Accounts", txtAccount, lstAccount, bAccount);
            AddPage("Contacts", txtContact, lstContact, bContact);
            AddPage("Campaigns", txtCampaign, lstCampaign, bCampaign);
            Button bSettingsRequery = new Button { Text = "Requery", Dock = DockStyle.Bottom };
            bSettingsRequery.Click += bSettingsRequery_Click;
            Controls.Add(tabControl1);
            Controls.Add(bSettingsRequery);
            Load += ConnectorDialog_Load;
            ClientSize = new Size(400, 330);
            Text = "Connector";
        }

        /// <summary>
        /// One tab a query: its text, the list it fills and the OK button.
        /// </summary>
        private void AddPage(string title, TextBox query, ListBox list, Button ok) {
            TabPage page = new TabPage(title);
            query.SetBounds(8, 8, 300, 20);
            list.SetBounds(8, 34, 370, 210);
            ok.SetBounds(303, 250, 75, 23);
            page.Controls.AddRange(new Control[] { query, list, ok });
            tabControl1.TabPages.Add(page);
        }
    }
}
