/*
 * Checks that worked times typed into the main grid are saved to disk, loaded back, and written to
 * log and CSV reports. Each test uses the shared fixture form, reloaded first, then calls the
 * form's save, load and report handlers. It checks the files they write and the entries in
 * PackRatList.
 */
using System;
using System.IO;
using System.Linq;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class WorkedListTests
    {
        private readonly MainWindowFixture app;

        public WorkedListTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        /// <summary>
        /// The tests expect column 7 to hold B144, column 6 to be reported as 50 MHz and column 9
        /// as 432 MHz.
        /// </summary>
        private void Work(string call, int column, DateTime time)
        {
            app.Ui(() => app.Row(call).Cells[column].Value = time);
        }

        [Fact]
        public void TheSavedWorkedListIsUsedAgain()
        {
            var worked = new DateTime(2026, 6, 13, 15, 30, 0);
            Work("W1XPR", 7, worked);
            app.Ui(() => app.Form.WritePackRatsToDisk());
            Assert.True(File.Exists("PackRatsToWorkFN31PR"));

            // Reload puts the entry back at NeedDate, so the worked time found after
            // UseModBut_Click must come from the saved file.
            app.Reload();
            Assert.Equal(Globals.NeedDate, Form1.PackRatList.Single(p => p.Call == "W1XPR").B144);
            app.Call("UseModBut_Click", null, EventArgs.Empty);
            PackRats w1 = Form1.PackRatList.Single(p => p.Call == "W1XPR");
            Assert.Equal(worked, w1.B144);
            Assert.Equal(15, w1.pointsleft);
            Assert.Equal(System.Drawing.Color.White, app.Ui(() => app.Row("W1XPR").Cells[7].Style.BackColor));
        }

        [Fact]
        public void ReportsListWorkedBandsAndDisplayReportShowsTheLog()
        {
            var worked = new DateTime(2026, 6, 13, 15, 30, 0);
            Work("W1XPR", 9, worked);
            Work("N3XPR", 6, worked);
            app.Call("CreateReport_Clicked", null, EventArgs.Empty);
            string log = File.ReadAllText("PackRatsWorked.log");
            Assert.Contains("PackRats Worked Log for " + MainWindowFixture.MyCall, log);
            Assert.Contains("432 MHz:  " + worked, log);
            // The log names W2XDK as not a PackRat, while the CSV gets no line for it.
            Assert.Contains("W2XDK is not a PackRat", log);
            string[] csv = File.ReadAllLines("PackRatsWorked.csv");
            Assert.Contains(csv, l => l.StartsWith("N3XPR") && l.Contains("50 MHz:"));
            Assert.DoesNotContain(csv, l => l.StartsWith("W2XDK"));

            // A new ReportForm shows the log file's exact text.
            string shown = app.Ui(() => new ReportForm(app.Form).ReportTextBox.Text);
            Assert.Equal(File.ReadAllText("PackRatsWorked.log"), shown);
        }

        [Fact]
        public void ARoverReportCarriesTheGridAndIsTheOneDisplayed()
        {
            Settings.Default.mycall = "W9TST/R";
            // The prefixed log is deleted first, so the file read below must have been written
            // while the ReportForm was built for the rover call.
            File.Delete("FN31PRPackRatsWorked.log");
            string shown = app.Ui(() => new ReportForm(app.Form).ReportTextBox.Text);
            Assert.Contains("PackRats Worked Log for W9TST/R", shown);
            Assert.Equal(File.ReadAllText("FN31PRPackRatsWorked.log"), shown);
            Assert.True(File.Exists("FN31PRPackRatsWorked.csv"));
        }
    }
}
