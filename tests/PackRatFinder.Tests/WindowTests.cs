/*
 * Checks that the main window scales when resized, saves and restores its size and place, and
 * records a locked size, all on a shared fixture form that is reloaded before each test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class WindowTests
    {
        private readonly MainWindowFixture app;

        /// <summary>
        /// xUnit makes a new instance for every test, so Reload runs before each test in the shared
        /// collection.
        /// </summary>
        public WindowTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        [Fact]
        public void ShrinkingScalesTheControlsAndClosingSavesSizeAndPlace()
        {
            Size full = app.Ui(() => app.Form.Size);
            // The finally block restores the size and clears closeflag even if an assertion fails,
            // so a failure here does not leave the shared form shrunk or closeflag set for later
            // tests.
            try
            {
                app.Ui(() => app.Form.ClientSize = new Size(500, 350));
                Assert.InRange(app.Ui(() => app.Form.SetupBut.Width), 33, 37);
                Assert.InRange(app.Ui(() => app.Form.N1MMBut.Left), 38, 42);

                app.Ui(() => app.Form.Location = new Point(30, 40));
                app.Call("Form1_FormClosing", null, null);
                Assert.Equal(app.Ui(() => app.Form.Size), Settings.Default.WindowSize);
                Assert.Equal(new Point(30, 40), Settings.Default.WindowLocation);
            }
            finally
            {
                Form1.closeflag = false;
                app.Ui(() => app.Form.Size = full);
            }
            // At full size the button is about twice its shrunk width: 69 to 71, against 33 to 37.
            Assert.InRange(app.Ui(() => app.Form.SetupBut.Width), 69, 71);
            // Back at the designed size the grid has its own font size again, not the form's.
            app.Ui(() => app.Form.ClientSize = Size.Ceiling(Globals._formSize));
            Assert.Equal(12f, app.Ui(() => app.Form.dataGridView1.Font.Size));
            app.Ui(() => app.Form.Size = full);

            // The saved size and place come back as the program starts.
            Settings.Default.WindowSize = new Size(900, 600);
            // The expected location is the 30, 40 saved by the closing handler above, because only
            // WindowSize is changed before sizer runs.
            app.Call("sizer", null, EventArgs.Empty);
            Assert.Equal(new Size(900, 600), app.Ui(() => app.Form.Size));
            Assert.Equal(new Point(30, 40), app.Ui(() => app.Form.Location));
            app.Ui(() => app.Form.Size = full);
        }

        [Fact]
        public void LockBoxSavesTheLockedSize()
        {
            // The lock saved at close came back at start, though Recent Only was on then.
            Assert.True(app.LockedAtStart);
            var lockBox = app.Field<CheckBox>("LockBox");
            // Checking the box stores both the flag and the current form size; unchecking is only
            // checked to clear the flag.
            app.Ui(() => lockBox.Checked = true);
            Assert.True(Settings.Default.size_is_locked);
            Assert.Equal(app.Ui(() => app.Form.Size), Settings.Default.LockWindowSize);
            app.Ui(() => lockBox.Checked = false);
            Assert.False(Settings.Default.size_is_locked);
        }
    }
}
