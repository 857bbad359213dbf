/*
 * Dialog that manages the connector's stored accounts and signs new ones in through an embedded
 * browser. The list shows account names from the connector's configuration, and Button_Click
 * handles every button by comparing its Tag with strings loaded through StartupGuard. Signing in
 * switches to the browser page and builds the authorize address. When the browser reaches the
 * redirect address, the returned code is exchanged for a token that is saved under the name typed
 * in textBox3. Choosing an account sets DialogResult to OK and leaves a four-entry list that
 * GetFunction returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SecurityBootstrap;

namespace cyraRa
{
    internal partial class AccountsWizard : Form
    {
        /// <summary>
        /// Each constructor loads these endpoint and client values through StartupGuard. loginStep1
        /// and webBrowser1_DocumentCompleted read them.
        /// </summary>
        private string redirect_uri;
        private string client_id;
        private string client_secret;
        private string authorize_uri;
        private string access_token_uri;
        private cyraRa _aeConnector;
        /// <summary>
        /// Stays null until BuildFunctionAndClose fills it, so GetFunction returns null unless an
        /// account was chosen.
        /// </summary>
        private List<string> _function;
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button button2;
        private Button button1;
        private ListBox listBox1;
        private TabPage tabPage2;
        private WebBrowser webBrowser1;
        private Label topsubtext1;
        private Panel toppanel1;
        private Label toptext1;
        private Label toptitle1;
        private Button Finish1;
        private Button help1;
        private Button button3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private TextBox textBox2;
        private Label label1;
        private TextBox textBox1;
        private Button button4;
        private Label label3;
        private Label label4;
        private Button button5;
        private Label label2;
        private TextBox textBox3;

        internal AccountsWizard(cyraRa ae, List<string> function)
          : base()
        {
          this.redirect_uri = StartupGuard.LoadEncryptedString(72532);
          this.client_id = StartupGuard.LoadEncryptedString(72620);
          this.client_secret = StartupGuard.LoadEncryptedString(72672);
          this.authorize_uri = StartupGuard.LoadEncryptedString(72724);
          this.access_token_uri = StartupGuard.LoadEncryptedString(72862);
          this._aeConnector = ae;
          this.InitializeComponent();
          // Cancel is the default result, so closing the window by any route other than
          // BuildFunctionAndClose reports Cancel to the caller.
          this.DialogResult = DialogResult.Cancel;
          this.populateListBox1();
          // The shared key read from the configuration fills textBox1 only when it differs from
          // the connector's _shared_api_key value.
          string shared_api_key = this._aeConnector.getConnectorConfigInfo(StartupGuard.LoadEncryptedString(72972));
          if (shared_api_key != ae._shared_api_key)
            this.textBox1.Text = shared_api_key;
          if (function == null)
            return;
          // button5 starts disabled in InitializeComponent. It is enabled here only when a
          // function list is passed in; the one-argument constructor leaves it disabled.
          this.button5.Enabled = true;
        }

        internal AccountsWizard(cyraRa ae)
            : base()
        {
            this.redirect_uri = StartupGuard.LoadEncryptedString(72988);
            this.client_id = StartupGuard.LoadEncryptedString(73076);
            this.client_secret = StartupGuard.LoadEncryptedString(73128);
            this.authorize_uri = StartupGuard.LoadEncryptedString(73180);
            this.access_token_uri = StartupGuard.LoadEncryptedString(73318);
            this._aeConnector = ae;
            this.InitializeComponent();
            this.DialogResult = DialogResult.Cancel;
            this.populateListBox1();
            // The same set-up as the two-argument constructor, except that button5 is never
            // enabled.
            string shared_api_key = ae.getConnectorConfigInfo(StartupGuard.LoadEncryptedString(73428));
            if (shared_api_key != ae._shared_api_key)
                this.textBox1.Text = shared_api_key;
        }

        internal List<string> GetFunction()
        {
            return this._function;
        }

        internal void SetProMode(bool enabled)
        {
        }

        /// <summary>
        /// Removes every page and then adds back only tp, so the control holds one page at a time;
        /// this is how the dialog moves between the account list and the browser. Removal runs from
        /// the last index down, so each RemoveAt index stays valid.
        /// </summary>
        private void tab(TabControl tc, TabPage tp)
        {
            for (int index = tc.TabPages.Count - 1; index >= 0; --index)
                tc.TabPages.RemoveAt(index);
            tc.Controls.Add(tp);
            tp.Text = StartupGuard.LoadEncryptedString(73444);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // The sender's Tag selects the action. A sender without a Tag throws
            // NullReferenceException here.
            string str = ((Control)sender).Tag.ToString();
            if (str.Equals(StartupGuard.LoadEncryptedString(73468)))
            {
                this.Close();
            }
            else if (str.Equals(StartupGuard.LoadEncryptedString(73484)))
            {
                // Opens the help window modelessly with the connector's trackingkey, and the
                // wizard stays open.
                aeHelp help = new aeHelp(StartupGuard.LoadEncryptedString(73496), this._aeConnector.trackingkey);
                help.Show();
            }
            else if (str.Equals(StartupGuard.LoadEncryptedString(73522)))
            {
                this.Close();
            }
            else if (str.Equals(StartupGuard.LoadEncryptedString(73538)))
            {
                // The key is saved only when the raw text is longer than 20 characters: 20
                // characters returns silently, and 21 saves the trimmed text. The length test
                // counts surrounding spaces that Trim removes afterwards.
                if (this.textBox1.Text.Length <= 20)
                    return;
                this._aeConnector.updateConnectorConfig(StartupGuard.LoadEncryptedString(73550), this.textBox1.Text.Trim());
                this.label3.Text = StartupGuard.LoadEncryptedString(73566);
            }
            else if (str.Equals(StartupGuard.LoadEncryptedString(73580)))
            {
                this.loginStep1();
            }
            else if (str.Equals(StartupGuard.LoadEncryptedString(73590)))
            {
                // Deletes the selected account from the configuration and then rebuilds the list
                // from it.
                if (this.listBox1.SelectedItem == null)
                    return;
                string account = this.listBox1.SelectedItem.ToString();
                this._aeConnector.deleteConnectorAccount(account);
                this.populateListBox1();
            }
            else if (str.Equals(StartupGuard.LoadEncryptedString(73606)))
            {
                if (this.listBox1.SelectedItem == null)
                    return;
                string account = this.listBox1.SelectedItem.ToString();
                // An account whose name starts with the loaded prefix is not made default. The
                // list is rebuilt either way.
                if (!account.StartsWith(StartupGuard.LoadEncryptedString(73624)))
                    this._aeConnector.makeDefaultConnectorAccount(account);
                this.populateListBox1();
            }
            else if (str.Equals(StartupGuard.LoadEncryptedString(73630)))
            {
                // Holding Ctrl while clicking bypasses the list and builds the function from a
                // fixed loaded string, even when nothing is selected.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    this.BuildFunctionAndClose(StartupGuard.LoadEncryptedString(73658));
                    return;
                }
                if (this.listBox1.SelectedItem == null)
                    return;
                string account = this.listBox1.SelectedItem.ToString();
                // The selected account becomes default unless it has the prefix. When the name
                // starts with the second loaded prefix, its first character is dropped before the
                // function is built. The name is kept in account before the list is rebuilt,
                // because the rebuild clears the selection.
                if (!account.StartsWith(StartupGuard.LoadEncryptedString(73664)))
                    this._aeConnector.makeDefaultConnectorAccount(account);
                this.populateListBox1();
                if (account.StartsWith(StartupGuard.LoadEncryptedString(73670)))
                    this.BuildFunctionAndClose(account.Substring(1));
                else
                    this.BuildFunctionAndClose(account);
            }
        }

        private void populateListBox1()
        {
            // Clears the list and reloads it from getConnectorAccountList. Sorting with the
            // default string comparer makes the displayed order independent of the order in the
            // configuration.
            this.listBox1.Items.Clear();
            List<string> accountlist = new List<string>();
            foreach (string account in this._aeConnector.getConnectorAccountList())
                accountlist.Add(account);
            accountlist.Sort();
            foreach (string obj in accountlist)
                this.listBox1.Items.Add(obj);
        }

        private void BuildFunctionAndClose(string account)
        {
            // Builds a new list each time: entries 0 and 2 end with the account name, and entries
            // 1 and 3 are fixed strings. Setting DialogResult on a modal dialog closes it, so no
            // Close call is needed.
            this._function = new List<string>();
            this._function.Add(StartupGuard.LoadEncryptedString(73676) + account);
            this._function.Add(StartupGuard.LoadEncryptedString(73722));
            this._function.Add(StartupGuard.LoadEncryptedString(73780) + account);
            this._function.Add(StartupGuard.LoadEncryptedString(73808));
            this.DialogResult = DialogResult.OK;
        }

        private void LoadFunctionSettings(List<string> function)
        {
        }

        private void loginStep1()
        {
            // The browser page is shown first. The address is authorize_uri, then client_id and
            // the URL-encoded redirect_uri, each preceded by a loaded piece.
            this.tab(this.tabControl1, this.tabPage2);
            StringBuilder url = new StringBuilder();
            url.Append(this.authorize_uri);
            url.Append(StartupGuard.LoadEncryptedString(73870));
            url.Append(this.client_id);
            url.Append(StartupGuard.LoadEncryptedString(73934));
            url.Append(aeWebRequest.UrlEncode(this.redirect_uri));
            this.webBrowser1.Url = new Uri(url.ToString());
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted fires for every page the browser loads, and only a page at the
            // redirect address goes on.
            if (!this.webBrowser1.Url.ToString().StartsWith(this.redirect_uri))
                return;
            string code = (string)aeWebRequest.ParseParameter(StartupGuard.LoadEncryptedString(73966), this.webBrowser1.Url.Query);
            // When the query has no code, a second parameter is read as the error and shown in
            // label4, and the browser page stays open.
            if (string.IsNullOrEmpty(code))
            {
                string error = (string)aeWebRequest.ParseParameter(StartupGuard.LoadEncryptedString(73978), this.webBrowser1.Url.Query);
                this.label4.Text = StartupGuard.LoadEncryptedString(73992) + error;
                return;
            }
            NameValueCollection headers = new NameValueCollection();
            NameValueCollection postParameters = new NameValueCollection();
            postParameters.Add(StartupGuard.LoadEncryptedString(74010), StartupGuard.LoadEncryptedString(74034));
            postParameters.Add(StartupGuard.LoadEncryptedString(74074), this.client_id);
            postParameters.Add(StartupGuard.LoadEncryptedString(74096), this.client_secret);
            postParameters.Add(StartupGuard.LoadEncryptedString(74126), code);
            postParameters.Add(StartupGuard.LoadEncryptedString(74138), this.redirect_uri);
            // The code, client values and redirect address go to access_token_uri. A response
            // starting with the loaded error prefix is shown unchanged in label4, and processing
            // stops there.
            string response = (string)aeWebRequest.SendWebRequest(StartupGuard.LoadEncryptedString(74166), this.access_token_uri, headers, postParameters);
            if (response.StartsWith(StartupGuard.LoadEncryptedString(74178)))
            {
                this.label4.Text = response;
                return;
            }
            this.label4.Text = "";
            // If the JSON has no token, the dialog returns to the account list without saving
            // anything.
            string accessToken = (string)aeWebRequest.ParseJson(StartupGuard.LoadEncryptedString(74196), response);
            if (string.IsNullOrEmpty(accessToken))
            {
                this.tab(this.tabControl1, this.tabPage1);
                return;
            }
            // The token is stored under the trimmed name from textBox3, so that name is what
            // appears in the account list. If it is the only account, it is also made default.
            this._aeConnector.updateConnectorConfig(this.textBox3.Text.Trim(), accessToken);
            this.populateListBox1();
            if (this.listBox1.Items.Count == 1)
                this._aeConnector.makeDefaultConnectorAccount(this.listBox1.Items[0].ToString());
            this.tab(this.tabControl1, this.tabPage1);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // button2 and button3 act on the selected account, so they can be used only while
            // something is selected.
            if (this.listBox1.SelectedItem != null)
            {
                this.button2.Enabled = true;
                this.button3.Enabled = true;
            }
            else
            {
                this.button2.Enabled = false;
                this.button3.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox2 = new GroupBox();
            this.button5 = new Button();
            this.label4 = new Label();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.listBox1 = new ListBox();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.textBox2 = new TextBox();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button4 = new Button();
            this.topsubtext1 = new Label();
            this.toppanel1 = new Panel();
            this.toptext1 = new Label();
            this.toptitle1 = new Label();
            this.help1 = new Button();
            this.Finish1 = new Button();
            this.tabPage2 = new TabPage();
            this.webBrowser1 = new WebBrowser();
            this.textBox3 = new TextBox();
            this.label2 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toppanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Alignment = TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new Size(65, 1);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(0);
            this.tabControl1.Name = StartupGuard.LoadEncryptedString(74224);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(584, 562);
            this.tabControl1.TabIndex = 1;
            // tabPage1
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.topsubtext1);
            this.tabPage1.Controls.Add(this.toppanel1);
            this.tabPage1.Controls.Add(this.help1);
            this.tabPage1.Controls.Add(this.Finish1);
            this.tabPage1.Location = new Point(4, 4);
            this.tabPage1.Name = StartupGuard.LoadEncryptedString(74250);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(576, 553);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StartupGuard.LoadEncryptedString(74270);
            this.tabPage1.UseVisualStyleBackColor = true;
            // groupBox2
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox3);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.listBox1);
            this.groupBox2.Location = new Point(23, 261);
            this.groupBox2.Name = StartupGuard.LoadEncryptedString(74290);
            this.groupBox2.Size = new Size(533, 230);
            this.groupBox2.TabIndex = 116;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StartupGuard.LoadEncryptedString(74312);
            // button5
            this.button5.Enabled = false;
            this.button5.ForeColor = Color.Black;
            this.button5.Location = new Point(380, 134);
            this.button5.Margin = new Padding(3, 3, 20, 3);
            this.button5.Name = StartupGuard.LoadEncryptedString(74366);
            this.button5.Size = new Size(130, 44);
            this.button5.TabIndex = 112;
            this.button5.Tag = StartupGuard.LoadEncryptedString(74384);
            this.button5.Text = StartupGuard.LoadEncryptedString(74412);
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.Button_Click);
            // label4
            this.label4.ForeColor = Color.OrangeRed;
            this.label4.Location = new Point(363, 20);
            this.label4.Name = StartupGuard.LoadEncryptedString(74464);
            this.label4.Size = new Size(164, 70);
            this.label4.TabIndex = 111;
            // button3
            this.button3.ForeColor = Color.Black;
            this.button3.Location = new Point(380, 105);
            this.button3.Margin = new Padding(3, 3, 20, 3);
            this.button3.Name = StartupGuard.LoadEncryptedString(74480);
            this.button3.Size = new Size(130, 23);
            this.button3.TabIndex = 110;
            this.button3.Tag = StartupGuard.LoadEncryptedString(74498);
            this.button3.Text = StartupGuard.LoadEncryptedString(74516);
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.Button_Click);
            // button2
            this.button2.ForeColor = Color.Black;
            this.button2.Location = new Point(380, 184);
            this.button2.Margin = new Padding(20, 3, 3, 3);
            this.button2.Name = StartupGuard.LoadEncryptedString(74544);
            this.button2.Size = new Size(130, 23);
            this.button2.TabIndex = 3;
            this.button2.Tag = StartupGuard.LoadEncryptedString(74562);
            this.button2.Text = StartupGuard.LoadEncryptedString(74578);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.Button_Click);
            // button1
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new Point(264, 26);
            this.button1.Margin = new Padding(3, 3, 20, 3);
            this.button1.Name = StartupGuard.LoadEncryptedString(74610);
            this.button1.Size = new Size(93, 23);
            this.button1.TabIndex = 2;
            this.button1.Tag = StartupGuard.LoadEncryptedString(74628);
            this.button1.Text = StartupGuard.LoadEncryptedString(74638);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.Button_Click);
            // listBox1
            this.listBox1.BorderStyle = BorderStyle.FixedSingle;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new Point(20, 55);
            this.listBox1.Name = StartupGuard.LoadEncryptedString(74664);
            this.listBox1.Size = new Size(337, 167);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // groupBox1
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Location = new Point(23, 138);
            this.groupBox1.Name = StartupGuard.LoadEncryptedString(74684);
            this.groupBox1.Size = new Size(533, 98);
            this.groupBox1.TabIndex = 115;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StartupGuard.LoadEncryptedString(74706);
            // label3
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.ForestGreen;
            this.label3.Location = new Point(447, 54);
            this.label3.Name = StartupGuard.LoadEncryptedString(74758);
            this.label3.Size = new Size(0, 15);
            this.label3.TabIndex = 118;
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // textBox2
            this.textBox2.BackColor = Color.WhiteSmoke;
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.ForeColor = Color.ForestGreen;
            this.textBox2.Location = new Point(20, 57);
            this.textBox2.Multiline = true;
            this.textBox2.Name = StartupGuard.LoadEncryptedString(74774);
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(490, 35);
            this.textBox2.TabIndex = 117;
            this.textBox2.Text = StartupGuard.LoadEncryptedString(74794);
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(44, 31);
            this.label1.Name = StartupGuard.LoadEncryptedString(75080);
            this.label1.Size = new Size(79, 15);
            this.label1.TabIndex = 116;
            this.label1.Text = StartupGuard.LoadEncryptedString(75096);
            // textBox1
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(129, 29);
            this.textBox1.Name = StartupGuard.LoadEncryptedString(75126);
            this.textBox1.Size = new Size(290, 21);
            this.textBox1.TabIndex = 115;
            // button4
            this.button4.Font = new Font(StartupGuard.LoadEncryptedString(75146), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.button4.ForeColor = Color.Black;
            this.button4.Location = new Point(425, 28);
            this.button4.Name = StartupGuard.LoadEncryptedString(75190);
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 114;
            this.button4.Tag = StartupGuard.LoadEncryptedString(75208);
            this.button4.Text = StartupGuard.LoadEncryptedString(75220);
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.Button_Click);
            // topsubtext1
            this.topsubtext1.BackColor = Color.Transparent;
            this.topsubtext1.Font = new Font(StartupGuard.LoadEncryptedString(75232), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.topsubtext1.ForeColor = Color.ForestGreen;
            this.topsubtext1.Location = new Point(20, 77);
            this.topsubtext1.Margin = new Padding(20, 10, 20, 0);
            this.topsubtext1.Name = StartupGuard.LoadEncryptedString(75276);
            this.topsubtext1.Size = new Size(536, 34);
            this.topsubtext1.TabIndex = 109;
            this.topsubtext1.Text = StartupGuard.LoadEncryptedString(75302);
            // toppanel1
            this.toppanel1.BackColor = Color.FromArgb(192, 255, 192);
            this.toppanel1.Controls.Add(this.toptext1);
            this.toppanel1.Controls.Add(this.toptitle1);
            this.toppanel1.Dock = DockStyle.Top;
            this.toppanel1.Font = new Font(StartupGuard.LoadEncryptedString(75622), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.toppanel1.Location = new Point(3, 3);
            this.toppanel1.Margin = new Padding(0);
            this.toppanel1.Name = StartupGuard.LoadEncryptedString(75666);
            this.toppanel1.Padding = new Padding(10);
            this.toppanel1.Size = new Size(570, 55);
            this.toppanel1.TabIndex = 108;
            // toptext1
            this.toptext1.BackColor = Color.Transparent;
            this.toptext1.Font = new Font(StartupGuard.LoadEncryptedString(75688), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.toptext1.ForeColor = Color.Black;
            this.toptext1.Location = new Point(146, 10);
            this.toptext1.Margin = new Padding(0);
            this.toptext1.Name = StartupGuard.LoadEncryptedString(75732);
            this.toptext1.Size = new Size(414, 34);
            this.toptext1.TabIndex = 100;
            this.toptext1.Text = StartupGuard.LoadEncryptedString(75752);
            // toptitle1
            this.toptitle1.BackColor = Color.Transparent;
            this.toptitle1.Font = new Font(StartupGuard.LoadEncryptedString(76024), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.toptitle1.ForeColor = Color.Black;
            this.toptitle1.Location = new Point(1, 1);
            this.toptitle1.Margin = new Padding(10);
            this.toptitle1.Name = StartupGuard.LoadEncryptedString(76068);
            this.toptitle1.Size = new Size(135, 53);
            this.toptitle1.TabIndex = 99;
            this.toptitle1.Text = StartupGuard.LoadEncryptedString(76090);
            this.toptitle1.TextAlign = ContentAlignment.MiddleCenter;
            // help1
            this.help1.Font = new Font(StartupGuard.LoadEncryptedString(76146), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.help1.ForeColor = Color.Black;
            this.help1.Location = new Point(10, 515);
            this.help1.Name = StartupGuard.LoadEncryptedString(76190);
            this.help1.Size = new Size(75, 23);
            this.help1.TabIndex = 107;
            this.help1.Tag = StartupGuard.LoadEncryptedString(76204);
            this.help1.Text = StartupGuard.LoadEncryptedString(76216);
            this.help1.UseVisualStyleBackColor = true;
            this.help1.Click += new EventHandler(this.Button_Click);
            // Finish1
            this.Finish1.Font = new Font(StartupGuard.LoadEncryptedString(76228), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Finish1.ForeColor = Color.Black;
            this.Finish1.Location = new Point(495, 515);
            this.Finish1.Name = StartupGuard.LoadEncryptedString(76272);
            this.Finish1.Size = new Size(75, 23);
            this.Finish1.TabIndex = 105;
            this.Finish1.Tag = StartupGuard.LoadEncryptedString(76290);
            this.Finish1.Text = StartupGuard.LoadEncryptedString(76306);
            this.Finish1.UseVisualStyleBackColor = true;
            this.Finish1.Click += new EventHandler(this.Button_Click);
            // tabPage2
            this.tabPage2.Controls.Add(this.webBrowser1);
            this.tabPage2.Location = new Point(4, 4);
            this.tabPage2.Name = StartupGuard.LoadEncryptedString(76320);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(576, 553);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = StartupGuard.LoadEncryptedString(76340);
            this.tabPage2.UseVisualStyleBackColor = true;
            // webBrowser1
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(3, 3);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = StartupGuard.LoadEncryptedString(76360);
            this.webBrowser1.Size = new Size(570, 547);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // textBox3
            this.textBox3.BorderStyle = BorderStyle.FixedSingle;
            this.textBox3.Location = new Point(111, 28);
            this.textBox3.Name = StartupGuard.LoadEncryptedString(76386);
            this.textBox3.Size = new Size(147, 21);
            this.textBox3.TabIndex = 119;
            // label2
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(17, 30);
            this.label2.Name = StartupGuard.LoadEncryptedString(76406);
            this.label2.Size = new Size(88, 15);
            this.label2.TabIndex = 120;
            this.label2.Text = StartupGuard.LoadEncryptedString(76422);
            // AccountsWizard
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(584, 562);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font(StartupGuard.LoadEncryptedString(76452), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ForeColor = Color.DimGray;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.Name = StartupGuard.LoadEncryptedString(76496);
            this.Text = StartupGuard.LoadEncryptedString(76528);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toppanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
