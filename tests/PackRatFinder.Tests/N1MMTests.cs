/*
 * Drives the shared main window through its N1MM+ links. A contest log written with
 * N1MM.Program.WriteLog is read into the stations' band dates. UDP radio packets fill the
 * own-frequency boxes, grid clicks send radio and rotor packets that Receive catches on loopback,
 * and map messages arrive over a WebSocket. Log points the settings at the written database, so it
 * must run before the window reads the log. Each test's Dispose deletes that database and reloads
 * the fixture's settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PackRatFinder.Properties;
using WebSocketSharp;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class N1MMTests : IDisposable
    {
        /// <summary>
        /// T1 and T2 are the 15:30 and 15:40 QSO times that the tests write, so the band dates they
        /// mark can be compared exactly.
        /// </summary>
        private static readonly DateTime T1 = new DateTime(2026, 6, 13, 15, 30, 0);
        private static readonly DateTime T2 = new DateTime(2026, 6, 13, 15, 40, 0);
        private readonly MainWindowFixture app;

        public N1MMTests(MainWindowFixture app)
        {
            this.app = app;
            // xUnit builds a new instance for each test, and all of them share one window, so each
            // test starts from the fixture's settings and a freshly read grid.
            app.Reload();
        }

        public void Dispose()
        {
            // Removes this test's log and puts the fixture's log settings back, so the next test
            // does not read these QSOs.
            File.Delete(Path.Combine(N1MM.Program.Folder, "Databases", "test.s3db"));
            app.Reload();
        }

        private void Log(int contest, params string[] qsos)
        {
            // Each QSO is one space-separated string. Splitting on single spaces keeps an empty
            // field where two spaces meet, as in a QSO logged without a grid.
            N1MM.Program.WriteLog(contest, "test.s3db", qsos.Select(q => q.Split(' ')));
            Settings.Default.N1MMFileLocation = Path.Combine(N1MM.Program.Folder, "Databases");
            Settings.Default.N1MMFileName = "test.s3db";
            Settings.Default.ContestNumber = contest;
        }

        private static PackRats Station(string call)
        {
            return Form1.PackRatList.Single(p => p.Call == call);
        }

        [Fact]
        public void TheLogReadAtStartMarksWorkedBandsForThisContestAndGrid()
        {
            Log(3, "2026-06-13 15:30:00 W1XPR 144 FN31",
                "2026-06-13 15:35:00 K2XPR 144 ",
                "2026-06-13 15:40:00 K2XPR 420 FN20",
                "2026-06-13 15:45:00 K2XPR 1240 FN20 - 2",
                "2026-06-13 15:50:00 N3XPR 50 FM29 FN20",
                "2026-06-13 15:40:00 N3XPR 144 FM29 FN31PR");
            // A QSO logged without a grid matches no station and stops nothing.
            Assert.Empty(app.Answering(DialogResult.OK, () => app.Call("GetN1MMInput")));
            Assert.Equal(T1, Station("W1XPR").B144);
            // K2XPR's 144 QSO has an empty grid field, so its 144 band stays needed.
            Assert.Equal(Globals.NeedDate, Station("K2XPR").B144);
            // W1XPR starts at 16 points. Working 144 takes off its 1 point, so column 3 shows 15
            // and the 144 cell in column 7 turns white.
            Assert.Equal(15, app.Ui(() => app.Row("W1XPR").Cells[3].Value));
            // The 420 QSO marks the 432 band. The 1240 QSO is not counted while the contest number
            // is 3.
            Assert.Equal(T2, Station("K2XPR").B432);
            Assert.Equal(Globals.NeedDate, Station("K2XPR").B1296);
            // N3XPR's 50 QSO names FN20 after its own grid and leaves 50 needed. Its 144 QSO names
            // FN31PR, the fixture's grid, and counts.
            Assert.Equal(Globals.NeedDate, Station("N3XPR").B50);
            Assert.Equal(T2, Station("N3XPR").B144);
            Assert.Equal(System.Drawing.Color.White, app.Ui(() => app.Row("W1XPR").Cells[7].Style.BackColor));
            // The relative path resolves in the scratch folder that the fixture made the working
            // directory.
            Assert.True(File.Exists("PackRatsToWorkFN31PR"));

            // Contest number 0 takes every contest.
            Settings.Default.ContestNumber = 0;
            // The button rereads the log under the new contest number, and now the 1240 QSO marks
            // 1296.
            app.Call("N1MMBut_Click", null, EventArgs.Empty);
            Assert.Equal(new DateTime(2026, 6, 13, 15, 45, 0), Station("K2XPR").B1296);
        }

        [Fact]
        public void ADeletedQsoPutsTheBandBackToNeed()
        {
            Log(3, "2026-06-13 15:30:00 W1XPR 144 FN31");
            app.Call("N1MMBut_Click", null, EventArgs.Empty);
            Assert.Equal(T1, Station("W1XPR").B144);
            // Rewrites the log with -1 in the last field of both QSOs.
            Log(3, "2026-06-13 15:35:00 K2XPR 144  - -1", "2026-06-13 15:30:00 W1XPR 144 FN31 - -1");
            // Calling the timer handler directly rereads the log without waiting for a tick.
            // W1XPR's 144 goes back to need and its points back to 16.
            app.Call("_timer_Elapsed", null, null);
            Assert.Equal(Globals.NeedDate, Station("W1XPR").B144);
            Assert.Equal(16, app.Ui(() => app.Row("W1XPR").Cells[3].Value));
        }

        [Fact]
        public void WithoutALogTheButtonSaysSo()
        {
            // No file of this name exists in the fixture folder.
            Settings.Default.N1MMFileName = "missing.s3db";
            var messages = app.Answering(DialogResult.OK, () => app.Form.N1MMBut.PerformClick());
            Assert.Contains(messages, m => m.StartsWith("N1MM Database Table Not Found"));
        }

        [Fact]
        public void RadioInfoFillsMyFrequenciesAndThenManualFrequenciesAreRefused()
        {
            using (var n1mm = new UdpClient())
            {
                // RadioInfo builds a radio packet for radio 2 at 432100.5, and it is sent to the
                // port the window reads radio packets from.
                byte[] packet = Encoding.UTF8.GetBytes(N1MM.Program.RadioInfo("2", "432100.5", "2"));
                n1mm.Send(packet, packet.Length, "127.0.0.1", 12060);
            }
            // The packet is handled apart from this thread, so the test polls for up to five
            // seconds. The expected text uses the current culture's number format.
            Assert.True(SpinWait.SpinUntil(() => app.Ui(() => app.Form.myFreq2Box.Text) == (432100.5).ToString(), 5000));
            // The time box starts with the UTC hour and minute at which the packet arrived.
            Assert.Equal(DateTime.UtcNow.ToString("HH:mm"), app.Ui(() => app.Form.timeFreq2Box.Text).Substring(0, 5));
            Assert.Equal("2", app.Field<string>("FocusRadioNr1"));

            // Once N1MM+ radio data has arrived, a manual frequency gets a refusal box and
            // manfreq1 stays empty.
            var messages = app.Answering(DialogResult.OK, () =>
            {
                app.Field<TextBox>("freq1Box").Text = "144200";
                app.Call("freq1Box_KeyDown", null, new KeyEventArgs(Keys.Return));
            });
            Assert.Contains(messages, m => m.StartsWith("Cannot enter spots manually if N1MM+ has been running"));
            Assert.Equal("", app.Field<string>("manfreq1"));
        }

        /// <summary>
        /// Binds before send runs, so the packet cannot arrive unheard. ReuseAddress lets the bind
        /// share the port with another listener. The five-second timeout makes a missing packet
        /// throw instead of hanging the test.
        /// </summary>
        private static string Receive(int port, Action send)
        {
            using (var listener = new UdpClient())
            {
                listener.ExclusiveAddressUse = false;
                listener.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Client.Bind(new IPEndPoint(IPAddress.Loopback, port));
                listener.Client.ReceiveTimeout = 5000;
                send();
                IPEndPoint from = null;
                return Encoding.UTF8.GetString(listener.Receive(ref from));
            }
        }

        [Fact]
        public void DoubleClickOnAFrequencySendsItToTheRadioForItsBand()
        {
            // freq1a holds a 432 frequency and freq2a a 144 one. Column 4 sends radio 2 and column
            // 5 radio 1, so the radio follows the band.
            Station("W1XPR").freq1a = "432100";
            Station("W1XPR").freq2a = "144205";
            int row = app.Ui(() => app.Row("W1XPR").Index);
            string packet = Receive(13064, () => app.Call("dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(4, row)));
            Assert.Contains("<radionr>2</radionr>", packet);
            Assert.Contains("<frequency>432100</frequency>", packet);
            packet = Receive(13064, () => app.Call("dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(5, row)));
            Assert.Contains("<radionr>1</radionr>", packet);
            Assert.Contains("<frequency>144205</frequency>", packet);
        }

        [Fact]
        public void ClickOnAnAzimuthTurnsTheRotor()
        {
            Settings.Default.rotorName = "Beam";
            int row = app.Ui(() => app.Row("K2XPR").Index);
            // Column 2 holds the azimuth, and the packet carries it with one decimal.
            string packet = Receive(12040, () => app.Call("dataGridView1_CellClick", null, new DataGridViewCellEventArgs(2, row)));
            Assert.Contains("<rotor>Beam</rotor>", packet);
            Assert.Contains("<goazi>" + Station("K2XPR").azimuth.ToString("F1") + "</goazi>", packet);
        }

        [Fact]
        public void MapMessagesAreEchoedAndTurnOrStopTheRotors()
        {
            Settings.Default.rotorName = "Beam";
            Settings.Default.cntlrotorName = "Dish";
            // The test plays the map: the window echoes each message it gets on this socket.
            using (var socket = new WebSocket("ws://127.0.0.1:8181/"))
            {
                string echo = null;
                socket.OnMessage += (s, e) => echo = e.Data;
                socket.Connect();
                // 1#245.46 turns the rotor named in cntlrotorName, with the heading rounded to
                // 245.5.
                string packet = Receive(12040, () => socket.Send("1#245.46"));
                Assert.Contains("<rotor>Dish</rotor>", packet);
                Assert.Contains("<goazi>245.5</goazi>", packet);
                Assert.True(SpinWait.SpinUntil(() => echo == "1#245.46", 5000));

                // 9 sends a stop to the rotor named in rotorName.
                packet = Receive(12040, () => socket.Send("9"));
                Assert.Contains("<stop>", packet);
                Assert.Contains("<rotor>Beam</rotor>", packet);
            }

            // The map writes a decimal point whatever the culture of this machine.
            string turn = Receive(12040, () => app.Ui(() =>
            {
                var culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    // Call's Invoke runs on the UI thread itself, so gotMapAzi runs at once under
                    // de-DE, whose decimal separator is a comma.
                    app.Call("gotMapAzi", "0#90.5");
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }));
            Assert.Contains("<goazi>90", turn);
        }
    }
}
