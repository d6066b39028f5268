/*
 * Sets the operating status through the main window's status combo and checks the status field,
 * the saved setting and the call box colour. Rover statuses are tried with a /R call. The call and
 * status are put back afterwards for the other tests that share the window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class StationTests
    {
        private readonly MainWindowFixture app;

        public StationTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        private void Choose(string status)
        {
            // Setting SelectedItem on the UI thread fires the combo's change handler, as a user's
            // pick would.
            app.Ui(() => app.Field<ComboBox>("comboBox1").SelectedItem = status);
        }

        [Fact]
        public void StatusComboSetsTheStatusAndTheCallBoxBlinksOnBreak()
        {
            Choose("Fixed / OnBreak");
            Assert.Equal("onbreak", app.Field<string>("roverStatus"));
            Assert.Equal("Fixed / OnBreak", Settings.Default.roverStatus);
            // The one-second timer blinks the box between light blue and yellow; it ticks on a
            // pool thread, and the colour changes on the UI thread.
            Color before = app.Ui(() => app.Form.myCallBox.BackColor);
            // The handler is called from the test thread, not the UI thread, as a timer tick would
            // call it.
            typeof(Form1).GetMethod("_timer3_Elapsed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(app.Form, new object[] { null, null });
            var blink = new[] { before, app.Ui(() => app.Form.myCallBox.BackColor) };
            // Sorting by colour name makes the check hold whichever colour the box showed before
            // the tick.
            Assert.Equal(new[] { Color.LightBlue, Color.Yellow }, blink.OrderBy(c => c.Name));

            Choose("Fixed Station");
            Assert.Equal("true", app.Field<string>("roverStatus"));
            // Fixed Station stores "true" and puts the call box back to the plain control colour.
            Assert.Equal(SystemColors.Control, app.Ui(() => app.Form.myCallBox.BackColor));
        }

        [Fact]
        public void RoverStatusesNeedARoverCall()
        {
            try
            {
                // A /R call lets the rover statuses be chosen.
                app.Ui(() => app.Form.myCallBox.Text = "W9TST/R");
                Choose("Rvr OnSite/OnBreak");
                Assert.Equal("roveronbreak", app.Field<string>("roverStatus"));
                Choose("Rover Traveling");
                Assert.Equal("rovertraveling", app.Field<string>("roverStatus"));
                Assert.Equal("Rover Traveling", Settings.Default.roverStatus);
                Choose("Rover Problem");
                Assert.Equal("roverproblem", app.Field<string>("roverStatus"));
            }
            finally
            {
                // Restores the fixture call and a fixed status, even when an assertion fails.
                app.Ui(() => app.Form.myCallBox.Text = MainWindowFixture.MyCall);
                Choose("Fixed Station");
            }
        }
    }
}
