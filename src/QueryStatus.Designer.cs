using System.Drawing;
using System.Windows.Forms;

namespace cyraRa {
    public partial class QueryStatus {
        internal Label lblCount;
        internal Label lblStatus;
        private Button bCancel;
        internal bool showing;
        internal bool cancelled;

        private void InitializeComponent() {
            lblCount = new Label { Location = new Point(12, 12), Size = new Size(260, 20) };
            lblStatus = new Label { Location = new Point(12, 36), Size = new Size(260, 20) };
            bCancel = new Button { Location = new Point(197, 62), Size = new Size(75, 23), Text = "Cancel", DialogResult = DialogResult.Cancel };
            bCancel.Click += bCancel_Click;
            ClientSize = new Size(284, 97);
            Controls.AddRange(new Control[] { lblCount, lblStatus, bCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "Query status";
        }
    }
}
