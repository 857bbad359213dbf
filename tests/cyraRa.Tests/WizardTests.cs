/*
 * Drives each connector wizard dialog in a real message loop. A WinForms timer polls
 * Application.OpenForms until a visible dialog of the expected type appears, then hands it to a
 * test callback. The callback reads private controls through reflection, clicks buttons or closes
 * the dialog. That unblocks the modal call, whose return value the test then checks. Failures
 * raised inside the timer are held and rethrown on the test's own call path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace cyraRa.Tests {
    /// <summary>
    /// Each RunWizard* opens its dialog in a real window (under Xvfb); a timer inspects the open
    /// dialog and closes it the way a user would.
    /// </summary>
    public class WizardTests {
        static T Field<T>(Form form, string name) {
            // The field is looked up on the form's runtime type, so a wrong name gives a null
            // FieldInfo and fails at GetValue.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static bool[] Enabled(Form form, params string[] radios) {
            // The states come back in the same order as the names passed in.
            return radios.Select(r => Field<RadioButton>(form, r).Enabled).ToArray();
        }

        static void Cancel(Form form) {
            // Exactly one button in the whole control tree may carry DialogResult.Cancel, or
            // Single throws.
            Button cancel = All(form).OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel);
            cancel.PerformClick();
        }

        /// <summary>
        /// A depth-first walk, so buttons inside panels and group boxes are found too.
        /// </summary>
        static IEnumerable<Control> All(Control parent) {
            foreach (Control c in parent.Controls) {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        /// <summary>
        /// Runs open() and, once a dialog of type T shows, hands it to use, which must close it.
        /// </summary>
        static object Wizard<T>(Func<object> open, Action<T> use) where T : Form {
            // An exception thrown in a tick would surface in the message loop, not in the test, so
            // it is kept here and rethrown after open() returns.
            Exception failure = null;
            bool seen = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopping first keeps a later tick from handing the same dialog to use a second
                // time while it is still running.
                timer.Stop();
                seen = true;
                try { use(dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            timer.Start();
            // The modal call blocks until the dialog closes, and the ticks run on its message loop
            // meanwhile.
            object result = open();
            timer.Dispose();
            if (failure != null)
                throw failure;
            // If no tick ever found a visible dialog, open() returned without showing one.
            Assert.True(seen, typeof(T).Name + " did not open");
            return result;
        }

        [Fact]
        public void AccountsWizardOpensForAFunctionAndClosingReturnsNull() {
            cyraRa connector = ConnectorTests.Connector(true);
            Assert.Null(Wizard<AccountsWizard>(() => connector.RunWizardAccounts(new List<string>()), dialog => {
                Assert.True(Field<Button>(dialog, "button5").Enabled);
                dialog.Close();
            }));
        }

        [Fact]
        public void ContactsWizardKeepsProOptionsOffAndListsTheHostSheets() {
            cyraRa connector = ConnectorTests.Connector(false);
            connector.AddSheetTextColumn("Sheet1", "email", new[] { "a@x.example" });
            Assert.Null(Wizard<ContactsAPI>(() => connector.RunWizardContacts(new List<string>()), dialog => {
                // Outside pro mode the first three options are disabled while radioButton1 and
                // radioButton3 stay usable.
                Assert.Equal(new[] { false, false, false, true, true }, Enabled(dialog, "radioButton2", "radioButton4", "radioButton5", "radioButton1", "radioButton3"));
                // With one host sheet added, comboBox3 lists exactly one entry. After
                // PopulateCombobox, comboBox1 holds four items.
                Assert.Equal(1, Field<ComboBox>(dialog, "comboBox3").Items.Count);
                dialog.PopulateCombobox();
                Assert.Equal(new[] { 1, 4 }, new[] { "comboBox3", "comboBox1" }.Select(c => Field<ComboBox>(dialog, c).Items.Count));
                Cancel(dialog);
            }));
        }

        [Fact]
        public void CampaignsWizardShowsTheStoredOperationWithProOptionsOn() {
            // The stored CampaignSchedulesStart operation is expected to select radioButton3 and
            // fill textBox3 with the schedule id.
            cyraRa connector = ConnectorTests.Connector(true, "Operation", "CampaignSchedulesStart", "CampaignScheduleId", "4711");
            Assert.Null(Wizard<CampaignsSchedulingAPI>(() => connector.RunWizardCampaigns(new List<string>()), dialog => {
                Assert.Equal(new[] { true, true, true }, Enabled(dialog, "radioButton2", "radioButton4", "radioButton5"));
                Assert.True(Field<RadioButton>(dialog, "radioButton3").Checked);
                Assert.Equal("4711", Field<TextBox>(dialog, "textBox3").Text);
                Cancel(dialog);
            }));
        }

        [Fact]
        public void CampaignsWizardReloadsAStoredProOperation() {
            // CampaignSchedules instead selects radioButton2 and puts the stored access token in
            // textBox2.
            cyraRa connector = ConnectorTests.Connector(true, "Operation", "CampaignSchedules", "CampaignScheduleAccessToken", "tok");
            Assert.Null(Wizard<CampaignsSchedulingAPI>(() => connector.RunWizardCampaigns(new List<string>()), dialog => {
                Assert.True(Field<RadioButton>(dialog, "radioButton2").Checked);
                Assert.Equal("tok", Field<TextBox>(dialog, "textBox2").Text);
                Cancel(dialog);
            }));
        }

        [Fact]
        public void TemplateCommandListAddsAndRemovesTheTypedCommand() {
            // The dialog edits this same list, so the test checks it alongside the ListBox after
            // each click.
            List<string> function = new List<string> { "GET " };
            Wizard<OtherWizard>(() => new OtherWizard(ConnectorTests.Connector(false), function).ShowDialog(), dialog => {
                ListBox commands = Field<ListBox>(dialog, "lstcmds");
                Field<TextBox>(dialog, "txtCustomCommand").Text = "GET lists";
                All(dialog).OfType<Button>().Single(b => b.Text == "Add").PerformClick();
                Assert.Equal(new object[] { "GET ", "GET lists" }, commands.Items.Cast<object>());
                Assert.Equal(new[] { "GET ", "GET lists" }, function);
                // Remove takes out the command that was just added and leaves the original "GET "
                // entry.
                All(dialog).OfType<Button>().Single(b => b.Text == "Remove").PerformClick();
                Assert.Equal(new object[] { "GET " }, commands.Items.Cast<object>());
                Assert.Equal(new[] { "GET " }, function);
                dialog.Close();
            });
        }

        [Fact]
        public void OtherWizardCancelReturnsNullAndProModeEnablesTheFirstOptions() {
            // In pro mode the first three options are enabled, and radioButton4 is checked by
            // default.
            Assert.Null(Wizard<OtherBulkActivities>(() => ConnectorTests.Connector(true).RunWizardOther(new List<string>()), dialog => {
                Assert.Equal(new[] { true, true, true }, Enabled(dialog, "radioButton1", "radioButton2", "radioButton3"));
                Assert.True(Field<RadioButton>(dialog, "radioButton4").Checked);
                Cancel(dialog);
            }));
        }

        [Fact]
        public void OtherWizardShowsTheStoredSourceAndOkReturnsItsLines() {
            cyraRa connector = ConnectorTests.Connector(false, "OtherBulkActivitySource", "CustomField", "CustomFieldVisitorsTag", "visits");
            object lines = Wizard<OtherBulkActivities>(() => connector.RunWizardOther(new List<string>()), dialog => {
                Assert.Equal("visits", Field<TextBox>(dialog, "textBox5").Text);
                // Clicking OK, unlike Cancel, makes the run return the generated function lines.
                All(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            // The expected result is four lines: the opening tag, the help function, a line naming
            // the tag field and ending in its value, then the closing tag.
            List<string> function = Assert.IsType<List<string>>(lines);
            Assert.Equal("<OtherBulkActivity>CustomField", function[0]);
            Assert.Equal("<HelpFunction>CustomField", function[1]);
            Assert.Contains("CustomFieldVisitorsTag", function[2]);
            Assert.EndsWith("visits", function[2]);
            Assert.Equal("</OtherBulkActivity>", function.Last());
            Assert.Equal(4, function.Count);
        }
    }
}
