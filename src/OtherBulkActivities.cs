/*
 * Collects the settings of a bulk activity into a list of strings and reads earlier settings back
 * from the connector's variables into the controls. The constructor stores the connector, builds
 * the controls and, when an existing function list is passed, hands it to LoadFunctionSettings.
 * Button_Click chooses an action from each button's Tag: it closes the form, opens help, clears
 * the help topic or builds the function. The get helpers each append entries to _function in the
 * form prefix, parameter name, separator and value. The load helpers fill controls from
 * _aeConnector._variables, and GetFunction returns the collected list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SecurityBootstrap;

namespace cyraRa
{
    partial class OtherBulkActivities: Form
    {
        /// <summary>
        /// Source of the _variables table read by the load helpers and of the trackingkey passed to
        /// the help window.
        /// </summary>
        cyraRa _aeConnector;
        /// <summary>
        /// Entries appended by the get helpers; GetFunction returns this same list, not a copy.
        /// </summary>
        List<string> _function;

        /// <summary>
        /// Topic passed to the help window; the clear button resets it to empty.
        /// </summary>
        string helpFunction;

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private Panel panel2;
        private Label label5;
        private Button button4;
        private Button button5;
        private Button button6;
        private Label label6;
        private TabControl tabControl2;
        private TabPage OptionOne;
        private Button button14;
        private Label label4;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private TextBox textBox1;
        private Label label1;
        private Label label8;
        private ComboBox comboBox3;
        private TabPage OptionTab2;
        private TabPage OptionFour;
        private TabPage OptionTab3;
        private TabPage OptionFive;
        private TextBox textBox2;
        private Label label9;
        private Label label11;
        private ComboBox comboBox1;
        private RadioButton radioButton3;
        private TextBox textBox3;
        private RadioButton radioButton4;
        private Button button2;
        private Label label14;
        private Button button1;
        private Label label13;
        private TextBox textBox4;
        private Label label15;
        private ListBox listBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private ComboBox comboBox2;
        private Label label12;
        private RadioButton radioButton5;
        private Label label16;
        private ComboBox comboBox5;
        private ComboBox comboBox4;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private Label label3;
        private Button button7;
        private Button button3;
        private RadioButton radioButton6;
        private TabPage OptionSix;
        private Label label17;
        private TextBox textBox5;
        private Label label10;
        private Label label2;
        private Label label7;
        private Label label18;

        /// <summary>
        /// Fixes the form height at 549 and selects radioButton4 by default before loading; with a
        /// null function the defaults remain.
        /// </summary>
        internal OtherBulkActivities(cyraRa ae, List<string> function)
        {
            helpFunction = "";
            _aeConnector = ae;
            InitializeComponent();
            this.Height = 549;
            radioButton4.Checked = true;
            if (function != null)
                LoadFunctionSettings(function);
        }

        /// <summary>
        /// Builds the controls and calls Close right away; no connector is stored on this instance.
        /// </summary>
        internal OtherBulkActivities()
        {
            helpFunction = "";
            InitializeComponent();
            this.Close();
        }

        internal List<string> GetFunction()
        {
            return _function;
        }

        /// <summary>
        /// Enables or disables radio buttons 1 to 3 together.
        /// </summary>
        internal void SetProMode(bool enabled)
        {
            radioButton1.Enabled = enabled;
            radioButton2.Enabled = enabled;
            radioButton3.Enabled = enabled;
        }

        /// <summary>
        /// Returns the first element when the variable holds a List&lt;string&gt;, so such a list
        /// must hold at least one item. A string comes back as is, any other type through ToString,
        /// and a missing name gives "".
        /// </summary>
        private string getVariable(string name)
        {
            object v;
            if (_aeConnector._variables.ContainsKey(name))
            {
                v = _aeConnector._variables[name];
                if (v.GetType() == typeof(List<string>))
                    return ((List<string>)v)[0];
                if (v.GetType() == typeof(string))
                    return ((string)v);
                return v.ToString();
            }
            return "";
        }

        /// <summary>
        /// Removes pages from the last index down so the remaining indexes stay valid while
        /// removing, then shows only tp and sets its caption to a loaded string.
        /// </summary>
        private void SelectTab(TabControl tc, TabPage tp)
        {
            for (int i = tc.TabCount - 1; i >= 0; --i)
                tc.TabPages.RemoveAt(i);

            tc.Controls.Add(tp);
            tp.Text = StartupGuard.LoadEncryptedString(4970);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Every button wired here needs a non-null Tag, because ToString is called on it.
            string s = ((Control)sender).Tag.ToString();

            if (s == StartupGuard.LoadEncryptedString(4994))
            {
                this.Close();
                return;
            }

            string h;

            // helpFunction is passed as is when set; a null or empty topic becomes "", so the help
            // window always gets a non-null string.
            if (s == StartupGuard.LoadEncryptedString(5010))
            {
                if (String.IsNullOrEmpty(helpFunction))
                    h = "";
                else
                    h = helpFunction;

                aeHelp e1 = new aeHelp(h, _aeConnector.trackingkey);
                e1.Show();
                return;
            }

            // The tags are compared in order, so the close and help cases win before the prefix
            // test; a tag that matches none of them does nothing.
            if (s == StartupGuard.LoadEncryptedString(5022))
            {
                helpFunction = "";
            }
            else if (s.StartsWith(StartupGuard.LoadEncryptedString(5034)))
            {
                // The full tag, prefix included, is passed on to build the function.
                BuildFunctionAndClose(s);
            }
        }

        /// <summary>
        /// When the text starts and ends with the loaded markers, the first and last characters are
        /// dropped and the rest is wrapped in braces. For example, a five-character text "xB12y"
        /// that passes the test becomes "{B12}".
        /// </summary>
        private string getCellReference(string p)
        {
            if (p.StartsWith(StartupGuard.LoadEncryptedString(5050)) && p.EndsWith(StartupGuard.LoadEncryptedString(5056)))
            {
                return '{' + p.Substring(1, p.Length - 2) + '}';
            }
            return p;
        }
        /// <summary>
        /// Does the reverse of getCellReference: an enclosed text gets its inner characters wrapped
        /// in square brackets.
        /// </summary>
        private string loadCellReference(string p)
        {
            if (p.StartsWith(StartupGuard.LoadEncryptedString(5062)) && p.EndsWith(StartupGuard.LoadEncryptedString(5068)))
            {
                return '[' + p.Substring(1, p.Length - 2) + ']';
            }
            return p;
        }

        private void getcombo(string p, ComboBox cb)
        {
            _function.Add(StartupGuard.LoadEncryptedString(5074) + p +
                    StartupGuard.LoadEncryptedString(5086) + cb.Text);
        }

        /// <summary>
        /// Splits on commas without trimming, and each piece becomes its own entry. "a, b" gives
        /// "a" and " b", while empty text still adds one entry with an empty value.
        /// </summary>
        private void getcsvtext(string p, TextBox tb)
        {
            string[] y = tb.Text.Split(',');
            string x;
            foreach (string a in y)
            {
                x = a;
                _function.Add(StartupGuard.LoadEncryptedString(5092) + p +
                StartupGuard.LoadEncryptedString(5104) + x);
            }
        }

        /// <summary>
        /// Adds one entry for each selected item, in selection order; with no selection nothing is
        /// added.
        /// </summary>
        private void getlist(string p, ListBox lb)
        {
            int x;
            for (x = 0; x < lb.SelectedItems.Count; x++)
            {
                _function.Add(StartupGuard.LoadEncryptedString(5110) + p +
                    StartupGuard.LoadEncryptedString(5122) + lb.SelectedItems[x].ToString());
            }
        }

        /// <summary>
        /// The text is converted first, and empty text adds no entry at all.
        /// </summary>
        private void gettext(string p, TextBox tb)
        {
            string x = getCellReference(tb.Text);
            if (!String.IsNullOrEmpty(x))
            {
                _function.Add(StartupGuard.LoadEncryptedString(5128) + p +
                    StartupGuard.LoadEncryptedString(5140) + x);
            }
        }

        /// <summary>
        /// Adds a flag entry with no value, and only when the box is checked.
        /// </summary>
        private void getcheck(string p, CheckBox cb)
        {
            if (cb.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(5146) + p +
                    StartupGuard.LoadEncryptedString(5158));
            }
        }

        private void getcheckcombo(string p, CheckBox cb, ComboBox tb)
        {
            if (cb.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(5172) + p +
                StartupGuard.LoadEncryptedString(5184) + tb.Text);
            }
        }
        private void getcheckdate(string p, CheckBox cb, DateTimePicker tb)
        {
            if (cb.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(5190) + p +
                StartupGuard.LoadEncryptedString(5202) + tb.Text);
            }
        }

        /// <summary>
        /// rb1 takes priority over rb2; if neither is checked, the checked box still adds nothing.
        /// </summary>
        private void getcheckradio(string p, CheckBox cb, RadioButton rb1, RadioButton rb2)
        {
            if (!cb.Checked)
                return;
            if (rb1.Checked)
                _function.Add(StartupGuard.LoadEncryptedString(5208) + p +
                    StartupGuard.LoadEncryptedString(5220));
            else if (rb2.Checked)
                _function.Add(StartupGuard.LoadEncryptedString(5234) + p + 
                    StartupGuard.LoadEncryptedString(5246));
        }
        /// <summary>
        /// Unlike gettext, this adds the entry even when the text is empty, as long as the box is
        /// checked.
        /// </summary>
        private void getchecktext(string p, CheckBox cb, TextBox tb)
        {
            string x;
            if (!cb.Checked)
                return;
            x = getCellReference(tb.Text);
            _function.Add(StartupGuard.LoadEncryptedString(5262) + p +
                StartupGuard.LoadEncryptedString(5274) + x);
        }
        /// <summary>
        /// The text is converted before the radio button is tested, but an entry is added only when
        /// the button is checked.
        /// </summary>
        private void getradiotext(string p, RadioButton rb, TextBox tb)
        {
            string x;
            x = getCellReference(tb.Text);
            if (rb.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(5280) + p +
                    StartupGuard.LoadEncryptedString(5292) + x);
            }
        }

        /// <summary>
        /// A missing or empty variable leaves the combo's current text unchanged.
        /// </summary>
        private void loadcombo(string p, ComboBox cb)
        {
            if (!String.IsNullOrEmpty(getVariable(p)))
                cb.Text = getVariable(p);
        }
        /// <summary>
        /// Reverses getcsvtext by joining a List&lt;string&gt; with commas, e.g. ["a","b"] becomes
        /// "a,b". A string is copied as is, while other types or a missing name leave the box
        /// unchanged.
        /// </summary>
        private void loadcsvtext(string p, TextBox tb)
        {
            object v;
            StringBuilder sb;

            if (_aeConnector._variables.ContainsKey(p))
            {
                v = _aeConnector._variables[p];
                if (v.GetType() == typeof(List<string>))
                {
                    sb = new StringBuilder();
                    foreach (string s in (List<string>)v)
                    {
                        if (sb.Length > 0)
                            sb.Append(',');
                        sb.Append(s);
                    }
                    tb.Text = sb.ToString();
                    return;
                }
                if (v.GetType() == typeof(string))
                {
                    tb.Text = (string)v;
                    return;
                }
            }
        }
    }
}
