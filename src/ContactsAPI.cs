/*
 * A modal dialog for configuring one of five options. The user picks an option with radioButton1
 * to radioButton5, which shows a matching page in tabControl2. On submit the values are written as
 * lines into _function, and the result is read back through GetFunction. When the form is opened
 * with an existing function, LoadFunctionSettings reads the parent's _variables dictionary and
 * presets the radio buttons and fields to match. helpFunction is set by each radio handler and
 * read by the help button and by BuildFunctionAndClose, so it always follows the option most
 * recently selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SecurityBootstrap;

namespace cyraRa
{
    /// <summary>
    /// All data access goes through the parent passed to the main constructor, via its _variables,
    /// _aesheets and trackingkey members.
    /// </summary>
    internal class ContactsAPI : Form
    {
        
        
        /// <summary>
        /// Held as object, so every use casts it. The instance passed in must be an
        /// cyraRa or those casts throw InvalidCastException.
        /// </summary>
        private object _aeConnector;          // reference to parent
        // function string
        private List<string> _function;

        
        #region UI
        /// <summary>
        /// Holds the help page key of the current option. It starts empty, and the tag handled in
        /// the third branch of Button_Click clears it again.
        /// </summary>
        private string helpFunction = "";
        private IContainer components = null;
        private Label label1;
        private ComboBox comboBox2;
        private Label label2;
        private CheckBox checkBox1;
        private TextBox textBox2;
        private RadioButton radioButton2;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton1;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private ComboBox comboBox3;
        private ComboBox comboBox1;
        private DateTimePicker dateTimePicker1;
        private TextBox textBox1;
        private CheckBox checkBox2;
        private Button button2;
        private RadioButton radioButton3;
        private Button button6;
        private TextBox textBox3;
        private Label label9;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private Label label12;
        private Label label13;
        private Label label11;
        private Label label10;
        private TextBox textBox4;
        private Label label6;
        private Label label8;
        private Label label7;
        private Button button5;
        private Button button4;
        private Button button14;
        private Button button1;
        private Label label3;
        private Label label5;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private Panel panel2;
        private Label label4;
        private TabControl tabControl2;
        private TabPage opt1;
        private TabPage opt2;
        private TabPage opt3;
        private TabPage opt4;
        #endregion

        
        #region Initialization
        /// <summary>
        /// The order matters: InitializeComponent creates the combo boxes that PopulateCombobox
        /// fills, and checking radioButton1 before LoadFunctionSettings makes option 1 the fallback
        /// when the stored option matches none of the five. The height of 549 replaces the height
        /// that follows from the designer's ClientSize.
        /// </summary>
        internal ContactsAPI(cyraRa ae, List<string> function)
        {
            _aeConnector = ae;
            InitializeComponent();
            PopulateCombobox();
            this.Height = 549;
            //populate defaults
            radioButton1.Checked = true;

            // A null list means a new function, so the controls keep their designer and option 1
            // defaults.
            if (function != null)
            {
                this.LoadFunctionSettings(function);
            }
        }
        
        /// <summary>
        /// Builds the controls without a parent and closes the form at once. Any method that casts
        /// _aeConnector would throw here, so PopulateCombobox is not called.
        /// </summary>
        internal ContactsAPI()
        {
            InitializeComponent();
            helpFunction = "";
            this.Close();
        }

        /// <summary>
        /// Returns null until a submit has run BuildFunctionAndClose, so a caller should read it
        /// only after the dialog ends with DialogResult.OK.
        /// </summary>
        internal List<string> GetFunction()
        {
            return _function;
        }

        /// <summary>
        /// Options 1 and 3 stay enabled in every mode; only options 2, 4 and 5 follow the flag.
        /// </summary>
        internal void SetProMode(bool enabled)
        {
            radioButton4.Enabled = enabled;
            radioButton2.Enabled = enabled;
            radioButton5.Enabled = enabled;
        }
        
        #endregion

        #region Private Methods
        /// <summary>
        /// Removes the pages from the end backwards so the remaining indices stay valid, which
        /// leaves tp as the only visible page. The same page object can be added again later,
        /// because the removed pages are not disposed.
        /// </summary>
        private void tab(TabControl tc, TabPage tp)
        {
            for (int i = tc.TabPages.Count - 1; i >= 0; i--)
            {
                tc.TabPages.RemoveAt(i);
            }
            //add tab
            tc.Controls.Add(tp);
            tp.Text = StartupGuard.LoadEncryptedString(32230);
        }

        /// <summary>
        /// Dispatches on the sender's Tag. Cancel and submit both end the dialog, while help and
        /// the third tag leave it open.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            string helpPage;
            string tag = ((Control)sender).Tag.ToString();
            if (tag.Equals(StartupGuard.LoadEncryptedString(32254)))        //Cancel
            {
                this.Close();
                return;
            }
            if (tag.Equals(StartupGuard.LoadEncryptedString(32270)))        // open help
            {
                helpPage = "";
                if (!String.IsNullOrEmpty(helpFunction)) helpPage = helpFunction;
                // The help window is modeless, so several can be open at once. It gets the current
                // helpFunction, or an empty page key when no option has set one.
                aeHelp hp = new aeHelp(helpPage, ((cyraRa)_aeConnector).trackingkey);
                hp.Show();
                return;
            }
            if (tag.Equals(StartupGuard.LoadEncryptedString(32282)))
            {
                helpFunction = "";
                return;
            }
            // StartsWith rather than Equals, so any tag with the submit prefix reaches
            // BuildFunctionAndClose.
            if (tag.StartsWith(StartupGuard.LoadEncryptedString(32294)))    //Submit
            {
                this.BuildFunctionAndClose(tag);
            }
        }

        
        /// <summary>
        /// A missing key returns an empty string, and every load method treats that as "leave the
        /// control unchanged". A string value is returned as it is, and a List&lt;string&gt; yields
        /// only its first element, so an empty list throws ArgumentOutOfRangeException. Any other
        /// type falls back to ToString.
        /// </summary>
        private string getVariable(string name)
        {
            if (!((cyraRa)_aeConnector)._variables.ContainsKey(name))
            {
                return "";
            }
            object o = ((cyraRa)_aeConnector)._variables[name];
            if (o.GetType() == typeof(string))
            {
                return (string) o;
            }
            if (o.GetType() == typeof(List<string>))
            {
                return ((List<string>) o)[0];
            }
            return o.ToString();
        }

        /// <summary>
        /// Drops exactly one character from each end whenever both end markers match, and wraps the
        /// rest in braces. For example, a 6-character input gives the 4 inner characters inside {
        /// }. loadCellReference does the reverse and wraps the inner text in square brackets.
        /// </summary>
        private string getCellReference(string p)
        {
            if(p.StartsWith(StartupGuard.LoadEncryptedString(32310)) && p.EndsWith(StartupGuard.LoadEncryptedString(32316)))
                return "{" + p.Substring(1,p.Length-2) + "}";
            return p;
        }

        private string loadCellReference(string p)
        {
            if(p.StartsWith(StartupGuard.LoadEncryptedString(32322)) && p.EndsWith(StartupGuard.LoadEncryptedString(32328)))
                return "[" + p.Substring(1,p.Length-2) + "]";
            return p;
        }

        #region get
        /// <summary>
        /// Each get method appends one line made of a fixed prefix, the key p, a fixed separator
        /// and the control's value. _function must already be created by BuildFunctionAndClose.
        /// </summary>
        private void getcombo(string p, ComboBox cb)
        {
            _function.Add(StartupGuard.LoadEncryptedString(32334) + p + StartupGuard.LoadEncryptedString(32346) + (string) cb.Text);
        }
        /// <summary>
        /// Appends one line per selected item, so with no selection nothing is written for p.
        /// </summary>
        private void getlist(string p, ListBox lb)
        {
            for (int i = 0; i < lb.SelectedItems.Count; i++)
            {
                _function.Add(StartupGuard.LoadEncryptedString(32352) + p + StartupGuard.LoadEncryptedString(32364) +
                    lb.SelectedItems[i].ToString());
            }
        }
        /// <summary>
        /// Unlike getchecktext, an empty text box writes no line at all.
        /// </summary>
        private void gettext(string p, TextBox tb)
        {
            string s;
            s = getCellReference((string)tb.Text);
            if (!String.IsNullOrEmpty(s))
            {
                this._function.Add(StartupGuard.LoadEncryptedString(32370) + p + StartupGuard.LoadEncryptedString(32382) + s);
            }
        }

        private void getcheckcombo(string p, CheckBox cb, ComboBox tb)
        {
            if (cb.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(32388) + p + StartupGuard.LoadEncryptedString(32400) + (string)tb.Text);
            }
        }

        private void getcheckdate(string p, CheckBox cb, DateTimePicker tb)
        {
            if (cb.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(32406) + p + StartupGuard.LoadEncryptedString(32418) + (string)tb.Text);
            }
        }

        /// <summary>
        /// rb1 wins if both are checked, and nothing is written when neither is checked, even with
        /// the box ticked.
        /// </summary>
        private void getcheckradio(string p, CheckBox cb, RadioButton rb1, RadioButton rb2)
        {
            if (cb.Checked == false) return;
            if (rb1.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(32424) + p + StartupGuard.LoadEncryptedString(32436));
                return;
            }
            if (rb2.Checked)
            {
                _function.Add(StartupGuard.LoadEncryptedString(32450) + p + StartupGuard.LoadEncryptedString(32462));
            }
        }

        /// <summary>
        /// A ticked box writes its line even when the text is empty, and the value ends with the
        /// separator.
        /// </summary>
        private void getchecktext(string p, CheckBox cb, TextBox tb)
        {
            string s;
            if (cb.Checked)
            {
                s = getCellReference((string)tb.Text);
                _function.Add(StartupGuard.LoadEncryptedString(32478) + p + StartupGuard.LoadEncryptedString(32490) + s);
            }
        }

        private void getradiotext(string p, RadioButton rb, TextBox tb)
        {
            string s;
            if (rb.Checked)
            {
                s = getCellReference((string)tb.Text);
                _function.Add(StartupGuard.LoadEncryptedString(32496) + p + StartupGuard.LoadEncryptedString(32508) + s);
            }
        }
        #endregion

        #region load
        /// <summary>
        /// Each load method mirrors the get method with the same suffix, and an empty or missing
        /// variable leaves the control's current value in place.
        /// </summary>
        private void loadcombo(string p, ComboBox cb)
        {
            if(!string.IsNullOrEmpty(getVariable(p))) cb.Text = getVariable(p);
        }
        /// <summary>
        /// Selects every item whose text equals the stored value, or one of its members if it is a
        /// list. Items that are already selected are not cleared.
        /// </summary>
        private void loadlist(string p, ListBox lb)
        {
            object o;
            bool selected;
            // be sure p is in the list
            if (!((cyraRa)_aeConnector)._variables.ContainsKey(p))
            {
                return;
            }
            o = ((cyraRa)_aeConnector)._variables[p];
            for (int i = 0; i < lb.Items.Count; i++)
            {
                selected = false;
                if (o.GetType() == typeof(string))
                {
                    if ((string)o == lb.Items[i].ToString())
                    {
                        selected = true;
                    }
                }
                else if (o.GetType() == typeof(List<string>))
                {
                    foreach (string s in (List<string>)o)
                    {
                        if (s == lb.Items[i].ToString())
                        {
                            selected = true;
                        }
                    }
                }
                else if (o.ToString() == lb.Items[i].ToString())
                {
                    selected = true;
                }
                if (selected) lb.SetSelected(i, true);
            }
        }
        private void loadtext(string p, TextBox textBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p))) textBox.Text = loadCellReference(getVariable(p));
        }

        private void loadcheckcombo(string p, CheckBox checkBox, ComboBox comboBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                checkBox.Checked = true;
                comboBox.Text = getVariable(p);
            }
        }

        private void loadcheckdate(string p, CheckBox checkBox, DateTimePicker dateTimePicker)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                checkBox.Checked = true;
                dateTimePicker.Text = getVariable(p);
            }
        }

        /// <summary>
        /// Only one stored value selects radioButtonTrue. Any other non-empty value selects
        /// radioButtonFalse, and the checkbox is ticked in both cases.
        /// </summary>
        private void loadcheckradio(string p, CheckBox checkBox, RadioButton radioButtonTrue, RadioButton radioButtonFalse)
        {
            string s;
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                checkBox.Checked = true;
            }
            else
            {
                return;
            }
            s = getVariable(p);
            if (s == StartupGuard.LoadEncryptedString(32514))
            {
                radioButtonTrue.Checked = true;
                return;
            }
            radioButtonFalse.Checked = true;
        }

        private void loadchecktext(string p, CheckBox checkBox, TextBox textBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                textBox.Text = loadCellReference(getVariable(p));
                checkBox.Checked = true;
            }
        }



        private void loadradiotext(string p, RadioButton radioButton, TextBox textBox)
        {
            if (!string.IsNullOrEmpty(getVariable(p)))
            {
                textBox.Text = loadCellReference(getVariable(p));
                radioButton.Checked = true;
            }
        }
        #endregion

        /// <summary>
        /// Starts a fresh list on each call, so a second submit replaces rather than extends the
        /// result. The layout is the help line first, then an option header with that option's
        /// fields, then a fixed closing line. Setting DialogResult to OK is what closes the modal
        /// dialog.
        /// </summary>
        private void BuildFunctionAndClose(string tag)
        {
            string help;
            this._function = new List<string>();
            help = helpFunction;
            // If the help key contains the marker, the text between its first and last occurrence
            // is cut out. For example, with marker "|", "ab|cd|ef" becomes "ab" + "|ef" = "ab|ef".
            if (help.Contains(StartupGuard.LoadEncryptedString(32526)))
            {
                help = help.Substring(0, help.IndexOf(StartupGuard.LoadEncryptedString(32532))) +
                    help.Substring(help.LastIndexOf(StartupGuard.LoadEncryptedString(32538)));
            }
            this._function.Add(StartupGuard.LoadEncryptedString(32544) + help);
            if (radioButton1.Checked)
            {
                this._function.Add(StartupGuard.LoadEncryptedString(32592));
                this.getchecktext(StartupGuard.LoadEncryptedString(32642), checkBox4, textBox2);
                this.getchecktext(StartupGuard.LoadEncryptedString(32656), checkBox1, textBox1);
                this.getcheckdate(StartupGuard.LoadEncryptedString(32670), checkBox2, dateTimePicker1);
                this.getcheckcombo(StartupGuard.LoadEncryptedString(32702), checkBox3, comboBox1);
            }
            else if (radioButton2.Checked)
            {
                this._function.Add(StartupGuard.LoadEncryptedString(32718));
                this.getcombo(StartupGuard.LoadEncryptedString(32770), comboBox2);
                this.getcombo(StartupGuard.LoadEncryptedString(32792), comboBox3);
            }
            else if (radioButton3.Checked)
            {
                this._function.Add(StartupGuard.LoadEncryptedString(32814));
                this.gettext(StartupGuard.LoadEncryptedString(32884), textBox3);
            }
            else if (radioButton4.Checked)
            {
                this._function.Add(StartupGuard.LoadEncryptedString(32906));
                this.gettext(StartupGuard.LoadEncryptedString(32976), textBox4);
                this.getcombo(StartupGuard.LoadEncryptedString(32998), comboBox5);
                this.getcombo(StartupGuard.LoadEncryptedString(33020), comboBox4);
            }
            else if (radioButton5.Checked)
            {
                this._function.Add(StartupGuard.LoadEncryptedString(33042));
                this.gettext(StartupGuard.LoadEncryptedString(33118), textBox3);
            }
            this._function.Add(StartupGuard.LoadEncryptedString(33140));
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The stored option value picks the radio button, which also switches the visible page and
        /// helpFunction through its CheckedChanged handler. The fields are then filled with the
        /// same keys and controls that BuildFunctionAndClose uses for that option.
        /// </summary>
        private void LoadFunctionSettings(List<string> function)
        {
            string option = getVariable(StartupGuard.LoadEncryptedString(33202));
            if (option == StartupGuard.LoadEncryptedString(33218))
            {
                radioButton1.Checked = true;
                this.loadchecktext(StartupGuard.LoadEncryptedString(33246), checkBox4, textBox2);
                this.loadchecktext(StartupGuard.LoadEncryptedString(33260), checkBox1, textBox1);
                this.loadcheckdate(StartupGuard.LoadEncryptedString(33274), checkBox2, dateTimePicker1);
                this.loadcheckcombo(StartupGuard.LoadEncryptedString(33306), checkBox3, comboBox1);
            }
            else if (option == StartupGuard.LoadEncryptedString(33322))
            {
                radioButton2.Checked = true;
                this.loadcombo(StartupGuard.LoadEncryptedString(33352), comboBox2);
                this.loadcombo(StartupGuard.LoadEncryptedString(33374), comboBox3);
            }
            else if (option == StartupGuard.LoadEncryptedString(33396))
            {
                radioButton3.Checked = true;
                this.loadtext(StartupGuard.LoadEncryptedString(33444), textBox3);
            }
            else if (option == StartupGuard.LoadEncryptedString(33466))
            {
                radioButton4.Checked = true;
                this.loadtext(StartupGuard.LoadEncryptedString(33514), textBox4);
                this.loadcombo(StartupGuard.LoadEncryptedString(33536), comboBox5);
                this.loadcombo(StartupGuard.LoadEncryptedString(33558), comboBox4);
            }
            else if (option == StartupGuard.LoadEncryptedString(33580))
            {
                radioButton5.Checked = true;
                this.loadtext(StartupGuard.LoadEncryptedString(33634), textBox3);
            }
        }

        #endregion

        #region Events
        // populate sheet comboboxes
        internal void PopulateCombobox()
        {
            // Both sheet lists are rebuilt from the parent's _aesheets each time, so calling this
            // again does not duplicate entries.
            comboBox3.Items.Clear();
            comboBox4.Items.Clear();
            foreach (string key in ((cyraRa)_aeConnector)._aesheets.Keys)
            {
                // The current sheet gets a fixed entry in place of its key; every other sheet is
                // listed as a fixed prefix followed by its key.
                if (key.Equals(cyraRa.CURRENT_SHEET))
                {
                    comboBox3.Items.Add(StartupGuard.LoadEncryptedString(33656));
                    comboBox4.Items.Add(StartupGuard.LoadEncryptedString(33686));
                    continue;
                }
                comboBox3.Items.Add(StartupGuard.LoadEncryptedString(33716) + key);
                comboBox4.Items.Add(StartupGuard.LoadEncryptedString(33732) + key);
            }
        }

        /// <summary>
        /// The selection is read before the picker is disposed, and nothing changes unless the
        /// picker returned OK.
        /// </summary>
        private void ContactIdPicker_Click(object sender, EventArgs e)
        {
            ContactIdPicker selForm;
            selForm = new ContactIdPicker((cyraRa)_aeConnector);
            DialogResult picked = selForm.ShowDialog();
            string selRef = selForm.SelectedId();
            selForm.Dispose();
            if (picked != DialogResult.OK) return;
            // The exact type test excludes TextBox subclasses, and an empty selection is ignored
            // only on this path.
            if (!String.IsNullOrEmpty(selRef) && sender.GetType() == typeof(TextBox))
            {
                ((TextBox)sender).Text = selRef;
                return;
            }
            // For buttons, the Tag names the target control, searched through all nested controls.
            // If no control has that name, indexing [0] throws IndexOutOfRangeException, and an
            // empty selection clears the target.
            if (sender is Button)
            {
                string tag = ((Button)sender).Tag.ToString();
                this.Controls.Find(tag, true)[0].Text = selRef;
            }
        }
        
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            tab(tabControl2, opt1);
            helpFunction = StartupGuard.LoadEncryptedString(33748);
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            tab(tabControl2, opt2);
            helpFunction = StartupGuard.LoadEncryptedString(33776);
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            tab(tabControl2, opt3);
            helpFunction = StartupGuard.LoadEncryptedString(33806);
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            tab(tabControl2, opt4);
            helpFunction = StartupGuard.LoadEncryptedString(33854);
        }

        /// <summary>
        /// Option 5 reuses the opt3 page, so the same textBox3 and picker button serve options 3
        /// and 5.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            tab(tabControl2, opt3);
            helpFunction = StartupGuard.LoadEncryptedString(33902);
        }


        /// <summary>
        /// Releases the designer's component container, if it exists, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the controls and wires their events. button14 and button6 also carry
        /// DialogResult values, Abort and Cancel, so clicking either ends a modal dialog even apart
        /// from Button_Click. tabControl2 starts with all four option pages until the first tab()
        /// call leaves only one. button1 and button2 open the contact picker and use their Tag to
        /// find the text box that receives the selected id.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (ContactsAPI));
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
            this.textBox2 = new TextBox();
            this.checkBox4 = new CheckBox();
            this.comboBox1 = new ComboBox();
            this.checkBox3 = new CheckBox();
            this.label2 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.checkBox2 = new CheckBox();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.opt2 = new TabPage();
            this.label7 = new Label();
            this.label8 = new Label();
            this.comboBox3 = new ComboBox();
            this.label3 = new Label();
            this.comboBox2 = new ComboBox();
            this.opt3 = new TabPage();
            this.button1 = new Button();
            this.label9 = new Label();
            this.textBox3 = new TextBox();
            this.opt4 = new TabPage();
            this.comboBox4 = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.comboBox5 = new ComboBox();
            this.button2 = new Button();
            this.label10 = new Label();
            this.textBox4 = new TextBox();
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
            this.tabControl1.Name = StartupGuard.LoadEncryptedString(33956);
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
            this.tabPage3.Name = StartupGuard.LoadEncryptedString(33982);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(776, 516);
            this.tabPage3.TabIndex = 101;
            this.tabPage3.Text = StartupGuard.LoadEncryptedString(34002);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.ForeColor = Color.DarkRed;
            this.radioButton5.Location = new Point(624, 149);
            this.radioButton5.Name = StartupGuard.LoadEncryptedString(34022);
            this.radioButton5.Size = new Size(101, 19);
            this.radioButton5.TabIndex = 248;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = StartupGuard.LoadEncryptedString(34050);
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.ForeColor = Color.OrangeRed;
            this.radioButton4.Location = new Point(425, 149);
            this.radioButton4.Name = StartupGuard.LoadEncryptedString(34082);
            this.radioButton4.Size = new Size(105, 19);
            this.radioButton4.TabIndex = 247;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = StartupGuard.LoadEncryptedString(34110);
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = Color.Black;
            this.radioButton3.Location = new Point(65, 149);
            this.radioButton3.Name = StartupGuard.LoadEncryptedString(34142);
            this.radioButton3.Size = new Size(84, 19);
            this.radioButton3.TabIndex = 246;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = StartupGuard.LoadEncryptedString(34170);
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = Color.DarkGreen;
            this.radioButton2.Location = new Point(243, 149);
            this.radioButton2.Name = StartupGuard.LoadEncryptedString(34196);
            this.radioButton2.Size = new Size(88, 19);
            this.radioButton2.TabIndex = 245;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = StartupGuard.LoadEncryptedString(34224);
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = Color.Black;
            this.radioButton1.Location = new Point(65, 124);
            this.radioButton1.Name = StartupGuard.LoadEncryptedString(34250);
            this.radioButton1.Size = new Size(90, 19);
            this.radioButton1.TabIndex = 244;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = StartupGuard.LoadEncryptedString(34278);
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button14
            // 
            this.button14.DialogResult = DialogResult.Abort;
            this.button14.Font = new Font(StartupGuard.LoadEncryptedString(34306), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button14.ForeColor = Color.Black;
            this.button14.Location = new Point(612, 487);
            this.button14.Name = StartupGuard.LoadEncryptedString(34350);
            this.button14.Size = new Size(75, 23);
            this.button14.TabIndex = 243;
            this.button14.Tag = StartupGuard.LoadEncryptedString(34370);
            this.button14.Text = StartupGuard.LoadEncryptedString(34382);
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
            this.tabControl2.Location = new Point(28, 192);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = StartupGuard.LoadEncryptedString(34398);
            this.tabControl2.Padding = new Point(0, 0);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(723, 289);
            this.tabControl2.TabIndex = 196;
            // 
            // opt1
            // 
            this.opt1.Controls.Add(this.textBox2);
            this.opt1.Controls.Add(this.checkBox4);
            this.opt1.Controls.Add(this.comboBox1);
            this.opt1.Controls.Add(this.checkBox3);
            this.opt1.Controls.Add(this.label2);
            this.opt1.Controls.Add(this.dateTimePicker1);
            this.opt1.Controls.Add(this.checkBox2);
            this.opt1.Controls.Add(this.label1);
            this.opt1.Controls.Add(this.textBox1);
            this.opt1.Controls.Add(this.checkBox1);
            this.opt1.ForeColor = Color.Black;
            this.opt1.Location = new Point(4, 4);
            this.opt1.Name = StartupGuard.LoadEncryptedString(34424);
            this.opt1.Padding = new Padding(3);
            this.opt1.Size = new Size(715, 261);
            this.opt1.TabIndex = 0;
            this.opt1.Text = StartupGuard.LoadEncryptedString(34436);
            this.opt1.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(149, 29);
            this.textBox2.Name = StartupGuard.LoadEncryptedString(34442);
            this.textBox2.Size = new Size(150, 21);
            this.textBox2.TabIndex = 17;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new Point(33, 31);
            this.checkBox4.Name = StartupGuard.LoadEncryptedString(34462);
            this.checkBox4.Size = new Size(57, 19);
            this.checkBox4.TabIndex = 16;
            this.checkBox4.Text = StartupGuard.LoadEncryptedString(34484);
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            StartupGuard.LoadEncryptedString(34498),
            StartupGuard.LoadEncryptedString(34514),
            StartupGuard.LoadEncryptedString(34540),
            StartupGuard.LoadEncryptedString(34556)});
            this.comboBox1.Location = new Point(149, 106);
            this.comboBox1.Name = StartupGuard.LoadEncryptedString(34574);
            this.comboBox1.Size = new Size(150, 23);
            this.comboBox1.TabIndex = 15;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(33, 110);
            this.checkBox3.Margin = new Padding(5);
            this.checkBox3.Name = StartupGuard.LoadEncryptedString(34596);
            this.checkBox3.Size = new Size(58, 19);
            this.checkBox3.TabIndex = 14;
            this.checkBox3.Text = StartupGuard.LoadEncryptedString(34618);
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.ForestGreen;
            this.label2.Location = new Point(332, 82);
            this.label2.Name = StartupGuard.LoadEncryptedString(34634);
            this.label2.Size = new Size(42, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = StartupGuard.LoadEncryptedString(34650);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = StartupGuard.LoadEncryptedString(34664);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(149, 81);
            this.dateTimePicker1.Name = StartupGuard.LoadEncryptedString(34716);
            this.dateTimePicker1.Size = new Size(177, 21);
            this.dateTimePicker1.TabIndex = 12;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(33, 81);
            this.checkBox2.Name = StartupGuard.LoadEncryptedString(34750);
            this.checkBox2.Size = new Size(110, 19);
            this.checkBox2.TabIndex = 11;
            this.checkBox2.Text = StartupGuard.LoadEncryptedString(34772);
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.ForestGreen;
            this.label1.Location = new Point(301, 57);
            this.label1.Name = StartupGuard.LoadEncryptedString(34804);
            this.label1.Size = new Size(77, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = StartupGuard.LoadEncryptedString(34820);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(149, 54);
            this.textBox1.Name = StartupGuard.LoadEncryptedString(34846);
            this.textBox1.Size = new Size(150, 21);
            this.textBox1.TabIndex = 9;
            this.textBox1.Text = StartupGuard.LoadEncryptedString(34866);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(33, 56);
            this.checkBox1.Name = StartupGuard.LoadEncryptedString(34874);
            this.checkBox1.Size = new Size(49, 19);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = StartupGuard.LoadEncryptedString(34896);
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // opt2
            // 
            this.opt2.Controls.Add(this.label7);
            this.opt2.Controls.Add(this.label8);
            this.opt2.Controls.Add(this.comboBox3);
            this.opt2.Controls.Add(this.label3);
            this.opt2.Controls.Add(this.comboBox2);
            this.opt2.Location = new Point(4, 4);
            this.opt2.Name = StartupGuard.LoadEncryptedString(34910);
            this.opt2.Padding = new Padding(3);
            this.opt2.Size = new Size(715, 261);
            this.opt2.TabIndex = 1;
            this.opt2.Text = StartupGuard.LoadEncryptedString(34922);
            this.opt2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font(StartupGuard.LoadEncryptedString(34928), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.ForestGreen;
            this.label7.Location = new Point(360, 66);
            this.label7.Margin = new Padding(12);
            this.label7.Name = StartupGuard.LoadEncryptedString(34972);
            this.label7.Size = new Size(333, 169);
            this.label7.TabIndex = 300;
            this.label7.Text = resources.GetString(StartupGuard.LoadEncryptedString(34988));
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(357, 31);
            this.label8.Name = StartupGuard.LoadEncryptedString(35014);
            this.label8.Size = new Size(89, 15);
            this.label8.TabIndex = 299;
            this.label8.Text = StartupGuard.LoadEncryptedString(35030);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(452, 28);
            this.comboBox3.Name = StartupGuard.LoadEncryptedString(35064);
            this.comboBox3.Size = new Size(241, 23);
            this.comboBox3.TabIndex = 298;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(30, 31);
            this.label3.Name = StartupGuard.LoadEncryptedString(35086);
            this.label3.Size = new Size(59, 15);
            this.label3.TabIndex = 17;
            this.label3.Text = StartupGuard.LoadEncryptedString(35102);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            StartupGuard.LoadEncryptedString(35124),
            StartupGuard.LoadEncryptedString(35158)});
            this.comboBox2.Location = new Point(95, 28);
            this.comboBox2.Name = StartupGuard.LoadEncryptedString(35196);
            this.comboBox2.Size = new Size(204, 23);
            this.comboBox2.TabIndex = 16;
            this.comboBox2.Text = StartupGuard.LoadEncryptedString(35218);
            // 
            // opt3
            // 
            this.opt3.Controls.Add(this.button1);
            this.opt3.Controls.Add(this.label9);
            this.opt3.Controls.Add(this.textBox3);
            this.opt3.Location = new Point(4, 4);
            this.opt3.Name = StartupGuard.LoadEncryptedString(35252);
            this.opt3.Padding = new Padding(3);
            this.opt3.Size = new Size(715, 261);
            this.opt3.TabIndex = 2;
            this.opt3.Text = StartupGuard.LoadEncryptedString(35264);
            this.opt3.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.Transparent;
            this.button1.Image = global::cyraRa.Properties.Resources.export_icon_16;
            this.button1.Location = new Point(274, 25);
            this.button1.Name = StartupGuard.LoadEncryptedString(35270);
            this.button1.Size = new Size(21, 21);
            this.button1.TabIndex = 11;
            this.button1.Tag = StartupGuard.LoadEncryptedString(35288);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.ContactIdPicker_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(30, 31);
            this.label9.Name = StartupGuard.LoadEncryptedString(35308);
            this.label9.Size = new Size(56, 15);
            this.label9.TabIndex = 10;
            this.label9.Text = StartupGuard.LoadEncryptedString(35324);
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(118, 28);
            this.textBox3.Name = StartupGuard.LoadEncryptedString(35346);
            this.textBox3.Size = new Size(150, 21);
            this.textBox3.TabIndex = 9;
            // 
            // opt4
            // 
            this.opt4.Controls.Add(this.comboBox4);
            this.opt4.Controls.Add(this.label11);
            this.opt4.Controls.Add(this.label12);
            this.opt4.Controls.Add(this.label13);
            this.opt4.Controls.Add(this.comboBox5);
            this.opt4.Controls.Add(this.button2);
            this.opt4.Controls.Add(this.label10);
            this.opt4.Controls.Add(this.textBox4);
            this.opt4.Location = new Point(4, 4);
            this.opt4.Name = StartupGuard.LoadEncryptedString(35366);
            this.opt4.Padding = new Padding(3);
            this.opt4.Size = new Size(715, 261);
            this.opt4.TabIndex = 3;
            this.opt4.Text = StartupGuard.LoadEncryptedString(35378);
            this.opt4.UseVisualStyleBackColor = true;
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new Point(452, 28);
            this.comboBox4.Name = StartupGuard.LoadEncryptedString(35384);
            this.comboBox4.Size = new Size(241, 23);
            this.comboBox4.TabIndex = 305;
            // 
            // label11
            // 
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font(StartupGuard.LoadEncryptedString(35406), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.ForestGreen;
            this.label11.Location = new Point(359, 66);
            this.label11.Margin = new Padding(12);
            this.label11.Name = StartupGuard.LoadEncryptedString(35450);
            this.label11.Size = new Size(334, 169);
            this.label11.TabIndex = 304;
            this.label11.Text = resources.GetString(StartupGuard.LoadEncryptedString(35468));
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(357, 31);
            this.label12.Name = StartupGuard.LoadEncryptedString(35496);
            this.label12.Size = new Size(89, 15);
            this.label12.TabIndex = 303;
            this.label12.Text = StartupGuard.LoadEncryptedString(35514);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(30, 58);
            this.label13.Name = StartupGuard.LoadEncryptedString(35548);
            this.label13.Size = new Size(59, 15);
            this.label13.TabIndex = 302;
            this.label13.Text = StartupGuard.LoadEncryptedString(35566);
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            StartupGuard.LoadEncryptedString(35588),
            StartupGuard.LoadEncryptedString(35622)});
            this.comboBox5.Location = new Point(118, 55);
            this.comboBox5.Name = StartupGuard.LoadEncryptedString(35660);
            this.comboBox5.Size = new Size(177, 23);
            this.comboBox5.TabIndex = 301;
            this.comboBox5.Text = StartupGuard.LoadEncryptedString(35682);
            // 
            // button2
            // 
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ForeColor = Color.Transparent;
            this.button2.Image = global::cyraRa.Properties.Resources.export_icon_16;
            this.button2.Location = new Point(274, 25);
            this.button2.Name = StartupGuard.LoadEncryptedString(35716);
            this.button2.Size = new Size(21, 21);
            this.button2.TabIndex = 14;
            this.button2.Tag = StartupGuard.LoadEncryptedString(35734);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.ContactIdPicker_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(30, 31);
            this.label10.Name = StartupGuard.LoadEncryptedString(35754);
            this.label10.Size = new Size(56, 15);
            this.label10.TabIndex = 13;
            this.label10.Text = StartupGuard.LoadEncryptedString(35772);
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(118, 28);
            this.textBox4.Name = StartupGuard.LoadEncryptedString(35794);
            this.textBox4.Size = new Size(150, 21);
            this.textBox4.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font(StartupGuard.LoadEncryptedString(35814), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.ForestGreen;
            this.label6.Location = new Point(25, 68);
            this.label6.Margin = new Padding(20, 10, 20, 0);
            this.label6.Name = StartupGuard.LoadEncryptedString(35858);
            this.label6.Size = new Size(726, 34);
            this.label6.TabIndex = 178;
            this.label6.Text = resources.GetString(StartupGuard.LoadEncryptedString(35874));
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(192, 255, 192);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font(StartupGuard.LoadEncryptedString(35900), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new Point(3, 3);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = StartupGuard.LoadEncryptedString(35944);
            this.panel2.Padding = new Padding(10);
            this.panel2.Size = new Size(770, 55);
            this.panel2.TabIndex = 113;
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font(StartupGuard.LoadEncryptedString(35960), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(146, 10);
            this.label4.Margin = new Padding(0);
            this.label4.Name = StartupGuard.LoadEncryptedString(36004);
            this.label4.Size = new Size(602, 34);
            this.label4.TabIndex = 101;
            this.label4.Text = StartupGuard.LoadEncryptedString(36020);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font(StartupGuard.LoadEncryptedString(36218), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(1, 1);
            this.label5.Margin = new Padding(10);
            this.label5.Name = StartupGuard.LoadEncryptedString(36262);
            this.label5.Size = new Size(135, 53);
            this.label5.TabIndex = 99;
            this.label5.Text = StartupGuard.LoadEncryptedString(36278);
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button4
            // 
            this.button4.Font = new Font(StartupGuard.LoadEncryptedString(36298), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = Color.Black;
            this.button4.Location = new Point(8, 487);
            this.button4.Name = StartupGuard.LoadEncryptedString(36342);
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 112;
            this.button4.Tag = StartupGuard.LoadEncryptedString(36360);
            this.button4.Text = StartupGuard.LoadEncryptedString(36372);
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.Button_Click);
            // 
            // button5
            // 
            this.button5.Font = new Font(StartupGuard.LoadEncryptedString(36384), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = Color.Black;
            this.button5.Location = new Point(693, 487);
            this.button5.Name = StartupGuard.LoadEncryptedString(36428);
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 110;
            this.button5.Tag = StartupGuard.LoadEncryptedString(36446);
            this.button5.Text = StartupGuard.LoadEncryptedString(36462);
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.Button_Click);
            // 
            // button6
            // 
            this.button6.DialogResult = DialogResult.Cancel;
            this.button6.Font = new Font(StartupGuard.LoadEncryptedString(36478), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button6.ForeColor = Color.Black;
            this.button6.Location = new Point(531, 487);
            this.button6.Name = StartupGuard.LoadEncryptedString(36522);
            this.button6.Size = new Size(75, 23);
            this.button6.TabIndex = 111;
            this.button6.Tag = StartupGuard.LoadEncryptedString(36540);
            this.button6.Text = StartupGuard.LoadEncryptedString(36556);
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.Button_Click);
            // 
            // ContactsAPI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(784, 558);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font(StartupGuard.LoadEncryptedString(36572), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.DimGray;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.Name = StartupGuard.LoadEncryptedString(36616);
            this.Text = StartupGuard.LoadEncryptedString(36642);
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
