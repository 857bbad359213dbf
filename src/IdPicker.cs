using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace cyraRa {
    /// <summary>
    /// Lists the ids (column 0) of the table that a connector query returned, for a dialog's
    /// picker button. OK closes it with the selection in place.
    /// </summary>
    internal class IdPicker : Form {
        protected ListBox listBox1 = new ListBox { Dock = DockStyle.Bottom, Size = new Size(505, 225) };

        internal IdPicker(object result, SelectionMode mode, string title) {
            Button button2 = new Button { Location = new Point(407, 12), Size = new Size(86, 25), Text = "OK", DialogResult = DialogResult.OK };
            Label label1 = new Label { Location = new Point(12, 18), AutoSize = true, Text = title };
            listBox1.SelectionMode = mode;
            ClientSize = new Size(505, 269);
            Controls.AddRange(new Control[] { label1, button2, listBox1 });
            Text = title;
            // An error reply or an empty table leaves the list empty.
            if (result is object[]) {
                aeTable table = new aeTable(result);
                if (table._columnTypes.Count > 0)
                    listBox1.Items.AddRange(table.getColumnAsText(0).Where(id => !string.IsNullOrEmpty(id)).ToArray());
            }
            if (listBox1.Items.Count > 0)
                listBox1.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Picks one contact id from what RunFunctionContacts returns.
    /// </summary>
    internal class ContactIdPicker : IdPicker {
        internal ContactIdPicker(cyraRa ae) : base(ae.RunFunctionContacts(null), SelectionMode.One, "Contacts") { }

        internal string SelectedId() {
            return listBox1.SelectedItem == null ? null : listBox1.SelectedItem.ToString();
        }
    }

    /// <summary>
    /// Picks list ids from what RunFunctionOther returns; GetList joins them with commas, the form
    /// that getcsvtext and loadcsvtext read.
    /// </summary>
    internal class ListIdPicker : IdPicker {
        internal ListIdPicker(cyraRa ae) : base(ae.RunFunctionOther(null), SelectionMode.MultiExtended, "Lists") { }

        internal string GetList() {
            return string.Join(",", listBox1.SelectedItems.Cast<object>());
        }
    }
}
