/*
 * Builds the layout shared by the template wizard forms. The left column holds the command list,
 * the command box, the results and their count. The right column holds the parameter type, the
 * value list and then the caller's filter controls. A row of buttons sits under both columns. The
 * created controls go back to the wizard through out parameters, and the wizard passes its own
 * handlers in, so every event is handled in the wizard class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cyraRa {
    /// <summary>
    /// The command list that the template wizards share: commands, the command box, the results
    /// with their count, the parameter type and values, and the Refresh/Select/Add/Remove/OK row.
    /// Each wizard puts its own filter controls in the right column below the values.
    /// </summary>
    internal static class TemplateLayout {
        /// <summary>
        /// The button handlers are matched to the captions Refresh, Select, Add, Remove and OK by
        /// position, so at most five may be passed, in that order.
        /// </summary>
        internal static void Build(Form form, string title, out ListBox lstcmds, out TextBox txtCustomCommand, out ListBox lstResults,
            out Label lblCount, out ComboBox comParamType, out ListBox lstValues, Control[] filters,
            EventHandler commandChanged, EventHandler paramTypeChanged, params EventHandler[] buttons) {
            lstcmds = new ListBox { Location = new Point(12, 12), Size = new Size(300, 95) };
            txtCustomCommand = new TextBox { Location = new Point(12, 113), Size = new Size(300, 20) };
            lstResults = new ListBox { Location = new Point(12, 139), Size = new Size(300, 134) };
            lblCount = new Label { Location = new Point(12, 279), Size = new Size(300, 20) };
            comParamType = new ComboBox { Location = new Point(330, 12), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            // "ALL" is always item 0; wizards add their own parameter types after Build returns,
            // so their indexes start at 1.
            comParamType.Items.Add("ALL");
            lstValues = new ListBox { Location = new Point(330, 39), Size = new Size(200, 95) };
            lstcmds.SelectedIndexChanged += commandChanged;
            comParamType.SelectedIndexChanged += paramTypeChanged;
            form.Controls.AddRange(new Control[] { lstcmds, txtCustomCommand, lstResults, lblCount, comParamType, lstValues });
            for (int i = 0; i < filters.Length; i++) {
                // Filters stack 25 pixels apart from y=140, just under lstValues, which ends at
                // 39+95=134; the third filter (i=2) lands at y=190.
                filters[i].SetBounds(330, 140 + 25 * i, 200, 21);
                form.Controls.Add(filters[i]);
            }
            string[] names = { "Refresh", "Select", "Add", "Remove", "OK" };
            for (int i = 0; i < buttons.Length; i++) {
                // Buttons step 81 pixels from x=12 and stay at least at y=305, below lblCount
                // (279+20). With the nine Accounts filters, 165+25*9 moves them down to y=390.
                Button button = new Button { Location = new Point(12 + 81 * i, Math.Max(305, 165 + 25 * filters.Length)), Text = names[i] };
                button.Click += buttons[i];
                form.Controls.Add(button);
            }
            // The height grows with the filters in the same way: 200+25*9=425 for nine filters,
            // and 340 for none.
            form.ClientSize = new Size(545, Math.Max(340, 200 + 25 * filters.Length));
            form.Text = title;
        }
    }
}
