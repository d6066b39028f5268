/*
 * Checks how the main window reads the bundled target list. It covers grid order, each station's
 * packrat value, points and band dates, bearings and distances from FN31PR, cell colours and
 * tooltips, and which stations are left out by own call, exclude list and date cut. It also checks
 * GreatCircleDistVincenty against a known geodesic. Tests that change the list or the target file
 * read it again or write the file back.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class TargetListTests
    {
        private readonly MainWindowFixture app;

        public TargetListTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        [Fact]
        public void StartShowsTheBundledStationsSortedWithHeadingsPointsAndBandColours()
        {
            var calls = app.Ui(() => app.Form.dataGridView1.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList());
            // The rovers come first, and K1XDK and W2XDK, whose ispackrat values are negative,
            // come last.
            Assert.Equal(new[] { "K1XRV/R", "N1XRV/R", "K2XPR", "N3XPR", "W1XPR", "WA1XPR", "K1XDK", "W2XDK" }, calls);

            PackRats w1 = Form1.PackRatList.Single(p => p.Call == "W1XPR");
            Assert.Equal(2, w1.ispackrat);
            Assert.Equal("Club station, all bands", w1.comments);
            // Needed on my bands 50, 144, 432, 1296 and 10G: 1 + 1 + 2 + 4 + 8.
            Assert.Equal(16, w1.pointsleft);
            Assert.Equal(16, w1.maxpoints);
            Assert.Equal(Globals.NeedDate, w1.B432);
            // NoDate marks a band the station lacks, and NeedDate a band still to be worked.
            Assert.Equal(Globals.NoDate, w1.B222);

            PackRats k2 = Form1.PackRatList.Single(p => p.Call == "K2XPR");
            Assert.Equal(Globals.NoDate, k2.B50);
            // K2XPR lacks 50, so it has 16 less the 1 point for 50, which is 15.
            Assert.Equal(15, k2.pointsleft);
            Assert.Equal(1, Form1.PackRatList.Single(p => p.Call == "WA1XPR").ispackrat);
            Assert.Equal(-1, Form1.PackRatList.Single(p => p.Call == "W2XDK").ispackrat);
            Assert.Equal(-2, Form1.PackRatList.Single(p => p.Call == "K1XDK").ispackrat);
            Assert.Equal(new DateTime(2026, 6, 13, 14, 0, 0), Form1.PackRatList.Single(p => p.Call == "K1XRV/R").startTime);

            // FN20 lies to the south-west of FN31PR, FN42 to the north-east.
            Assert.InRange(k2.azimuth, 225, 245);
            Assert.InRange(k2.distance, 150, 250);
            Assert.InRange(Form1.PackRatList.Single(p => p.Call == "WA1XPR").azimuth, 30, 80);

            var row = app.Row("K2XPR");
            // Columns 6 and 7 are 50 and 144: black for K2XPR's missing 50, red for its needed
            // 144.
            Assert.Equal(new[] { Color.Black, Color.Red }, app.Ui(() => new[] { row.Cells[6].Style.BackColor, row.Cells[7].Style.BackColor }));
            Assert.Equal(Color.Pink, app.Ui(() => app.Row("WA1XPR").Cells[1].Style.BackColor));

            // Separator lines of marker characters alone hold no station.
            string list = System.IO.File.ReadAllText(app.TargetFile);
            try
            {
                // Two separator lines are put ahead of the bundled stations.
                System.IO.File.WriteAllText(app.TargetFile, "--------------------\n- - - - -\n" + list);
                app.Ui(() =>
                {
                    Form1.PackRatList.Clear();
                    app.Form.ReadPackRatsFile();
                });
                // The count is still the eight stations. The finally block restores the file that
                // the other tests read.
                Assert.Equal(8, Form1.PackRatList.Count);
            }
            finally
            {
                System.IO.File.WriteAllText(app.TargetFile, list);
            }
        }

        [Fact]
        public void VincentyGivesTheKnownGeodesic()
        {
            // Flinders Peak to Buninyong, the worked example of Vincenty's inverse method.
            double[] result = app.Form.GreatCircleDistVincenty(-(37 + 57 / 60.0 + 3.7203 / 3600), 144 + 25 / 60.0 + 29.5244 / 3600,
                -(37 + 39 / 60.0 + 10.1561 / 3600), 143 + 55 / 60.0 + 35.3839 / 3600, 0, 0);
            Assert.Equal(54.972271, result[0], 5);
            Assert.Equal(306 + 52 / 60.0 + 5.37 / 3600, result[1], 4);
            Assert.Equal(127 + 10 / 60.0 + 25.07 / 3600, result[2], 4);
        }

        [Fact]
        public void TooltipsTellNeedNoBandDistanceReverseAzimuthAndComments()
        {
            // The hover handler fills the row tooltips before they are read.
            app.Call("dataGridView1_mouseHover", app.Form, EventArgs.Empty);
            var row = app.Row("W1XPR");
            PackRats w1 = Form1.PackRatList.Single(p => p.Call == "W1XPR");
            Assert.Equal("Need", app.Ui(() => row.Cells[6].ToolTipText));
            Assert.Equal("No Band", app.Ui(() => row.Cells[8].ToolTipText));
            Assert.Equal("Club station, all bands", app.Ui(() => row.Cells[0].ToolTipText));
            // The distance and reverse azimuth tooltips show whole numbers.
            Assert.Equal(Math.Round(w1.distance).ToString(), app.Ui(() => row.Cells[1].ToolTipText));
            Assert.Equal(Math.Round(w1.reverseAzimuth).ToString(), app.Ui(() => row.Cells[2].ToolTipText));
        }

        [Fact]
        public void OwnCallExcludedCallsAndOldRoversAreLeftOut()
        {
            app.Ui(() =>
            {
                // With modrovercall holding W1XPR, W1XPR is left out as the own call.
                Properties.Settings.Default.modrovercall = "W1XPR";
                Properties.Settings.Default.doExclude = true;
                // With doExclude on, a call in excludeList is skipped as well.
                app.Form.excludeList.Add("K2XPR");
                Form1.PackRatList.Clear();
                app.Form.ReadPackRatsFile();
            });
            var calls = Form1.PackRatList.Select(p => p.Call).ToList();
            Assert.DoesNotContain("W1XPR", calls);
            Assert.DoesNotContain("K2XPR", calls);
            Assert.Contains("N3XPR", calls);

            app.Ui(() =>
            {
                Properties.Settings.Default.recentOnly = true;
                // recentOnly with this cut date keeps only K1XRV/R. PackRatList is cleared before
                // each read, so only that read's stations count.
                Properties.Settings.Default.cutDate = new DateTime(2020, 1, 1);
                Form1.PackRatList.Clear();
                app.Form.ReadPackRatsFile();
            });
            Assert.Equal(new[] { "K1XRV/R" }, Form1.PackRatList.Select(p => p.Call));
        }
    }
}
