/*
 * Loads saved settings into this form's controls and writes them back as a list of tagged strings.
 * LoadFunctionSettings reads the OtherBulkActivitySource variable, checks the matching radio
 * button and fills that option's controls through the load* helpers. BuildFunctionAndClose does
 * the reverse with get* calls on the same tags and controls, wrapping them in OtherBulkActivity
 * lines in _function. The radio button handlers keep helpFunction and the visible tab of
 * tabControl2 in step with the chosen option, and helpFunction is written into the built list.
 */
namespace cyraRa
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Linq;

  partial class OtherBulkActivities : Form
  {
    /// <summary>
    /// Selects each item whose text matches the stored value. A string must equal the item text, a
    /// List&lt;string&gt; selects every item equal to any entry, and other types compare by
    /// ToString. Items already selected stay selected, and a missing key selects nothing. For
    /// example, the value ["A","C"] over items A, B, C selects indexes 0 and 2.
    /// </summary>
    void loadlist(string p, ListBox listBox)
    {

      if (!_aeConnector._variables.ContainsKey(p)) return;
      object v = _aeConnector._variables[p];
      for (int i = 0; i < listBox.Items.Count; i++)
      {
        bool found = false;
        if (v.GetType() == typeof(string))
        {
          if ((string)v == listBox.Items[i].ToString())
            found = true;
        }
        else if (v.GetType() == typeof(List<string>))
        {
          foreach (string vl in ((List<string>)v))
          {
            if (vl == listBox.Items[i].ToString())
            {
              found = true;
              break;
            }
          }
        }
        else
        {
          if (v.ToString() == listBox.Items[i].ToString())
            found = true;
        }


        if (found == true)
        {
          listBox.SetSelected(i, true);

        }
      }
    }

    void loadtext(string p, TextBox textBox)
    {

      // The stored value must be a string or null for this cast; a null or empty value leaves the
      // text box unchanged.
      if (!string.IsNullOrEmpty((string)getVariable(p)))
        textBox.Text = loadCellReference(getVariable(p));

    }

    /// <summary>
    /// Any non-empty value checks the box, while an empty or absent one leaves it as it is, so this
    /// never unchecks.
    /// </summary>
    void loadcheck(string p, CheckBox checkBox)
    {
      if (!string.IsNullOrEmpty((string)getVariable(p)))
        checkBox.Checked = true;

    }

    /// <summary>
    /// The box is checked and the raw value is copied into the combo text only when the value is
    /// non-empty.
    /// </summary>
    void loadcheckcombo(string p, CheckBox checkBox, ComboBox comboBox)
    {
      if (string.IsNullOrEmpty((string)getVariable(p)))
        return;
      checkBox.Checked = true;
      comboBox.Text = (string)getVariable(p);
    }

    void loadcheckdate(string p, CheckBox checkBox, DateTimePicker dateTimePicker)
    {

      if (string.IsNullOrEmpty((string)getVariable(p)))
        return;
      checkBox.Checked = true;
      dateTimePicker.Text = (string)getVariable(p);

    }

    void loadcheckradio(string p, CheckBox checkBox, RadioButton radioButtonTrue, RadioButton radioButtonFalse)
    {
      if (string.IsNullOrEmpty((string)getVariable(p))) return;
      checkBox.Checked = true;
      // Only the exact lower-case "true" selects radioButtonTrue. Any other non-empty value, such
      // as "True" or "false", selects radioButtonFalse.
      switch ((string)getVariable(p))
      {
        case "true":
          radioButtonTrue.Checked = true;
          break;
        default:
          radioButtonFalse.Checked = true;
          break;
      }
    }

    void loadchecktext(string p, CheckBox checkBox, TextBox textBox)
    {
      if (string.IsNullOrEmpty((string)getVariable(p))) return;
      checkBox.Checked = true;
      textBox.Text = loadCellReference(getVariable(p));
    }

    void loadradiotext(string p, RadioButton radioButton, TextBox textBox)
    {
      if (string.IsNullOrEmpty((string)getVariable(p))) return;
      radioButton.Checked = true;
      textBox.Text = loadCellReference(getVariable(p));
    }



    void BuildFunctionAndClose(string tag)
    {
      string outerFunction;

      _function = new List<string>();
      outerFunction = helpFunction;
      if (outerFunction.Contains("<OtherBulkActivity>"))
      {
        // Keeps the text before the first opening tag and everything from the last closing tag on,
        // including that closing tag. For example, "a<OtherBulkActivity>x</OtherBulkActivity>b"
        // becomes "a</OtherBulkActivity>b".
        outerFunction = outerFunction.Substring(0, outerFunction.IndexOf("<OtherBulkActivity>")) + outerFunction.Substring(outerFunction.LastIndexOf("</OtherBulkActivity>"));
      }
      _function.Add("<OtherBulkActivity>" + outerFunction);
      _function.Add("<HelpFunction>" + helpFunction);

      // Only the checked option's controls are written, using the same tags and controls that
      // LoadFunctionSettings reads back. With none of the three checked, only the wrapper lines
      // are added.
      if (radioButton4.Checked)
      {
        getcombo("TimeZoneIDTag", comboBox2);
        getcheck("includeMembesWhoResponsedtoMailing", checkBox1);
        getcheck("IncludeMembersWhoDidNotOpenMailing", checkBox2);
        getcsvtext("eMailAddressTag", textBox3);
        getlist("ListIdTag", listBox1);
      }
      else if (radioButton5.Checked)
      {
        getcheckcombo("DBRDSpecificTag", checkBox3, comboBox4);
        getcheckcombo("DBRDPeriodTag", checkBox4, comboBox5);
      }
      else if (radioButton6.Checked)
      {
        gettext("CustomFieldVisitorsTag", textBox5);
      }

      _function.Add("</OtherBulkActivity>");
      // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to the
      // caller.
      DialogResult = DialogResult.OK;
    }
    void LoadFunctionSettings(List<string> function)
    {
      string source = (string)getVariable("OtherBulkActivitySource");
      // A null or unknown source matches no case and leaves every control at its default.
      switch (source)
      {
        case "Duplicates":
          // The radio button is checked before its fields are filled; the matching handler below
          // sets helpFunction and the tab when the button raises CheckedChanged.
          radioButton4.Checked = true;
          loadcombo("TimeZoneIDTag", comboBox2);
          loadcheck("includeMembesWhoResponsedtoMailing", checkBox1);
          loadcheck("IncludeMembersWhoDidNotOpenMailing", checkBox2);
          loadcsvtext("eMailAddressTag", textBox3);
          loadlist("ListIdTag", listBox1);
          break;
        case "Deletion":
          radioButton5.Checked = true;
          loadcheckcombo("DBRDSpecificTag", checkBox3, comboBox4);
          loadcheckcombo("DBRDPeriodTag", checkBox4, comboBox5);
          break;
        case "CustomField":
          radioButton6.Checked = true;
          loadtext("CustomFieldVisitorsTag", textBox5);
          break;
      }

    }

    private void ListIdPicker_Click(object sender, EventArgs e)
    {
      ListIdPicker frm;
      string list, tag;
      frm = new ListIdPicker(this._aeConnector);

      // ShowDialog blocks until the picker closes, and the list is read before Dispose is called.
      frm.ShowDialog();
      list = frm.GetList();
      frm.Dispose();
      if (frm.DialogResult != DialogResult.OK)
        return;
      // A cancelled picker returns above and changes nothing.
      // A TextBox sender is filled only with a non-empty result.
      if (!string.IsNullOrEmpty(list) && sender.GetType() == typeof(TextBox))
      {
        ((TextBox)sender).Text = list;
        return;
      }

      // A TextBox sender with an empty result falls through to here and returns, since it is not a
      // Button.
      if (!(sender is Button)) return;
      // A Button's Tag holds the name of the target control. Controls.Find searches child controls
      // recursively, and the first match receives the list, so that name must exist for the [0]
      // index to succeed.
      tag = ((Button)sender).Tag.ToString();
      this.Controls.Find(tag, true)[0].Text = list;
      return;

    }

    /// <summary>
    /// Standard WinForms disposal: the components container is disposed only on an explicit
    /// Dispose, then the base form releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region EVENT HANDLERS

    /// <summary>
    /// CheckedChanged fires both for the button that gains the check and for the one that loses it,
    /// so each handler acts only when its own button is checked. Buttons 1 and 4 both set
    /// "Duplicates", and buttons 2 and 5 both set "Deletion", but each selects its own tab.
    /// </summary>
    void radioButton1_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton1.Checked)
      {
        helpFunction = "Duplicates";
        SelectTab(tabControl2, OptionOne);
      }
    }

    void radioButton2_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton2.Checked)
      {
        helpFunction = "Deletion";
        SelectTab(tabControl2, OptionTab2);
      }
    }

    void radioButton3_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton3.Checked)
      {
        helpFunction = "Delete";
        SelectTab(tabControl2, OptionTab3);
      }
    }

    void radioButton4_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton4.Checked)
      {
        helpFunction = "Duplicates";
        SelectTab(tabControl2, OptionFour);
      }
    }

    void radioButton5_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton5.Checked)
      {
        helpFunction = "Deletion";
        SelectTab(tabControl2, OptionFive);
      }
    }

    void radioButton6_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton6.Checked)
      {
        helpFunction = "CustomField";
        SelectTab(tabControl2, OptionSix);
      }
    }

    #endregion
  }
}
