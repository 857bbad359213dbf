/*
 * Shows a modal dialog that lists campaigns fetched through the connector and returns the one the
 * user picks. The constructor stores the connector, builds the controls, then fills the list.
 * Filling it resets several entries in the connector's shared _variables, calls
 * RunFunctionCampaigns, and binds one labelled row per campaign id. Clicking OK or double-clicking
 * a row closes the dialog with DialogResult.OK, and SelectedId gives the bound value of the
 * current row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace cyraRa
{
	public class CampaignPicker : Form
	{
		private cyraRa _aeConnector;
		/// <summary>
		/// Separator placed between the date, name and status in each row label.
		/// </summary>
		private string spc = SecurityBootstrap.StartupGuard.LoadEncryptedString(2932);
		private System.ComponentModel.IContainer components;
		private ListBox listBox1;
		private Button button2;
		private Label label1;

		public CampaignPicker(cyraRa ae)
		{
			_aeConnector = ae;
			// Must run before RefreshListbox1, which uses listBox1.
			InitializeComponent();
			RefreshListbox1();
		}

		internal string SelectedId()
		{
			if (listBox1.SelectedValue == null)
			{
				return null;
			}
			string c = listBox1.SelectedValue.ToString();
			return c;
		}

		private void RefreshListbox1()
		{
			// Each key is removed if present before Add, so Add never meets an existing entry.
			if (_aeConnector._variables.ContainsKey(SecurityBootstrap.StartupGuard.LoadEncryptedString(2938)))
			{
				_aeConnector._variables.Remove(SecurityBootstrap.StartupGuard.LoadEncryptedString(2954));
			}
			_aeConnector._variables.Add(SecurityBootstrap.StartupGuard.LoadEncryptedString(2970), SecurityBootstrap.StartupGuard.LoadEncryptedString(2986));
			if (_aeConnector._variables.ContainsKey(SecurityBootstrap.StartupGuard.LoadEncryptedString(3016)))
			{
				_aeConnector._variables.Remove(SecurityBootstrap.StartupGuard.LoadEncryptedString(3042));
			}
			_aeConnector._variables.Add(SecurityBootstrap.StartupGuard.LoadEncryptedString(3068), SecurityBootstrap.StartupGuard.LoadEncryptedString(3094));
			if (_aeConnector._variables.ContainsKey(SecurityBootstrap.StartupGuard.LoadEncryptedString(3154)))
			{
				_aeConnector._variables.Remove(SecurityBootstrap.StartupGuard.LoadEncryptedString(3168));
			}
			// These last keys are only removed, not added back.
			if (_aeConnector._variables.ContainsKey(SecurityBootstrap.StartupGuard.LoadEncryptedString(3182)))
			{
				_aeConnector._variables.Remove(SecurityBootstrap.StartupGuard.LoadEncryptedString(3214));
			}
			if (_aeConnector._variables.ContainsKey(SecurityBootstrap.StartupGuard.LoadEncryptedString(3246)))
			{
				_aeConnector._variables.Remove(SecurityBootstrap.StartupGuard.LoadEncryptedString(3262));
			}

			object result = _aeConnector.RunFunctionCampaigns(null);
			// Cleared before the checks, so any rejected result leaves the list empty.
			listBox1.Items.Clear();
			if (result == null)
			{
				return;
			}
			// The type is compared exactly, and the table must hold four columns in the order ids,
			// dates, names, statuses.
			if (result.GetType() != typeof(object[]))
			{
				return;
			}
			aeTable table = new aeTable(result);
			if (table._textArrays.Count != 4)
			{
				return;
			}

			Dictionary<string, string> campaigns = new Dictionary<string, string>();
			string[] ids = table._textArrays[0];
			string[] dates = table._textArrays[1];
			string[] names = table._textArrays[2];
			string[] statuses = table._textArrays[3];
			for (int i = 0; i < ids.Length; i++)
			{
				string[] parts = new string[5];
				// Keeps the first ten characters of the date text; a shorter date throws
				// ArgumentOutOfRangeException.
				parts[0] = dates[i].Substring(0, 10);
				parts[1] = spc;
				parts[2] = names[i];
				parts[3] = spc;
				parts[4] = statuses[i];
				string text = string.Concat(parts);
				// A repeated id makes Add throw.
				campaigns.Add(ids[i], text);
			}

			listBox1.DataSource = new BindingSource(campaigns, null);
			listBox1.DisplayMember = SecurityBootstrap.StartupGuard.LoadEncryptedString(3278);
			listBox1.ValueMember = SecurityBootstrap.StartupGuard.LoadEncryptedString(3292);
			// Preselecting the first row lets OK return a value without a click.
			if (listBox1.Items.Count > 0)
			{
				listBox1.SelectedIndex = 0;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void listBox1_DoubleClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list is docked at the bottom, below the label and the OK button; its single item is
		/// cleared when the list is refreshed.
		/// </summary>
		private void InitializeComponent()
		{
			listBox1 = new ListBox();
			button2 = new Button();
			label1 = new Label();
			SuspendLayout();
			// 
			// listBox1
			// 
			listBox1.Dock = DockStyle.Bottom;
			listBox1.FormattingEnabled = true;
			listBox1.Items.AddRange(new object[1] { SecurityBootstrap.StartupGuard.LoadEncryptedString(3302) });
			listBox1.Location = new Point(0, 44);
			listBox1.Name = SecurityBootstrap.StartupGuard.LoadEncryptedString(3332);
			listBox1.Size = new Size(505, 225);
			listBox1.TabIndex = 0;
			listBox1.DoubleClick += new EventHandler(listBox1_DoubleClick);
			// 
			// button2
			// 
			button2.DialogResult = DialogResult.OK;
			button2.Location = new Point(407, 12);
			button2.Name = SecurityBootstrap.StartupGuard.LoadEncryptedString(3352);
			button2.Size = new Size(86, 25);
			button2.TabIndex = 2;
			button2.Text = SecurityBootstrap.StartupGuard.LoadEncryptedString(3370);
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(button2_Click);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(12, 18);
			label1.Name = SecurityBootstrap.StartupGuard.LoadEncryptedString(3378);
			label1.Size = new Size(310, 13);
			label1.TabIndex = 3;
			label1.Text = SecurityBootstrap.StartupGuard.LoadEncryptedString(3394);
			// 
			// CampaignPicker
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(505, 269);
			Controls.Add(label1);
			Controls.Add(button2);
			Controls.Add(listBox1);
			Name = SecurityBootstrap.StartupGuard.LoadEncryptedString(3522);
			Text = SecurityBootstrap.StartupGuard.LoadEncryptedString(3554);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
