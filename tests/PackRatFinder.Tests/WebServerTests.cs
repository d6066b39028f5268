/*
 * Runs the main window's web features against the fixture's local StationLive.Server, whose
 * address is in the webServer setting. The tests cover downloading a new target list, reading
 * other stations' posts into their rows, and posting this station's radio status and manual spots.
 * Post plays another station's client, and WebServer.Record shows what the window posted under a
 * call. Tests that post set mycall to a call of their own, so Record sees only their posts.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class WebServerTests
    {
        private readonly MainWindowFixture app;

        public WebServerTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        [Fact]
        public void TheDownloadReplacesTheWorkingListAndKeepsTheOriginal()
        {
            // The working list and the kept original both live in the user folder.
            string working = Path.Combine(app.Form.userFilePath, "PackRatsToLookForFromWebDatabase.txt");
            string original = Path.Combine(app.Form.userFilePath, "PackRatsToLookForFromWebDatabaseOriginal.txt");
            File.WriteAllText(working, "old list");
            File.WriteAllText(original, "bundled list");
            File.WriteAllText(app.WebList, "- W3NEW FM19 6 2 432 (New from the web list)\n");
            // With the standard target file in use, decideDownloadRatsFile offers the download,
            // and Yes accepts it.
            Settings.Default.nonStandardPackRats = false;
            var messages = app.Answering(DialogResult.Yes, () => app.Form.decideDownloadRatsFile());
            // Only the question and the result box are compared; other texts read from the boxes
            // are filtered out.
            Assert.Equal(new[] { "Do you want to download new PackRatsToLookFor file?", "PackRatsToLookFor File Updated Successfully." }, messages.Where(m => m.StartsWith("Do") || m.StartsWith("Pack")));
            Assert.Equal(File.ReadAllText(app.WebList), File.ReadAllText(working));
            // The original file is left as it was.
            Assert.Equal("bundled list", File.ReadAllText(original));

            string server = Settings.Default.webServer;
            // Nothing is expected to listen on loopback port 1, so the download fails, and the
            // working list must keep the text from the first download.
            Settings.Default.webServer = "http://127.0.0.1:1";
            messages = app.Answering(DialogResult.OK, () => app.Form.downloadPackRatsFile());
            Settings.Default.webServer = server;
            Assert.Contains("Unable to download PackRatsToLookFor File.  Check Internet Connection!", messages);
            Assert.Equal(File.ReadAllText(app.WebList), File.ReadAllText(working));
        }

        private static string Post(string form)
        {
            using (var web = new WebClient())
            {
                // The server reads the fields as a URL-encoded form.
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return web.UploadString(Settings.Default.webServer + "/StationLive.php", form);
            }
        }

        [Fact]
        public void AnotherStationsPostShowsInItsRowWithItsAge()
        {
            // Posts as K2XPR's client. getNetData then pulls the server's list into the stations.
            Post("CALLS=K2XPR&GRID=FN20&FREQ1=144210&FREQ2=432110&FOCUSRADIONUM=1&ONSITE=True&ONBREAK=False&EXTRA=true");
            app.Call("getNetData");
            PackRats k2 = Form1.PackRatList.Single(p => p.Call == "K2XPR");
            // Age is 0 for a post just made, and radionr carries FOCUSRADIONUM.
            Assert.Equal(new[] { "144210", "432110", "0", "1", "true" }, new[] { k2.freq1a, k2.freq2a, k2.age, k2.radionr, k2.roverStatus });
            var row = app.Row("K2XPR");
            Assert.Equal("144210", app.Ui(() => row.Cells[4].Value));
            // A fresh frequency on the station's focus radio is highlighted.
            Assert.Equal(System.Drawing.Color.LightGreen, app.Ui(() => row.Cells[4].Style.BackColor));
        }

        [Fact]
        public void MyRadioStatusGoesToTheServerOnlyWithN1MMData()
        {
            app.Ui(() =>
            {
                app.Form.myFreq1Box.Text = "144205.5";
                app.Form.myFreq2Box.Text = "432100";
            });
            // isN1MMradio is a public field and lastsent1 a private one, so both are set by
            // reflection.
            typeof(Form1).GetField("isN1MMradio").SetValue(app.Form, false);
            typeof(Form1).GetField("lastsent1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app.Form, 0L);
            Settings.Default.mycall = "W9RIG";
            app.Call("getNetData");
            // Without N1MM+ radio data, nothing is posted under the call.
            Assert.Null(app.WebServer.Record("W9RIG"));
            typeof(Form1).GetField("isN1MMradio").SetValue(app.Form, true);
            app.Call("getNetData");
            var mine = app.WebServer.Record("W9RIG");
            // With it, the post carries the fixture grid, both frequency boxes as typed, and
            // ONSITE True.
            Assert.Equal(new object[] { "FN31PR", "144205.5", "432100", "True" }, new[] { mine["GRID"], mine["FREQ1"], mine["FREQ2"], mine["ONSITE"] });
        }

        [Fact]
        public void AManualSpotIsSentOnTheChosenRadioOnlyWhileTheBoxIsChecked()
        {
            typeof(Form1).GetField("isN1MMradio").SetValue(app.Form, false);
            typeof(Form1).GetField("lastsent1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app.Form, 0L);
            app.Ui(() =>
            {
                app.Field<TextBox>("freq1Box").Text = "1296100.4";
                // Enter stores the spot without its fraction: 1296100.4 becomes 1296100.
                app.Call("freq1Box_KeyDown", null, new KeyEventArgs(Keys.Return));
                app.Field<RadioButton>("freq2But").Checked = true;
                // freq2But picks radio 2 for the spot. With sndManSpot unchecked, the send is held
                // back.
                app.Field<CheckBox>("sndManSpot").Checked = false;
            });
            Assert.Equal("1296100", app.Field<string>("manfreq1"));
            string call = "W9MAN";
            Settings.Default.mycall = call;
            app.Call("SendManSpots");
            Assert.Null(app.WebServer.Record(call));

            app.Ui(() => app.Field<CheckBox>("sndManSpot").Checked = true);
            app.Call("SendManSpots");
            var spot = app.WebServer.Record(call);
            // Once the box is checked, the spot posts FREQ1 with FOCUSRADIONUM 2, and the server's
            // reply is kept in manSpotWebResponse.
            Assert.Equal(new object[] { "1296100", "2" }, new[] { spot["FREQ1"], spot["FOCUSRADIONUM"] });
            Assert.Contains("W9MAN", app.Field<string>("manSpotWebResponse"));

            // A refused entry is not sent.
            app.Answering(DialogResult.OK, () =>
            {
                // abc is refused with a message box, so FREQ2 stays empty in the next post.
                app.Field<TextBox>("freq2Box").Text = "abc";
                app.Call("freq2Box_KeyDown", null, new KeyEventArgs(Keys.Return));
            });
            app.Call("SendManSpots");
            Assert.Equal("", app.WebServer.Record(call)["FREQ2"]);
            // The box is unchecked again, so later tests on the shared window send no spots.
            app.Ui(() => app.Field<CheckBox>("sndManSpot").Checked = false);
        }
    }
}
