/*
 * A fixed-size dialog that shows one page of radio buttons, all disabled, and acts on its four
 * buttons by the string in each button's Tag: cancel closes, help opens an aeHelp window, and ok
 * starts a new result list and sets DialogResult to OK. The constructor takes the owning cyraRa
 * object, whose _variables dictionary feeds the load helpers and whose trackingkey goes to the
 * help window. The get helpers append "$name:value" or "$name?true:value" entries to _function
 * from controls. The load helpers set controls back from _variables, turning a stored "{X}" cell
 * reference into "[X]" for text boxes and the get helpers turning it back. Callers read the result
 * through GetFunction after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace cyraRa

{
    internal class OtherEvents : Form
    {
        /// <summary>
        /// Kept as object and cast to cyraRa at each use; getVariable, loadlist and the help button
        /// read from it, and only the cyraRa constructor sets it, so the designer constructor
        /// leaves it null.
        /// </summary>
        private object _aeConnector;
        /// <summary>
        /// Both constructors set this to an empty string because Button_Click and
        /// BuildFunctionAndClose cast it to string and call string members on it; the $$any$$
        /// button resets it to empty.
        /// </summary>
        private object helpFunction;
        /// <summary>
        /// Null until the first OK click, when BuildFunctionAndClose assigns a fresh list; the get
        /// helpers append to it, so they can only run after that assignment.
        /// </summary>
        private List<string> _function;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private Panel panel2;
        private Label label5;
        private Button button4;
        private Button button5;
        private Button button6;
        private Label label6;
        private TabControl tabControl2;
        private TabPage tab3opt1;
        private Button button14;
        private Label label4;
        private RadioButton radioButton1;
        private RadioButton radioButton17;
        private RadioButton radioButton16;
        private RadioButton radioButton15;
        private RadioButton radioButton14;
        private RadioButton radioButton13;
        private RadioButton radioButton12;
        private RadioButton radioButton11;
        private RadioButton radioButton10;
        private RadioButton radioButton9;
        private RadioButton radioButton8;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;

        internal OtherEvents( cyraRa ae, List<string> function )
        {
            helpFunction = "";
            _aeConnector = ae;

            // InitializeComponent must run first because it creates the controls used below;
            // Height is set afterwards so it overrides the height that ClientSize gave.
            InitializeComponent();
            this.Height = 549;
            
            radioButton1.Checked = true;

            // A null list skips loading and leaves radioButton1 as the only checked choice.
            if( function != null )
            {
                LoadFunctionSettings( function );
            }
        }
        
        // only for WinForms designer
        internal OtherEvents()
        {
            // Builds the controls and closes at once; _aeConnector stays null, so help and the
            // load helpers need the other constructor.
            helpFunction = "";
            InitializeComponent();
            Close();
        }
        
        // return configured function string 
        internal List<string> GetFunction()
        {
            // Returns null before any OK click, and after one the list built by the latest click.
            return _function;
        }

        internal void SetProMode( bool enabled )
        {
        }

        // utility functions
        private string getVariable( string name )
        {
            // create and return array for list boxes
            object var;
            
            // Returns the stored value as text: the first element of a List<string>, a string as
            // it is, anything else through ToString (a stored 5 gives "5"), and an empty string
            // for a missing name, which every load helper treats as nothing saved.
            if( ((cyraRa)_aeConnector)._variables.ContainsKey(name) )
            {
                var = ((cyraRa)_aeConnector)._variables[name];

                if( var.GetType() == typeof( List<string> ) )
                {
                    return ((List<string>)var)[0];
                }
                else
                if( var.GetType() == typeof( string ) )
                {
                    return (string)var;
                }
                else
                { 
                    return var.ToString();
                }
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Replaces every page of tc with tp alone and gives its tab a star as caption.
        /// </summary>
        private void tab(TabControl tc, TabPage tp) {

            // remove all tabs
            int index = tc.TabPages.Count - 1;

            // Removing from the last index down keeps the remaining indices valid; counting up
            // would skip every other page.
            while (index >= 0)
            {
                tc.TabPages.RemoveAt(index);

                index--;
            }

            // add tab
            tc.Controls.Add(tp);
            tp.Text = "⭐";
        }

        private void Button_Click( object sender, EventArgs e )
        {
            // The action comes from the Tag, not the caption; button4, button5, button6 and
            // button14 all route here with help, ok, cancel and any tags.
            string cmd = ((Control)sender).Tag.ToString();

            // special commands, no function result
            if( cmd.Equals("$$cancel$$") )
            {
                // button6 also carries DialogResult Cancel, so a caller using ShowDialog sees
                // Cancel.
                Close();
                return;
            }
            else
            if( cmd.Equals("$$any$$") )
            {
                // Only the help page is cleared here; button14's own DialogResult of Abort is what
                // ends a modal dialog.
                helpFunction = "";
                return;
            }
            else
            if( cmd.Equals("$$help$$") )
            {
                // show help page
                string page = "";

                if( !String.IsNullOrEmpty( (string)helpFunction ) )
                    page = (string)helpFunction;

                // The help window is shown modeless, so this dialog stays open; an empty page is
                // passed when no help page is set.
                aeHelp help = new aeHelp( page, ((cyraRa)_aeConnector).trackingkey );
                help.Show();

                return;
            }
            else
            if( cmd.StartsWith("$$ok$$") )
            {
                // A prefix match, so any tag starting with $$ok$$ lands here.
                BuildFunctionAndClose( cmd );
            }
        }

        //===
        //=== convert between cell reference notations
        //===
        private string getCellReference( string p )
        {
            // check if cell reference "[XY]"
            if( p.StartsWith("[") && p.EndsWith("]") )
            {
                // Brackets shown in the text box are stored as braces, so "[B2]" comes back as
                // "{B2}". A lone "[" both starts and ends with a bracket, and Substring(1,-1)
                // throws on it.
                return "{" + p.Substring(1,(p.Length-2))+ "}";
            }
            else
            {
                return p;
            }            
        }

        private string loadCellReference( string p )
        {
            // check if cell reference "{XY}"
            if( p.StartsWith("{") && p.EndsWith("}") )
            {
                // Reverse of getCellReference: "{C3}" becomes "[C3]", so a value that goes through
                // a text box and back keeps its braces in storage.
                return "[" + p.Substring(1,(p.Length-2))+ "]";
            }
            else
            {
                return p;
            }            
        }

        //===
        //=== get combo box
        //===
        private void getcombo( string p, ComboBox cb )
        {
            // Adds an entry even for empty text: p "Mode" with text "A" gives "$Mode:A", with no
            // text "$Mode:".
            _function.Add( "$" + p+":" + cb.Text );
        }

        //===
        //=== get list box
        //===
        private void getlist( string p, ListBox lb )
        {
            // One entry per selected item in SelectedItems order; with nothing selected nothing is
            // added.
            for( int i=0; i<lb.SelectedItems.Count; i++ )
            {
                _function.Add( "$" + p+":" + lb.SelectedItems[i].ToString() );
            }           
        }

        //===
        //=== get text box
        //===
        private void gettext( string p, TextBox tb )
        {
            string cell = "";

            // Empty text adds nothing; p "Range" with "[B2]" adds "$Range:{B2}", and "B2" without
            // brackets adds "$Range:B2".
            if( tb.Text.Length > 0 )
            {
                cell = getCellReference( tb.Text );
            }   

            if( cell.Length > 0 )
            {
                _function.Add( "$" + p+":" + cell );
            }
        }
        
        //===
        //=== get combo box
        //===
        private void getcheckcombo( string p, CheckBox cb, ComboBox tb )
        {
            if( cb.Checked == true )
            {
                // Only a checked box adds an entry, e.g. "$Mode?true:A".
                _function.Add( "$" + p+ "?" + "true" + "" + ":"
                               + tb.Text );
            }              
        }

        //===
        //=== get datetime picker - date box
        //===
        private void getcheckdate( string p, CheckBox cb, DateTimePicker tb )
        {
            if( cb.Checked == true )
            {
                _function.Add( "$" + p+ "?" + "true" + "" + ":"
                               + tb.Text );
            }              
        }

        //===
        //=== get boolean check box
        //===
        private void getcheckradio( string p, CheckBox cb, RadioButton rb1, RadioButton rb2 )
        {
            int rb;

            if( cb.Checked == true )
            {
                // rb1 gives "1" and rb2 gives "2"; with neither checked the method returns without
                // adding anything, even though the box is checked.
                if( rb1.Checked == true )
                    rb = 1;
                else
                if( rb2.Checked == true )
                    rb = 2;
                else
                    return;
                    
                _function.Add( "$" + p+ "?" + "true" + "" + ":"
                               + rb.ToString() );
            }              
        }

        //===
        //=== get text box with check box
        //===
        private void getchecktext( string p, CheckBox cb, TextBox tb )
        {
            string cell = "";

            if( tb.Text.Length > 0 )
            {
                cell = getCellReference( tb.Text );
            }   

            // Unlike gettext, an empty text box still adds "$p?true:" when the box is checked.
            if( cb.Checked == true )
            {
                _function.Add( "$" + p + "?" + "true" + ":" + cell );
            }
        }

        //===
        //=== get option box
        //===
        private void getradiotext( string p, RadioButton rb, TextBox tb )
        {
            string cell = "";

            if( tb.Text.Length > 0 )
            {
                cell = getCellReference( tb.Text );
            }
            
            // An unchecked option adds nothing whatever the text box holds.
            if( rb.Checked == true )
            {
                _function.Add( "$" + p + ":" + cell );
            }
        }

        //===
        //=== load combo box
        //===
        private void loadcombo( string p, ComboBox cb )
        {
            // The control is overwritten only when a non-empty value is stored, so designer
            // defaults survive a missing name.
            if( getVariable(p).Length > 0 )
                cb.Text = getVariable(p);
        }

        //===
        //=== load list box
        //===
        private void loadlist( string p, ListBox lb )
        {
            // Selects every item whose text matches: equal to a stored string, equal to any
            // element of a stored List<string>, or equal to ToString of another type; existing
            // selections are not cleared first.
            if( ((cyraRa)_aeConnector)._variables.ContainsKey(p) )
            {
                object var = ((cyraRa)_aeConnector)._variables[p];
                int    i   = 0;

                bool   found;
                
                while( i < lb.Items.Count )
                {
                    found = false;

                    if( var.GetType() == typeof( string ) )
                    {
                        if( (string)var == lb.Items[i].ToString() )
                        {
                            found = true;
                        }
                    }
                    else
                    if( var.GetType() == typeof( List<string> ) )
                    {
                        foreach( string val in (List<string>)var )
                        {
                            if( val == lb.Items[i].ToString() )
                            {
                                found = true;
                            }                            
                        }
                    }
                    else
                    if( var.ToString() == lb.Items[i].ToString() )
                    {
                        found = true;
                    }

                    if( found )
                    {
                        lb.SetSelected( i, true );
                    }
                
                    i++;
                }
            }
        }
        
        //===
        //=== load text box
        //===
        private void loadtext( string p, TextBox textBox )
        {
            if( getVariable(p).Length > 0 )
                textBox.Text = loadCellReference( getVariable(p) );
        }

        //===
        //=== load combo box with check box
        //===
        private void loadcheckcombo( string p, CheckBox checkBox, ComboBox comboBox )
        {
            // A non-empty stored value both ticks the box and fills the combo text.
            if( getVariable(p).Length > 0 )
            {
                checkBox.Checked = true;
                comboBox.Text = getVariable(p);
            }
        }
        
        //===
        //=== load date/time picker box
        //===
        private void loadcheckdate( string p, CheckBox checkBox, DateTimePicker dateTimePicker )
        {
            // The stored text is assigned to the picker's Text, so it must be a date the picker
            // can parse.
            if( getVariable(p).Length > 0 )
            {
                checkBox.Checked = true;
                dateTimePicker.Text = getVariable(p);
            }
        }
        
        //===
        //=== load boolean check box
        //===
        private void loadcheckradio( string p, CheckBox checkBox, RadioButton radioButtonTrue, RadioButton radioButtonFalse )
        {
            string val; 
            
            if( getVariable(p).Length > 0 )
            {
                checkBox.Checked = true;

                val = getVariable( p );
                
                // Exact, case-sensitive match: only "True" checks the first button, and any other
                // non-empty value such as "true" or "2" checks the second.
                if( val == "True" )
                {
                   radioButtonTrue.Checked = true;
                }
                else
                {
                    radioButtonFalse.Checked = true;
                }
            }            
        }
        
        //===
        //=== load text box with check box
        //===
        private void loadchecktext( string p, CheckBox checkBox, TextBox textBox )
        {
            if( getVariable(p).Length > 0 )
            {
                checkBox.Checked = true;
                // Like loadtext, but a non-empty value also ticks the box.
                textBox.Text = loadCellReference( getVariable(p) );
            }
        }
        
        //===
        //=== load text box with option box
        //===
        private void loadradiotext( string p, RadioButton radioButton, TextBox textBox )
        {
            if( getVariable(p).Length > 0 )
            {
                // Checking this radio button unchecks the others in the same container, so loading
                // several radiotext names leaves only the last match checked.
                radioButton.Checked = true;
                textBox.Text = loadCellReference( getVariable(p) );
            }
        }

        private void BuildFunctionAndClose( string tag )
        {
            string cmd;

            // Each OK click starts a new list, so GetFunction never returns entries from an
            // earlier click; the DialogResult of OK set at the end closes a form shown with
            // ShowDialog.
            _function = new List<string>();

            cmd = (string)helpFunction;

            // build function to execute
            if( cmd.Contains(",") )
                cmd = cmd.Substring(0,cmd.IndexOf(",") ) + cmd.Substring( cmd.LastIndexOf(")") );

            // close window 
            DialogResult = DialogResult.OK;
        }

        private void LoadFunctionSettings( List<string> function )
        {
            var temp = getVariable( "Color" );

            function = new List<string>();
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose, not on the finalizer path;
        /// base.Dispose then disposes the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout bracket the property settings so layout runs once at the
        /// end. label6's text comes from the form's resource file. button14 and button6 carry
        /// DialogResult values that close a modal form on click, on top of Button_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherEvents));
            this.tabControl1 = new TabControl();
            this.tabPage3 = new TabPage();
            this.radioButton1 = new RadioButton();
            this.button14 = new Button();
            this.tabControl2 = new TabControl();
            this.tab3opt1 = new TabPage();
            this.label6 = new Label();
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.radioButton7 = new RadioButton();
            this.radioButton8 = new RadioButton();
            this.radioButton9 = new RadioButton();
            this.radioButton10 = new RadioButton();
            this.radioButton11 = new RadioButton();
            this.radioButton12 = new RadioButton();
            this.radioButton13 = new RadioButton();
            this.radioButton14 = new RadioButton();
            this.radioButton15 = new RadioButton();
            this.radioButton16 = new RadioButton();
            this.radioButton17 = new RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl2.SuspendLayout();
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
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(784, 544);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.radioButton17);
            this.tabPage3.Controls.Add(this.radioButton16);
            this.tabPage3.Controls.Add(this.radioButton15);
            this.tabPage3.Controls.Add(this.radioButton14);
            this.tabPage3.Controls.Add(this.radioButton13);
            this.tabPage3.Controls.Add(this.radioButton12);
            this.tabPage3.Controls.Add(this.radioButton11);
            this.tabPage3.Controls.Add(this.radioButton10);
            this.tabPage3.Controls.Add(this.radioButton9);
            this.tabPage3.Controls.Add(this.radioButton8);
            this.tabPage3.Controls.Add(this.radioButton7);
            this.tabPage3.Controls.Add(this.radioButton6);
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
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(776, 516);
            this.tabPage3.TabIndex = 101;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Enabled = false;
            this.radioButton1.ForeColor = Color.Black;
            this.radioButton1.Location = new Point(35, 121);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(80, 19);
            this.radioButton1.TabIndex = 244;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // button14
            // 
            this.button14.DialogResult = DialogResult.Abort;
            this.button14.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button14.ForeColor = Color.Black;
            this.button14.Location = new Point(612, 487);
            this.button14.Name = "button14";
            this.button14.Size = new Size(75, 23);
            this.button14.TabIndex = 243;
            this.button14.Tag = "$$any$$";
            this.button14.Text = "button14";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new EventHandler(this.Button_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Alignment = TabAlignment.Bottom;
            this.tabControl2.Controls.Add(this.tab3opt1);
            this.tabControl2.ItemSize = new Size(20, 20);
            this.tabControl2.Location = new Point(28, 255);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new Point(0, 0);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(723, 226);
            this.tabControl2.TabIndex = 196;
            // 
            // tab3opt1
            // 
            this.tab3opt1.ForeColor = Color.Black;
            this.tab3opt1.Location = new Point(4, 4);
            this.tab3opt1.Name = "tab3opt1";
            this.tab3opt1.Padding = new Padding(3);
            this.tab3opt1.Size = new Size(715, 198);
            this.tab3opt1.TabIndex = 0;
            this.tab3opt1.Text = "tab3opt1";
            this.tab3opt1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.ForestGreen;
            this.label6.Location = new Point(25, 68);
            this.label6.Margin = new Padding(20, 10, 20, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(726, 34);
            this.label6.TabIndex = 178;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(192, 255, 192);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new Point(3, 3);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(10);
            this.panel2.Size = new Size(770, 55);
            this.panel2.TabIndex = 113;
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(146, 10);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(602, 34);
            this.label4.TabIndex = 101;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(1, 1);
            this.label5.Margin = new Padding(10);
            this.label5.Name = "label5";
            this.label5.Size = new Size(135, 53);
            this.label5.TabIndex = 99;
            this.label5.Text = "label5";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button4
            // 
            this.button4.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = Color.Black;
            this.button4.Location = new Point(8, 487);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 112;
            this.button4.Tag = "$$help$$";
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.Button_Click);
            // 
            // button5
            // 
            this.button5.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = Color.Black;
            this.button5.Location = new Point(693, 487);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 110;
            this.button5.Tag = "$$ok$$";
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.Button_Click);
            // 
            // button6
            // 
            this.button6.DialogResult = DialogResult.Cancel;
            this.button6.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button6.ForeColor = Color.Black;
            this.button6.Location = new Point(531, 487);
            this.button6.Name = "button6";
            this.button6.Size = new Size(75, 23);
            this.button6.TabIndex = 111;
            this.button6.Tag = "$$cancel$$";
            this.button6.Text = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.Button_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Enabled = false;
            this.radioButton2.ForeColor = Color.DarkGreen;
            this.radioButton2.Location = new Point(319, 121);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(78, 19);
            this.radioButton2.TabIndex = 245;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Enabled = false;
            this.radioButton3.ForeColor = Color.Black;
            this.radioButton3.Location = new Point(180, 121);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(74, 19);
            this.radioButton3.TabIndex = 246;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Enabled = false;
            this.radioButton4.ForeColor = Color.OrangeRed;
            this.radioButton4.Location = new Point(462, 121);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(95, 19);
            this.radioButton4.TabIndex = 247;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Enabled = false;
            this.radioButton5.ForeColor = Color.DarkRed;
            this.radioButton5.Location = new Point(622, 121);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new Size(97, 19);
            this.radioButton5.TabIndex = 248;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "radioButton5";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Enabled = false;
            this.radioButton6.ForeColor = Color.Black;
            this.radioButton6.Location = new Point(35, 146);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new Size(100, 19);
            this.radioButton6.TabIndex = 249;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "radioButton6";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Enabled = false;
            this.radioButton7.ForeColor = Color.DarkGreen;
            this.radioButton7.Location = new Point(319, 146);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new Size(98, 19);
            this.radioButton7.TabIndex = 250;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "radioButton7";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Enabled = false;
            this.radioButton8.ForeColor = Color.Black;
            this.radioButton8.Location = new Point(180, 146);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new Size(94, 19);
            this.radioButton8.TabIndex = 251;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "radioButton8";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Enabled = false;
            this.radioButton9.ForeColor = Color.OrangeRed;
            this.radioButton9.Location = new Point(462, 146);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new Size(115, 19);
            this.radioButton9.TabIndex = 252;
            this.radioButton9.TabStop = true;
            this.radioButton9.Text = "radioButton9";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Enabled = false;
            this.radioButton10.ForeColor = Color.DarkRed;
            this.radioButton10.Location = new Point(622, 146);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new Size(111, 19);
            this.radioButton10.TabIndex = 253;
            this.radioButton10.TabStop = true;
            this.radioButton10.Text = "radioButton10";
            this.radioButton10.UseVisualStyleBackColor = true;
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Enabled = false;
            this.radioButton11.ForeColor = Color.Black;
            this.radioButton11.Location = new Point(35, 171);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new Size(134, 19);
            this.radioButton11.TabIndex = 254;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "radioButton11";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Enabled = false;
            this.radioButton12.ForeColor = Color.Black;
            this.radioButton12.Location = new Point(180, 171);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new Size(128, 19);
            this.radioButton12.TabIndex = 255;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "radioButton12";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Enabled = false;
            this.radioButton13.ForeColor = Color.Black;
            this.radioButton13.Location = new Point(35, 196);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new Size(114, 19);
            this.radioButton13.TabIndex = 256;
            this.radioButton13.TabStop = true;
            this.radioButton13.Text = "radioButton13";
            this.radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.Enabled = false;
            this.radioButton14.ForeColor = Color.DarkGreen;
            this.radioButton14.Location = new Point(319, 196);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new Size(112, 19);
            this.radioButton14.TabIndex = 257;
            this.radioButton14.TabStop = true;
            this.radioButton14.Text = "radioButton14";
            this.radioButton14.UseVisualStyleBackColor = true;
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.Enabled = false;
            this.radioButton15.ForeColor = Color.Black;
            this.radioButton15.Location = new Point(180, 196);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new Size(108, 19);
            this.radioButton15.TabIndex = 258;
            this.radioButton15.TabStop = true;
            this.radioButton15.Text = "radioButton15";
            this.radioButton15.UseVisualStyleBackColor = true;
            // 
            // radioButton16
            // 
            this.radioButton16.AutoSize = true;
            this.radioButton16.Enabled = false;
            this.radioButton16.ForeColor = Color.OrangeRed;
            this.radioButton16.Location = new Point(462, 196);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new Size(129, 19);
            this.radioButton16.TabIndex = 259;
            this.radioButton16.TabStop = true;
            this.radioButton16.Text = "radioButton16";
            this.radioButton16.UseVisualStyleBackColor = true;
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.Enabled = false;
            this.radioButton17.ForeColor = Color.DarkRed;
            this.radioButton17.Location = new Point(622, 196);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new Size(125, 19);
            this.radioButton17.TabIndex = 260;
            this.radioButton17.TabStop = true;
            this.radioButton17.Text = "radioButton17";
            this.radioButton17.UseVisualStyleBackColor = true;
            // 
            // OtherEvents
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(784, 558);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.DimGray;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.Name = "OtherEvents";
            this.Text = "OtherEvents";
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }    
}
