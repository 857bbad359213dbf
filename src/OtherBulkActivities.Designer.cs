using System.Drawing;
using System.Windows.Forms;
using SecurityBootstrap;

namespace cyraRa
{
    partial class OtherBulkActivities
    {
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl { Alignment = TabAlignment.Bottom, Dock = DockStyle.Top, Size = new Size(784, 544) };
            this.tabPage3 = new TabPage { Padding = new Padding(3) };
            this.tabControl2 = new TabControl { Alignment = TabAlignment.Bottom, Location = new Point(230, 20), Size = new Size(530, 440) };
            this.OptionOne = new TabPage();
            this.OptionTab2 = new TabPage();
            this.OptionTab3 = new TabPage();
            this.OptionFour = new TabPage();
            this.OptionFive = new TabPage();
            this.OptionSix = new TabPage();
            this.radioButton1 = new RadioButton { Text = "Duplicates", Enabled = false };
            this.radioButton2 = new RadioButton { Text = "Deletion", Enabled = false };
            this.radioButton3 = new RadioButton { Text = "Delete", Enabled = false };
            this.radioButton4 = new RadioButton { Text = "Duplicates" };
            this.radioButton5 = new RadioButton { Text = "Deletion" };
            this.radioButton6 = new RadioButton { Text = "Custom field" };
            // OptionFour
            this.comboBox2 = new ComboBox { Location = new Point(25, 25), Size = new Size(250, 21) };
            this.checkBox1 = new CheckBox { Location = new Point(25, 55), Size = new Size(400, 20), Text = "Include members who responded to the mailing" };
            this.checkBox2 = new CheckBox { Location = new Point(25, 80), Size = new Size(400, 20), Text = "Include members who did not open the mailing" };
            this.textBox3 = new TextBox { Name = "textBox3", Location = new Point(25, 110), Size = new Size(250, 21) };
            this.button1 = new Button { Tag = "textBox3", Location = new Point(281, 110), Size = new Size(21, 21), FlatStyle = FlatStyle.Flat, Image = Properties.Resources.export_icon_16 };
            this.listBox1 = new ListBox { Location = new Point(25, 140), Size = new Size(250, 120), SelectionMode = SelectionMode.MultiExtended };
            this.button1.Click += new System.EventHandler(this.ListIdPicker_Click);
            this.OptionFour.Controls.AddRange(new Control[] { this.comboBox2, this.checkBox1, this.checkBox2, this.textBox3, this.button1, this.listBox1 });
            // OptionFive
            this.checkBox3 = new CheckBox { Location = new Point(25, 25), Size = new Size(120, 20), Text = "Specific" };
            this.comboBox4 = new ComboBox { Location = new Point(150, 25), Size = new Size(200, 21) };
            this.checkBox4 = new CheckBox { Location = new Point(25, 55), Size = new Size(120, 20), Text = "Period" };
            this.comboBox5 = new ComboBox { Location = new Point(150, 55), Size = new Size(200, 21) };
            this.OptionFive.Controls.AddRange(new Control[] { this.checkBox3, this.comboBox4, this.checkBox4, this.comboBox5 });
            // OptionSix
            this.textBox5 = new TextBox { Location = new Point(25, 25), Size = new Size(250, 21) };
            this.OptionSix.Controls.Add(this.textBox5);
            this.tabControl2.Controls.AddRange(new Control[] { this.OptionOne, this.OptionTab2, this.OptionTab3, this.OptionFour, this.OptionFive, this.OptionSix });
            // option radios on the left, one option page each
            RadioButton[] options = { this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4, this.radioButton5, this.radioButton6 };
            for (int i = 0; i < options.Length; i++)
            {
                options[i].Location = new Point(25, 30 + 25 * i);
                options[i].Size = new Size(190, 19);
            }
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // help, OK and cancel; each Tag is the value Button_Click compares with
            this.button4 = new Button { Tag = StartupGuard.LoadEncryptedString(5010), Text = "Help", Location = new Point(8, 487), Size = new Size(75, 23) };
            this.button6 = new Button { Tag = StartupGuard.LoadEncryptedString(4994), Text = "Cancel", Location = new Point(612, 487), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            this.button5 = new Button { Tag = StartupGuard.LoadEncryptedString(5034), Text = "OK", Location = new Point(693, 487), Size = new Size(75, 23) };
            this.button4.Click += new System.EventHandler(this.Button_Click);
            this.button5.Click += new System.EventHandler(this.Button_Click);
            this.button6.Click += new System.EventHandler(this.Button_Click);
            this.tabPage3.Controls.AddRange(options);
            this.tabPage3.Controls.AddRange(new Control[] { this.tabControl2, this.button4, this.button5, this.button6 });
            this.tabControl1.Controls.Add(this.tabPage3);
            // OtherBulkActivities
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(784, 558);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Text = "Bulk activities";
        }
    }
}
