/*
 * Shows a dialog where the user picks one of five campaign-scheduling operations with radio
 * buttons, fills in that operation's fields, and gets back a list of strings. The constructor
 * builds the controls, selects the first mode and, when given a list, prefills the controls from
 * the connector's `_variables` through `LoadFunctionSettings`. Each radio handler leaves one
 * option page in `tabControl2` and sets `helpFunction`, which names both the help topic and the
 * operation written out. A button whose Tag starts with "OK" runs `BuildFunctionAndClose`, which
 * fills `_function` and sets `DialogResult` to OK; the caller then reads the list from
 * `GetFunction`. Three of the modes stay disabled until `SetProMode(true)` is called after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using SecurityBootstrap;
namespace cyraRa
{
    class CampaignsSchedulingAPI : Form
    {
        #region Variables
        /// <summary>
        /// Description help link for the function
        /// </summary>
        private string helpFunction = "";
        /// <summary>
        /// Provide access to ae application features
        /// </summary>
        private cyraRa _aeConnector;
        /// <summary>
        /// Hold the built function
        /// </summary>
        private List<string> _function;
        #endregion
        #region Controls
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private Panel panel2;
        private Label label5;
        private Button button4;
        private Button button5;
        private Button button6;
        private Label label6;
        /// <summary>
        /// Starts with all four pages `opt1` to `opt4`; `tab()` removes them and adds back only the
        /// page for the checked mode.
        /// </summary>
        private TabControl tabControl2;
        private TabPage opt1;
        /// <summary>
        /// Its DialogResult of Abort closes the form when it is shown modally, apart from whatever
        /// `Button_Click` does with its Tag.
        /// </summary>
        private Button button14;
        private Label label4;
        /// <summary>
        /// `radioButton1` and `radioButton3` are the only modes the designer enables;
        /// `radioButton1` is also the fallback when no stored mode applies.
        /// </summary>
        private RadioButton radioButton1;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        /// <summary>
        /// `button1`, `button2`, `button3` and `button7` open the campaign picker, and each one's
        /// Tag names the control that receives the picked id.
        /// </summary>
        private Button button1;
        private Label label3;
        private TextBox textBox1;
        private TabPage opt2;
        private Label label2;
        private Button button2;
        private Label label1;
        private TextBox textBox2;
        private Label label7;
        private DateTimePicker dateTimePicker1;
        /// <summary>
        /// `opt3` serves both `radioButton3` and `radioButton5`, so `textBox3` and `textBox4` are
        /// saved and loaded under different variable keys depending on which mode is checked.
        /// </summary>
        private TabPage opt3;
        private Label label9;
        private TextBox textBox4;
        private Button button3;
        private Label label8;
        private TextBox textBox3;
        private TabPage opt4;
        private Label label12;
        private DateTimePicker dateTimePicker2;
        private Label label13;
        private Label label10;
        private TextBox textBox5;
        private Button button7;
        private Label label11;
        private TextBox textBox6;
        #endregion
        #region Initialization
        /// <summary>
        /// Load the form and populate the values
        /// </summary>
        /// <param name="ae"></param>
        /// <param name="function"></param>
        internal CampaignsSchedulingAPI(cyraRa ae, List<string> function)
        {
            helpFunction = "";
            _aeConnector = ae;
            // Must run before any control is touched, since every control field is assigned there.
            InitializeComponent();
            this.Height = 549;
            // Checking this radio fires its CheckedChanged handler, which shows `opt1` and sets
            // `helpFunction`, so the form has a valid mode even when nothing is loaded.
            radioButton1.Checked = true;
            // The list's contents are not read: `LoadFunctionSettings` reads the connector's
            // variables, and this check only decides whether loading happens.
            if (function != null)
            {
                LoadFunctionSettings(function);
            }
        }
        /// <summary>
        /// Load default form for testing purposes
        /// </summary>
        internal CampaignsSchedulingAPI()
        {
            // Builds the controls without a connector and closes at once; `_aeConnector` stays
            // null in this instance.
            InitializeComponent();
            Close();
        }
        #endregion
        #region Get
        /// <summary>
        /// Return bu the add in
        /// </summary>
        /// <returns></returns>
        internal List<string> GetFunction()
        {
            // Null until `BuildFunctionAndClose` has run; after that it holds the list built for
            // the mode that was checked when OK was pressed.
            return _function;
        }
        #endregion
        #region Logic
        /// <summary>
        /// Enable over disable constant contact based on user
        /// </summary>
        /// <param name="enabled"></param>
        internal void SetProMode(bool enabled)
        {
            // The designer creates these three radios disabled, and this is the only place in this
            // class that enables them.
            radioButton2.Enabled = enabled;
            radioButton4.Enabled = enabled;
            radioButton5.Enabled = enabled;
            // The constructor loaded the settings while these modes were still disabled, so a
            // stored pro mode is loaded once they are enabled.
            if (enabled)
                LoadFunctionSettings(null);
        }
        /// <summary>
        /// Change the tab page for the control
        /// </summary>
        /// <param name="tc"></param>
        /// <param name="tp"></param>
        private void tab(TabControl tc, TabPage tp)
        {
            // Removes pages from the last index downward so each `RemoveAt` index stays valid.
            for (int c = tc.TabPages.Count - 1; c >= 0; c--)
            {
                tc.TabPages.RemoveAt(c);
            }

            // After the loop, `tp` is the only page, so only the chosen mode's fields are visible;
            // its title is then replaced with a string from `StartupGuard`.
            tc.Controls.Add(tp);
            tp.Text = StartupGuard.LoadEncryptedString(18990);
        }
        /// <summary>
        /// Exit and return the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, EventArgs e)
        {
            // Dispatch is by Tag, not by button, so every control wired to this handler needs a
            // non-null Tag.
            String tag = ((Control)sender).Tag.ToString();
            if (tag.Equals("Cancel"))
            {
                Close();
            }
            else if (tag.Equals("Help"))
            {
                string url = "";
                // An empty `helpFunction` leaves the url empty, and `aeHelp` is still opened with
                // it.
                if (!string.IsNullOrEmpty(helpFunction))
                {
                    url = helpFunction;
                }

                aeHelp frm = new aeHelp(url, (string)_aeConnector.trackingkey);
                frm.Show();
            }
            else if (tag.Equals(StartupGuard.LoadEncryptedString(19042)))
            {
                helpFunction = "";
            }
            else if (tag.StartsWith("OK"))
            {
                // Any tag with the "OK" prefix builds the result, and the full tag is passed
                // along.
                BuildFunctionAndClose(tag);
            }
        }
        /// <summary>
        /// Returns local variables
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string getVariable(string name)
        {
            // Looks the name up in the connector's shared `_variables`; a missing name yields "",
            // which every load helper treats as "leave the control as it is".
            object value = null;
            if (_aeConnector._variables.ContainsKey(name))
            {
                value = _aeConnector._variables[name];
            }
            else
            {
                return "";
            }

            if (value.GetType() == typeof (string))
            {
                return (string) value;
            }
            else if (value.GetType() == typeof (List<string>))
            {
                // A list value yields its first element, so a stored list must hold at least one
                // entry.
                return ((List<string>) value)[0];
            }
            else
            {
                // Any other type is turned to text, for example a boxed 5 becomes "5".
                return value.ToString();
            }
        }
        /// <summary>
        /// Check the value for the formula brackets
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private string getCellReference(string p)
        {
            // Strips one character from each end and wraps the rest in braces, for example
            // "%%A1%%" gives Substring(1, 4) = "%A1%", so the result is "{%A1%}"; "%%" alone gives
            // "{}".
            if (p.StartsWith("%" + "%") && p.EndsWith("%" + "%"))
            {
                return '{' + p.Substring(1, p.Length - 2) + '}';
            }
            else
            {
                return p;
            }
        }
        /// <summary>
        /// Check the value for the range brackets
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private string loadCellReference(string p)
        {
            // Same trimming as `getCellReference` but with square brackets: "%%A1%%" becomes
            // "[%A1%]".
            if (p.StartsWith("%" + "%") && p.EndsWith("%" + "%"))
            {
                return '[' + p.Substring(1, p.Length - 2) + ']';
            }
            else
            {
                return p;
            }
        }
        /// <summary>
        /// Load the form settings
        /// </summary>
        /// <param name="function"></param>
        private void LoadFunctionSettings(List<string> function)
        {
            #region Load Variables
            // The stored "Operation" variable picks which radio to check, and checking it also
            // swaps the visible page through its handler.
            string mode = getVariable("Operation");
            if (mode == "Campaigns")
            {
                radioButton1.Checked = true;
                loadtext("CampaignsAccessToken", textBox1);
            }
            else if (radioButton2.Enabled == true && mode == "CampaignSchedules")
            {
                radioButton2.Checked = true;
                loadtext("CampaignScheduleAccessToken", textBox2);
                // Sets the picker through its Text, so the stored value must be text the picker
                // can read.
                loaddate("CampaignScheduleDate", dateTimePicker1);

            }

            else if (mode == "CampaignSchedulesStart")
            {
                // Mode 3 reads `textBox3` and `textBox4` as schedule id and date; mode 5 below
                // reads the same boxes as access token and id.
                radioButton3.Checked = true;
                loadtext("CampaignScheduleId", textBox3);
                loadtext("CampaignScheduleDate", textBox4);

            }

            else if (radioButton4.Enabled == true && mode == "CampaignSchedulesCreate")
            {
                radioButton4.Checked = true;
                loadtext("CampaignScheduleAccessToken", textBox6);
                loadtext("CampaignDate", textBox5);
                loaddate("CampaignScheduleDate", dateTimePicker2);
            }

            else if (radioButton5.Enabled == true && mode == "CampaignSchedulesDelete")
            {
                radioButton5.Checked = true;
                loadtext("CampaignScheduleAccessToken", textBox3);
                loadtext("CampaignScheduleId", textBox4);
            }

            else
            {
                // An empty or unknown operation, or a pro mode whose radio is still disabled,
                // selects the first mode.
                radioButton1.Checked = true;
            }

            #endregion
            function = new List<string>();
        }
        /// <summary>
        /// Display the location picker for the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CampaignPicker_Click(object sender, EventArgs e)
        {
            // The picker gets the connector; its selected id is read before it is disposed.
            CampaignPicker picker = new CampaignPicker(_aeConnector);
            picker.ShowDialog();
            string value = picker.SelectedId();
            picker.Dispose();
            if (picker.DialogResult == DialogResult.OK)
            {
                // A TextBox sender is only overwritten when an id was picked.
                if (!string.IsNullOrEmpty(value) && sender.GetType() == typeof(TextBox))
                {
                    ((TextBox)sender).Text = value;
                }
                else if (sender is Button)
                {
                    // The Tag names the target control; `Find` searches the whole form recursively
                    // and the first match gets the value, even an empty one, so the Tag must name
                    // an existing control.
                    string name = ((Button)sender).Tag.ToString();
                    this.Controls.Find(name, true)[0].Text = value;
                }
            }
        }
        #endregion
        #region Dynamic Interface

        /// <summary>
        /// Unchecking a radio also fires CheckedChanged, and the `Checked` test makes only the
        /// newly checked radio swap the page.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                tab(tabControl2, opt1);
                helpFunction = "CampaignsAPI";
            }
        }



        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                tab(tabControl2, opt2);
                helpFunction = "CampaignSchedulesAPI";
            }
        }



        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                tab(tabControl2, opt3);
                helpFunction = "CampaignSchedulesStartAPI";
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                tab(tabControl2, opt4);
                helpFunction = "CampaignSchedulesCreateAPI";
            }
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked)
            {
                // Shows `opt3`, the same page as mode 3, with a different help name.
                tab(tabControl2, opt3);
                helpFunction = "CampaignSchedulesDeleteAPI";
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Form is closing clean up the code module
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard Dispose pattern: the container is released only when disposing
            // explicitly, then the base Form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Assign to function
        /// <summary>
        /// Build the function
        /// </summary>
        /// <param name="tag"></param>
        private void BuildFunctionAndClose(string tag)
        {
            // A new list on every OK, so a second OK replaces the first result rather than adding
            // to it.
            _function = new List<string>();
            string function = helpFunction;
            // When the marker string is present, keeps the text before the first index of one
            // `StartupGuard` string plus the text from the last index of another.
            if (function.Contains(StartupGuard.LoadEncryptedString(19304)))
            {
                function = function.Substring(0, function.IndexOf(StartupGuard.LoadEncryptedString(19310))) + function.Substring(function.LastIndexOf(StartupGuard.LoadEncryptedString(19316)));
            }

            // The first entry is a `StartupGuard` prefix followed by the possibly shortened
            // operation name.
            _function.Add(StartupGuard.LoadEncryptedString(19322) + function);
            // The radios share one parent, so at most one branch runs; if none is checked, only
            // the first and last entries are written.
            if (radioButton1.Checked == true)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19370));
                gettext("CampaignsAccessToken", textBox1);
            }
            else if (radioButton2.Checked == true)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19466));
                gettext("CampaignScheduleAccessToken", textBox2);
                getdate("CampaignScheduleDate", dateTimePicker1);
            }
            else if (radioButton3.Checked == true)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19596));
                gettext("CampaignScheduleId", textBox3);
                // Mode 3's second key comes from `StartupGuard` rather than a literal like the
                // others.
                gettext(StartupGuard.LoadEncryptedString(19714), textBox4);
            }
            else if (radioButton4.Checked == true)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19738));
                gettext("CampaignScheduleAccessToken", textBox6);
                gettext("CampaignDate", textBox5);
                getdate("CampaignScheduleDate", dateTimePicker2);
            }
            else if (radioButton5.Checked == true)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19912));
                // Reuses the `opt3` boxes shared with mode 3, written under the access-token and
                // id keys.
                gettext("CampaignScheduleAccessToken", textBox3);
                gettext("CampaignScheduleId", textBox4);
            }

            // Closing entry; setting `DialogResult` then closes a modally shown form without
            // calling `Close`.
            _function.Add(StartupGuard.LoadEncryptedString(20060));
            this.DialogResult = DialogResult.OK;
        }

        private void getcombo(string p, ComboBox cb)
        {
            // Always appends, even when the combo text is empty.
            _function.Add(StartupGuard.LoadEncryptedString(19094) + p + StartupGuard.LoadEncryptedString(19106) + cb.Text);
        }

        private void getdate(string p, DateTimePicker tb)
        {
            // Writes the date as the picker displays it in its custom format, and is appended even
            // when the user never touched the picker.
            _function.Add(StartupGuard.LoadEncryptedString(19112) + p + StartupGuard.LoadEncryptedString(19124) + tb.Text);
        }

        private void getlist(string p, ListBox lb)
        {
            // Adds one entry per selected item, in selection order; with no selection nothing is
            // added.
            for (int i = 0; i < lb.SelectedItems.Count; i++)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19130) + p + StartupGuard.LoadEncryptedString(19142) + lb.SelectedItems[i].ToString());
            }
        }


        private void gettext(string p, TextBox tb)
        {
            string value = null;
            value = getCellReference(tb.Text);
            // An empty box leaves its parameter out entirely, unlike `getdate`, which always
            // writes one.
            if (!string.IsNullOrEmpty(value))
            {
                _function.Add(StartupGuard.LoadEncryptedString(19148) + p + StartupGuard.LoadEncryptedString(19160) + value);
            }
        }

        private void getcheckcombo(string p, CheckBox cb, ComboBox tb)
        {
            // Writes the combo text only when its check box is ticked.
            if (cb.Checked == true)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19166) + p + StartupGuard.LoadEncryptedString(19178) + tb.Text);
            }
        }

        private void getcheckdate(string p, CheckBox cb, DateTimePicker tb)
        {
            if (cb.Checked == true)
            {
                _function.Add(StartupGuard.LoadEncryptedString(19184) + p + StartupGuard.LoadEncryptedString(19196) + tb.Text);
            }
        }

        private void getcheckradio(string p, CheckBox cb, RadioButton rb1, RadioButton rb2)
        {
            // Nothing is written if the box is ticked but neither radio is checked.
            if (cb.Checked == true)
            {
                if (rb1.Checked == true)
                {
                    _function.Add(StartupGuard.LoadEncryptedString(19202) + p + StartupGuard.LoadEncryptedString(19214));
                }
                else if (rb2.Checked == true)
                {
                    _function.Add(StartupGuard.LoadEncryptedString(19228) + p + StartupGuard.LoadEncryptedString(19240));
                }
            }
        }

        private void getchecktext(string p, CheckBox cb, TextBox tb)
        {
            string value = null;
            if (cb.Checked == true)
            {
                value = getCellReference(tb.Text);
                // Unlike `gettext`, appends even when the text box is empty.
                _function.Add(StartupGuard.LoadEncryptedString(19256) + p + StartupGuard.LoadEncryptedString(19268) + value);
            }
        }

        private void getradiotext(string p, RadioButton rb, TextBox tb)
        {
            string value = null;
            if (rb.Checked == true)
            {
                // Writes only when the given radio is checked, converting `%%` values with
                // `getCellReference`.
                value = getCellReference(tb.Text);
                _function.Add(StartupGuard.LoadEncryptedString(19274) + p + StartupGuard.LoadEncryptedString(19286) + value);
            }
        }
        #endregion
        #region Load from function
        /// <summary>
        /// Load the combo box from the variable so its preset
        /// </summary>
        /// <param name="p"></param>
        /// <param name="cb"></param>
        private void loadcombo(string p, ComboBox cb)
        {
            // An empty or missing variable keeps the combo's current text.
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                cb.Text = getVariable(p);
            }
        }
        /// <summary>
        /// Load the list box from the variable so its preset
        /// </summary>
        /// <param name="p"></param>
        /// <param name="lb"></param>
        private void loadlist(string p, ListBox lb)
        {
            object value = null;
            bool found = false;
            if (_aeConnector._variables.ContainsKey(p))
            {
                value = _aeConnector._variables[p];
            }
            else
            {
                return;
            }

            for (int i = 0; i < lb.Items.Count; i++)
            {
                found = false;
                // Only adds selections and never clears existing ones: a stored list {"A","C"}
                // with items A, B and C selects indexes 0 and 2.
                if (value.GetType() == typeof (string))
                {
                    if (((string) value) == lb.Items[i].ToString())
                    {
                        found = true;
                    }
                }
                else if (value.GetType() == typeof (List<string>))
                {
                    foreach (string s in ((List<string>) value))
                    {
                        if (s == lb.Items[i].ToString())
                        {
                            found = true;
                        }
                    }
                }
                else if (value.ToString() == lb.Items[i].ToString())
                {
                    found = true;
                }

                if (found == true)
                {
                    lb.SetSelected(i, true);
                }
            }
        }
        /// <summary>
        /// Load the date so its preset
        /// </summary>
        /// <param name="p"></param>
        /// <param name="dateTimePicker"></param>
        private void loaddate(string p, DateTimePicker dateTimePicker)
        {
            // An empty or missing variable keeps the picker's current date.
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                dateTimePicker.Text = getVariable(p);
            }
        }
        /// <summary>
        /// Load the text field so its preset
        /// </summary>
        /// <param name="p"></param>
        /// <param name="textBox"></param>
        private void loadtext(string p, TextBox textBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                // Converts a stored `%%` value to square brackets before showing it.
                textBox.Text = loadCellReference(getVariable(p));
            }
        }
        /// <summary>
        /// Load the combo box and check box control from the function
        /// </summary>
        /// <param name="p"></param>
        /// <param name="checkBox"></param>
        /// <param name="comboBox"></param>
        private void loadcheckcombo(string p, CheckBox checkBox, ComboBox comboBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                // The check box is ticked only when a non-empty value exists, so absent options
                // stay unticked.
                checkBox.Checked = true;
                comboBox.Text = getVariable(p);
            }
        }
        /// <summary>
        /// Load the date time picker and checkbox control from the function
        /// </summary>
        /// <param name="p"></param>
        /// <param name="checkBox"></param>
        /// <param name="dateTimePicker"></param>
        private void loadcheckdate(string p, CheckBox checkBox, DateTimePicker dateTimePicker)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                checkBox.Checked = true;
                dateTimePicker.Text = getVariable(p);
            }
        }
        /// <summary>
        /// Load the radio buttons from the function
        /// </summary>
        /// <param name="p"></param>
        /// <param name="checkBox"></param>
        /// <param name="radioButtonTrue"></param>
        /// <param name="radioButtonFalse"></param>
        private void loadcheckradio(string p, CheckBox checkBox, RadioButton radioButtonTrue, RadioButton radioButtonFalse)
        {
            string value = null;
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                checkBox.Checked = true;
                value = getVariable(p);
                // The comparison is exact and case-sensitive: "TRUE" checks the true radio, while
                // "true" or "FALSE" check the false one.
                if (!value.Equals("TRUE"))
                {
                    radioButtonFalse.Checked = true;
                }
                else
                {
                    radioButtonTrue.Checked = true;
                }
            }
        }
        /// <summary>
        /// Load the text box and check box from the function
        /// </summary>
        /// <param name="p"></param>
        /// <param name="checkBox"></param>
        /// <param name="textBox"></param>
        private void loadchecktext(string p, CheckBox checkBox, TextBox textBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                checkBox.Checked = true;
                // Ticks the check box and shows the value, turning a `%%` value into its bracket
                // form.
                textBox.Text = loadCellReference(getVariable(p));
            }
        }
        /// <summary>
        /// Load the radio button and text box from the function
        /// </summary>
        /// <param name="p"></param>
        /// <param name="radioButton"></param>
        /// <param name="textBox"></param>
        private void loadradiotext(string p, RadioButton radioButton, TextBox textBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                // Checks the radio before filling the text box, so a handler on that radio runs
                // before the text is set.
                radioButton.Checked = true;
                textBox.Text = loadCellReference(getVariable(p));
            }
        }
        #endregion
        #endregion
        #region Designer
        /// <summary>
        /// Creates every control with layout suspended, then sets their properties and resumes
        /// layout. It also disables `radioButton2`, `radioButton4` and `radioButton5`, gives
        /// `button14` and `button6` their Abort and Cancel results, and adds all four option pages
        /// to `tabControl2`. Control names and most captions come from `StartupGuard`.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CampaignsSchedulingAPI));
            this.tabControl1 = new TabControl();
            this.tabPage3 = new TabPage();
            this.radioButton5 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.button14 = new Button();
            this.tabControl2 = new TabControl();
            this.opt1 = new TabPage();
            this.button1 = new Button();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.opt2 = new TabPage();
            this.label7 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.button2 = new Button();
            this.label1 = new Label();
            this.textBox2 = new TextBox();
            this.opt3 = new TabPage();
            this.label9 = new Label();
            this.textBox4 = new TextBox();
            this.button3 = new Button();
            this.label8 = new Label();
            this.textBox3 = new TextBox();
            this.opt4 = new TabPage();
            this.label12 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.label13 = new Label();
            this.label10 = new Label();
            this.textBox5 = new TextBox();
            this.button7 = new Button();
            this.label11 = new Label();
            this.textBox6 = new TextBox();
            this.label6 = new Label();
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.opt1.SuspendLayout();
            this.opt2.SuspendLayout();
            this.opt3.SuspendLayout();
            this.opt4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = StartupGuard.LoadEncryptedString(21044);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(784, 544);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.radioButton5);
            this.tabPage3.Controls.Add(this.radioButton4);
            this.tabPage3.Controls.Add(this.radioButton3);
            this.tabPage3.Controls.Add(this.radioButton2);
            this.tabPage3.Controls.Add(this.radioButton1);
            this.tabPage3.Controls.Add(this.button14);
            this.tabPage3.Controls.Add(this.tabControl2);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.button5);
            this.tabPage3.Controls.Add(this.button6);
            this.tabPage3.Location = new Point(4, 4);
            this.tabPage3.Name = StartupGuard.LoadEncryptedString(21070);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(776, 516);
            this.tabPage3.TabIndex = 101;
            this.tabPage3.Text = StartupGuard.LoadEncryptedString(21090);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Enabled = false;
            this.radioButton5.ForeColor = Color.DarkRed;
            this.radioButton5.Location = new Point(611, 149);
            this.radioButton5.Name = StartupGuard.LoadEncryptedString(21110);
            this.radioButton5.Size = new Size(112, 19);
            this.radioButton5.TabIndex = 248;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = StartupGuard.LoadEncryptedString(21138);
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Enabled = false;
            this.radioButton4.ForeColor = Color.OrangeRed;
            this.radioButton4.Location = new Point(419, 149);
            this.radioButton4.Name = StartupGuard.LoadEncryptedString(21172);
            this.radioButton4.Size = new Size(116, 19);
            this.radioButton4.TabIndex = 247;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = StartupGuard.LoadEncryptedString(21200);
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = Color.Black;
            this.radioButton3.Location = new Point(60, 149);
            this.radioButton3.Name = StartupGuard.LoadEncryptedString(21234);
            this.radioButton3.Size = new Size(95, 19);
            this.radioButton3.TabIndex = 246;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = StartupGuard.LoadEncryptedString(21262);
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Enabled = false;
            this.radioButton2.ForeColor = Color.DarkGreen;
            this.radioButton2.Location = new Point(231, 149);
            this.radioButton2.Name = StartupGuard.LoadEncryptedString(21290);
            this.radioButton2.Size = new Size(112, 19);
            this.radioButton2.TabIndex = 245;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = StartupGuard.LoadEncryptedString(21318);
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = Color.Black;
            this.radioButton1.Location = new Point(60, 124);
            this.radioButton1.Name = StartupGuard.LoadEncryptedString(21352);
            this.radioButton1.Size = new Size(101, 19);
            this.radioButton1.TabIndex = 244;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = StartupGuard.LoadEncryptedString(21380);
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button14
            // 
            this.button14.DialogResult = DialogResult.Abort;
            this.button14.Font = new Font(StartupGuard.LoadEncryptedString(21410), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button14.ForeColor = Color.Black;
            this.button14.Location = new Point(612, 487);
            this.button14.Name = StartupGuard.LoadEncryptedString(21454);
            this.button14.Size = new Size(75, 23);
            this.button14.TabIndex = 243;
            this.button14.Tag = StartupGuard.LoadEncryptedString(21474);
            this.button14.Text = StartupGuard.LoadEncryptedString(21486);
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new EventHandler(this.Button_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Alignment = TabAlignment.Bottom;
            this.tabControl2.Controls.Add(this.opt1);
            this.tabControl2.Controls.Add(this.opt2);
            this.tabControl2.Controls.Add(this.opt3);
            this.tabControl2.Controls.Add(this.opt4);
            this.tabControl2.ItemSize = new Size(20, 20);
            this.tabControl2.Location = new Point(28, 201);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = StartupGuard.LoadEncryptedString(21502);
            this.tabControl2.Padding = new Point(0, 0);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(723, 280);
            this.tabControl2.TabIndex = 196;
            // 
            // opt1
            // 
            this.opt1.Controls.Add(this.button1);
            this.opt1.Controls.Add(this.label3);
            this.opt1.Controls.Add(this.textBox1);
            this.opt1.ForeColor = Color.Black;
            this.opt1.Location = new Point(4, 4);
            this.opt1.Name = StartupGuard.LoadEncryptedString(21528);
            this.opt1.Padding = new Padding(3);
            this.opt1.Size = new Size(715, 252);
            this.opt1.TabIndex = 0;
            this.opt1.Text = StartupGuard.LoadEncryptedString(21540);
            this.opt1.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.Transparent;
            this.button1.Image = Properties.Resources.export_icon_16;
            this.button1.Location = new Point(269, 25);
            this.button1.Name = StartupGuard.LoadEncryptedString(21546);
            this.button1.Size = new Size(21, 21);
            this.button1.TabIndex = 11;
            this.button1.Tag = StartupGuard.LoadEncryptedString(21564);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.CampaignPicker_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(25, 31);
            this.label3.Name = StartupGuard.LoadEncryptedString(21584);
            this.label3.Size = new Size(72, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = StartupGuard.LoadEncryptedString(21600);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(113, 28);
            this.textBox1.Name = StartupGuard.LoadEncryptedString(21624);
            this.textBox1.Size = new Size(150, 21);
            this.textBox1.TabIndex = 9;
            // 
            // opt2
            // 
            this.opt2.Controls.Add(this.label7);
            this.opt2.Controls.Add(this.dateTimePicker1);
            this.opt2.Controls.Add(this.label2);
            this.opt2.Controls.Add(this.button2);
            this.opt2.Controls.Add(this.label1);
            this.opt2.Controls.Add(this.textBox2);
            this.opt2.Location = new Point(4, 4);
            this.opt2.Name = StartupGuard.LoadEncryptedString(21644);
            this.opt2.Padding = new Padding(3);
            this.opt2.Size = new Size(715, 252);
            this.opt2.TabIndex = 1;
            this.opt2.Text = StartupGuard.LoadEncryptedString(21656);
            this.opt2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.ForestGreen;
            this.label7.Location = new Point(287, 56);
            this.label7.Name = StartupGuard.LoadEncryptedString(21662);
            this.label7.Size = new Size(42, 15);
            this.label7.TabIndex = 17;
            this.label7.Text = StartupGuard.LoadEncryptedString(21678);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = StartupGuard.LoadEncryptedString(21692);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(120, 55);
            this.dateTimePicker1.Name = StartupGuard.LoadEncryptedString(21744);
            this.dateTimePicker1.Size = new Size(161, 21);
            this.dateTimePicker1.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(25, 56);
            this.label2.Name = StartupGuard.LoadEncryptedString(21778);
            this.label2.Size = new Size(95, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = StartupGuard.LoadEncryptedString(21794);
            // 
            // button2
            // 
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ForeColor = Color.Transparent;
            this.button2.Image = Properties.Resources.export_icon_16;
            this.button2.Location = new Point(276, 25);
            this.button2.Name = StartupGuard.LoadEncryptedString(21826);
            this.button2.Size = new Size(21, 21);
            this.button2.TabIndex = 14;
            this.button2.Tag = StartupGuard.LoadEncryptedString(21844);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.CampaignPicker_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(25, 31);
            this.label1.Name = StartupGuard.LoadEncryptedString(21864);
            this.label1.Size = new Size(72, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = StartupGuard.LoadEncryptedString(21880);
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(120, 28);
            this.textBox2.Name = StartupGuard.LoadEncryptedString(21904);
            this.textBox2.Size = new Size(150, 21);
            this.textBox2.TabIndex = 12;
            // 
            // opt3
            // 
            this.opt3.Controls.Add(this.label9);
            this.opt3.Controls.Add(this.textBox4);
            this.opt3.Controls.Add(this.button3);
            this.opt3.Controls.Add(this.label8);
            this.opt3.Controls.Add(this.textBox3);
            this.opt3.Location = new Point(4, 4);
            this.opt3.Name = StartupGuard.LoadEncryptedString(21924);
            this.opt3.Padding = new Padding(3);
            this.opt3.Size = new Size(715, 252);
            this.opt3.TabIndex = 2;
            this.opt3.Text = StartupGuard.LoadEncryptedString(21936);
            this.opt3.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(25, 58);
            this.label9.Name = StartupGuard.LoadEncryptedString(21942);
            this.label9.Size = new Size(67, 15);
            this.label9.TabIndex = 16;
            this.label9.Text = StartupGuard.LoadEncryptedString(21958);
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(113, 55);
            this.textBox4.Name = StartupGuard.LoadEncryptedString(21982);
            this.textBox4.Size = new Size(150, 21);
            this.textBox4.TabIndex = 15;
            // 
            // button3
            // 
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.ForeColor = Color.Transparent;
            this.button3.Image = Properties.Resources.export_icon_16;
            this.button3.Location = new Point(269, 25);
            this.button3.Name = StartupGuard.LoadEncryptedString(22002);
            this.button3.Size = new Size(21, 21);
            this.button3.TabIndex = 14;
            this.button3.Tag = StartupGuard.LoadEncryptedString(22020);
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.CampaignPicker_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(25, 31);
            this.label8.Name = StartupGuard.LoadEncryptedString(22040);
            this.label8.Size = new Size(72, 15);
            this.label8.TabIndex = 13;
            this.label8.Text = StartupGuard.LoadEncryptedString(22056);
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(113, 28);
            this.textBox3.Name = StartupGuard.LoadEncryptedString(22080);
            this.textBox3.Size = new Size(150, 21);
            this.textBox3.TabIndex = 12;
            // 
            // opt4
            // 
            this.opt4.Controls.Add(this.label12);
            this.opt4.Controls.Add(this.dateTimePicker2);
            this.opt4.Controls.Add(this.label13);
            this.opt4.Controls.Add(this.label10);
            this.opt4.Controls.Add(this.textBox5);
            this.opt4.Controls.Add(this.button7);
            this.opt4.Controls.Add(this.label11);
            this.opt4.Controls.Add(this.textBox6);
            this.opt4.Location = new Point(4, 4);
            this.opt4.Name = StartupGuard.LoadEncryptedString(22100);
            this.opt4.Padding = new Padding(3);
            this.opt4.Size = new Size(715, 252);
            this.opt4.TabIndex = 3;
            this.opt4.Text = StartupGuard.LoadEncryptedString(22112);
            this.opt4.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.ForestGreen;
            this.label12.Location = new Point(287, 83);
            this.label12.Name = StartupGuard.LoadEncryptedString(22118);
            this.label12.Size = new Size(42, 15);
            this.label12.TabIndex = 24;
            this.label12.Text = StartupGuard.LoadEncryptedString(22136);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = StartupGuard.LoadEncryptedString(22150);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(120, 82);
            this.dateTimePicker2.Name = StartupGuard.LoadEncryptedString(22202);
            this.dateTimePicker2.Size = new Size(161, 21);
            this.dateTimePicker2.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(25, 83);
            this.label13.Name = StartupGuard.LoadEncryptedString(22236);
            this.label13.Size = new Size(95, 15);
            this.label13.TabIndex = 22;
            this.label13.Text = StartupGuard.LoadEncryptedString(22254);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(25, 58);
            this.label10.Name = StartupGuard.LoadEncryptedString(22286);
            this.label10.Size = new Size(67, 15);
            this.label10.TabIndex = 21;
            this.label10.Text = StartupGuard.LoadEncryptedString(22304);
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(120, 55);
            this.textBox5.Name = StartupGuard.LoadEncryptedString(22328);
            this.textBox5.Size = new Size(150, 21);
            this.textBox5.TabIndex = 20;
            // 
            // button7
            // 
            this.button7.FlatStyle = FlatStyle.Flat;
            this.button7.ForeColor = Color.Transparent;
            this.button7.Image = Properties.Resources.export_icon_16;
            this.button7.Location = new Point(276, 25);
            this.button7.Name = StartupGuard.LoadEncryptedString(22348);
            this.button7.Size = new Size(21, 21);
            this.button7.TabIndex = 19;
            this.button7.Tag = StartupGuard.LoadEncryptedString(22366);
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.CampaignPicker_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(25, 31);
            this.label11.Name = StartupGuard.LoadEncryptedString(22386);
            this.label11.Size = new Size(72, 15);
            this.label11.TabIndex = 18;
            this.label11.Text = StartupGuard.LoadEncryptedString(22404);
            // 
            // textBox6
            // 
            this.textBox6.Location = new Point(120, 28);
            this.textBox6.Name = StartupGuard.LoadEncryptedString(22428);
            this.textBox6.Size = new Size(150, 21);
            this.textBox6.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font(StartupGuard.LoadEncryptedString(22448), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.ForestGreen;
            this.label6.Location = new Point(25, 68);
            this.label6.Margin = new Padding(20, 10, 20, 0);
            this.label6.Name = StartupGuard.LoadEncryptedString(22492);
            this.label6.Size = new Size(726, 34);
            this.label6.TabIndex = 178;
            this.label6.Text = resources.GetString(StartupGuard.LoadEncryptedString(22508));
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(192, 255, 192);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font(StartupGuard.LoadEncryptedString(22534), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new Point(3, 3);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = StartupGuard.LoadEncryptedString(22578);
            this.panel2.Padding = new Padding(10);
            this.panel2.Size = new Size(770, 55);
            this.panel2.TabIndex = 113;
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font(StartupGuard.LoadEncryptedString(22594), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(146, 10);
            this.label4.Margin = new Padding(0);
            this.label4.Name = StartupGuard.LoadEncryptedString(22638);
            this.label4.Size = new Size(602, 34);
            this.label4.TabIndex = 101;
            this.label4.Text = StartupGuard.LoadEncryptedString(22654);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font(StartupGuard.LoadEncryptedString(22850), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(1, 1);
            this.label5.Margin = new Padding(10);
            this.label5.Name = StartupGuard.LoadEncryptedString(22894);
            this.label5.Size = new Size(135, 53);
            this.label5.TabIndex = 99;
            this.label5.Text = StartupGuard.LoadEncryptedString(22910);
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button4
            // 
            this.button4.Font = new Font(StartupGuard.LoadEncryptedString(22952), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = Color.Black;
            this.button4.Location = new Point(8, 487);
            this.button4.Name = StartupGuard.LoadEncryptedString(22996);
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 112;
            this.button4.Tag = StartupGuard.LoadEncryptedString(23014);
            this.button4.Text = StartupGuard.LoadEncryptedString(23026);
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.Button_Click);
            // 
            // button5
            // 
            this.button5.Font = new Font(StartupGuard.LoadEncryptedString(23038), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = Color.Black;
            this.button5.Location = new Point(693, 487);
            this.button5.Name = StartupGuard.LoadEncryptedString(23082);
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 110;
            this.button5.Tag = StartupGuard.LoadEncryptedString(23100);
            this.button5.Text = StartupGuard.LoadEncryptedString(23116);
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.Button_Click);
            // 
            // button6
            // 
            this.button6.DialogResult = DialogResult.Cancel;
            this.button6.Font = new Font(StartupGuard.LoadEncryptedString(23132), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button6.ForeColor = Color.Black;
            this.button6.Location = new Point(531, 487);
            this.button6.Name = StartupGuard.LoadEncryptedString(23176);
            this.button6.Size = new Size(75, 23);
            this.button6.TabIndex = 111;
            this.button6.Tag = StartupGuard.LoadEncryptedString(23194);
            this.button6.Text = StartupGuard.LoadEncryptedString(23210);
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.Button_Click);
            // 
            // CampaignsSchedulingAPI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(784, 558);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font(StartupGuard.LoadEncryptedString(23226), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.DimGray;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.Name = StartupGuard.LoadEncryptedString(23270);
            this.Text = StartupGuard.LoadEncryptedString(23318);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.opt1.ResumeLayout(false);
            this.opt1.PerformLayout();
            this.opt2.ResumeLayout(false);
            this.opt2.PerformLayout();
            this.opt3.ResumeLayout(false);
            this.opt3.PerformLayout();
            this.opt4.ResumeLayout(false);
            this.opt4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
