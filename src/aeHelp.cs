using System.Drawing;
using System.Windows.Forms;

namespace cyraRa {
    /// <summary>
    /// Help window for a dialog page. The help site cannot be reached from here, so the window
    /// names the page that was asked for.
    /// </summary>
    internal class aeHelp : Form {
        internal aeHelp(string page, string key) {
            Text = "Help";
            ClientSize = new Size(320, 80);
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter,
                Text = string.IsNullOrEmpty(page) ? "Help" : "Help: " + page });
        }
    }
}
