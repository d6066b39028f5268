/*
 * Tests the first-run dialogs (inputCall, inputGrid, inputBands) and the main form's call and grid
 * checkers, and the values they save in Settings.Default. They do this by setting a dialog's
 * fields and calling its private key handlers through reflection. xUnit builds a new instance of
 * the class for each test, so the constructor's app.Reload runs before every test. The "main
 * window" collection keeps these tests from running in parallel with the other classes that share
 * the fixture.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class FirstRunTests
    {
        private readonly MainWindowFixture app;

        public FirstRunTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        /// <summary>
        /// Looks the field up on the dialog's runtime type, public or not, and casts it to TextBox,
        /// so the field must exist and must hold a TextBox.
        /// </summary>
        private static void Set(Form dialog, string field, string text)
        {
            ((TextBox)dialog.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(dialog)).Text = text;
        }

        /// <summary>
        /// Only non-public instance methods are found. The handler is called with a null sender, as
        /// a key event from the form itself would not be.
        /// </summary>
        private static void Press(Form dialog, string handler, Keys key)
        {
            dialog.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, new KeyEventArgs(key) });
        }

        [Fact]
        public void CallAndGridDialogsSaveWhatIsEntered()
        {
            // The dialogs are built but never shown; pressing Enter alone must save the values.
            // The lower-case input is stored in upper case.
            app.Ui(() =>
            {
                var call = new inputCall(app.Form);
                Set(call, "callBox", "k1abc/r");
                Press(call, "CallBox_KeyDown", Keys.Enter);
                var grid = new inputGrid(app.Form);
                Set(grid, "gridBox", "fn20");
                Press(grid, "GridBox_KeyDown", Keys.Enter);
            });
            Assert.Equal("K1ABC/R", Settings.Default.mycall);
            Assert.Equal("K1ABC/R", Settings.Default.modrovercall);
            Assert.Equal("FN20", Settings.Default.mygrid);
            // FN20 with its centre subsquare LL.
            Assert.Equal(40.4791666, Settings.Default.mylat, 4);
            Assert.Equal(-75.0416666, Settings.Default.mylon, 4);
        }

        [Fact]
        public void ABadCallOrGridIsRefusedWithAMessageAndTheDialogStaysOpen()
        {
            bool open = false;
            // The call dialog is shown here so that Visible can be read after Enter. It is closed
            // inside the action, and messages holds the texts that Answering returns.
            var messages = app.Answering(DialogResult.OK, () =>
            {
                var call = new inputCall(app.Form);
                call.Show();
                Set(call, "callBox", "w1abc/p");
                Press(call, "CallBox_KeyDown", Keys.Enter);
                open = call.Visible;
                call.Close();
            });
            Assert.True(open);
            Assert.Contains("Invalid Callsign", messages);
            // W1ABC/P is refused, so the call saved by the fixture is left unchanged.
            Assert.Equal(MainWindowFixture.MyCall, Settings.Default.mycall);

            messages = app.Answering(DialogResult.OK, () => app.Form.GridChecker("FN3Z"));
            Assert.Contains("Invalid fourth character of Grid string", messages);
            messages = app.Answering(DialogResult.OK, () => app.Form.GridChecker("FN31P"));
            Assert.Contains("Incorrect length of Grid string FN31P", messages);
        }

        [Theory]
        [InlineData("W1ABC", true)]
        [InlineData("W1ABC/R", true)]
        [InlineData("VE3XY", true)]
        [InlineData("W1ABC/P", false)]
        [InlineData("w1abc", false)]
        [InlineData("WABC", false)]
        [InlineData("W1", false)]
        public void CallCheckerAcceptsOnlyCallsWithADigitAndAnOptionalRover(string call, bool valid)
        {
            // CallChecker itself refuses lower case, while the dialog in the first test saved
            // lower-case input once it was upper-cased.
            Assert.Equal(valid, app.Form.CallChecker(call));
        }

        [Fact]
        public void GridCheckerPadsShortGridsAndAcceptsLowerCase()
        {
            Assert.True(app.Ui(() => app.Form.GridChecker("fn31pr")));
            Assert.True(app.Ui(() => app.Form.GridChecker("FN31")));
            Assert.True(app.Ui(() => app.Form.GridChecker("FN31PR12AB")));
            // FN31PR: F3 gives -80 + 6 = -74 and N1 gives 41. P (15) adds 15×5/60 + 2.5/60 ≈
            // 1.2917, giving -72.7083, and R (17) adds 17×2.5/60 + 1.25/60 ≈ 0.7292, giving
            // 41.7292.
            Assert.Equal(new[] { 41.7291666, -72.7083333 }, app.Form.getLatLon("FN31PR"), new Close());
        }

        [Fact]
        public void BandsDialogSavesRadiosAndPointsAndEnterClosesIt()
        {
            var s = Settings.Default;
            // Clears the band settings first so the values asserted below come only from this
            // dialog; my222 is not cleared here.
            s.my50 = 0; s.my144 = 0; s.my432 = 0; s.my1296 = 0; s.my10G = 0;
            string points = app.Ui(() =>
            {
                var bands = new inputBands(app.Form);
                bands.Show();
                // The indexer looks a control up by name among the dialog's own controls.
                var boxes = bands.Controls;
                ((CheckBox)boxes["SO2RBox"]).Checked = true;
                ((CheckBox)boxes["checkBox222"]).Checked = true;
                ((CheckBox)boxes["checkBox432_2"]).Checked = true;
                ((CheckBox)boxes["checkBox50"]).Checked = true;
                ((CheckBox)boxes["checkBox144_2"]).Checked = true;
                // Read before Enter, because the dialog is disposed once Enter is handled.
                string text = boxes["mypointsBox"].Text;
                // A KeyPressEventArgs of '\r' stands for Enter here; the handler must save the
                // settings and dispose the dialog.
                typeof(inputBands).GetMethod("OnKeyPressHandler", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bands, new object[] { null, new KeyPressEventArgs('\r') });
                Assert.True(bands.IsDisposed);
                return text;
            });
            Assert.True(Settings.Default.usingSO2R);
            // A box ending in _2 puts that band on radio 2. 222 and 50 were checked without it and
            // get 1, and the unchecked 1296 stays 0.
            Assert.Equal(new[] { 1, 2, 1, 2, 0 }, new[] { s.my50, s.my144, s.my222, s.my432, s.my1296 });
            // 50 and 144 count 1 each, 222 and 432 count 2 each, whichever radio they are on.
            Assert.Equal("6", points);
        }

        /// <summary>
        /// Compares doubles within 1e-4. GetHashCode gives 0 for every value, so Equals alone
        /// decides.
        /// </summary>
        private class Close : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-4;
            public int GetHashCode(double x) => 0;
        }
    }
}
