/*
 * Tests the main list grid, dataGridView1. They call its header click, search and grid-entry
 * handlers through app.Call and read the rows back inside app.Ui. Sorting is checked both on the
 * rows shown and on the order of Form1.PackRatList itself. Tests that change the target file or
 * the home grid put it back in finally and reload, so the shared fixture starts the next test with
 * the list from Resources.PackRatsToLookForFromWebDatabase.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class GridTests
    {
        private readonly MainWindowFixture app;

        public GridTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        private string[] Calls()
        {
            // The call from the first cell of each row, in the order shown.
            return app.Ui(() => app.Form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
        }

        private void Header(string handler, int column)
        {
            // Row index -1 makes this a click on the header of the given column: one click with
            // the left button.
            app.Call(handler, app.Form.dataGridView1, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void HeaderClicksSortByCallGridAzimuthAndPoints()
        {
            string[] byCall = Calls();
            Header("DataGridView1_ColumnHeaderMouseClick", 0);
            // The list loads sorted by call, so the first click on column 0 reverses it and the
            // second restores it.
            Assert.Equal(byCall.Reverse(), Calls());
            Header("DataGridView1_ColumnHeaderMouseClick", 0);
            Assert.Equal(byCall, Calls());

            Header("DataGridView1_ColumnHeaderMouseClick", 1);
            // Ordinal order on the list itself, so the grids are ranked by character code.
            Assert.Equal(Form1.PackRatList.Select(p => p.grid).OrderBy(g => g, StringComparer.Ordinal), Form1.PackRatList.Select(p => p.grid));

            Header("DataGridView1_ColumnHeaderMouseClick", 2);
            Assert.Equal(Form1.PackRatList.Select(p => p.azimuth).OrderBy(a => a), Form1.PackRatList.Select(p => p.azimuth));
            Header("DataGridView1_ColumnHeaderMouseClick", 2);
            // A second click on the azimuth header reverses the order to descending.
            Assert.Equal(Form1.PackRatList.Select(p => p.azimuth).OrderByDescending(a => a), Form1.PackRatList.Select(p => p.azimuth));

            // Club stations first, then the most points.
            Header("DataGridView1_ColumnHeaderMouseClick", 3);
            Assert.Equal(new[] { "W1XPR", "K2XPR", "K1XRV/R" }, Calls().Take(3));
            // The seventh and eighth rows are compared sorted, so their order between themselves
            // is not checked.
            Assert.Equal(new[] { "K1XDK", "W2XDK" }, Calls().Skip(6).OrderBy(c => c));
            Assert.Equal(System.Drawing.Color.Red, app.Ui(() => app.Form.dataGridView1.Columns[3].HeaderCell.Style.BackColor));
            Assert.Equal(System.Drawing.Color.LightGreen, app.Ui(() => app.Form.dataGridView1.Columns[2].HeaderCell.Style.BackColor));
        }

        [Fact]
        public void FrequencyHeadersSortByFrequencyAndDoubleClickByAge()
        {
            // Frequencies and ages are set straight on the list entries, which leaves the target
            // file untouched.
            Form1.PackRatList.Single(p => p.Call == "N3XPR").freq1a = "144205";
            Form1.PackRatList.Single(p => p.Call == "N3XPR").age = "3";
            Form1.PackRatList.Single(p => p.Call == "W1XPR").freq1a = "432100";
            Form1.PackRatList.Single(p => p.Call == "W1XPR").age = "7";
            // The lowest frequency first, stations without one last.
            Header("DataGridView1_ColumnHeaderMouseClick", 4);
            Assert.Equal(new[] { "N3XPR", "W1XPR" }, Calls().Take(2));
            Header("DataGridView1_ColumnHeaderMouseDoubleClick", 4);
            // The double click sorts by age, and the older entry, 7 against 3, comes first.
            Assert.Equal(new[] { "W1XPR", "N3XPR" }, Calls().Take(2));
            Assert.Equal(System.Drawing.Color.Yellow, app.Ui(() => app.Form.dataGridView1.Columns[4].HeaderCell.Style.BackColor));
        }

        [Fact]
        public void SearchScrollsToTheFirstMatchAndAClickClearsTheBox()
        {
            var list = new StringBuilder(Resources.PackRatsToLookForFromWebDatabase);
            for (int i = 0; i < 60; i++)
            {
                // Adds 60 stations so there are rows to scroll through. The last, i = 59, is K9ZFQ
                // in FN29 (59 % 10 = 9, 'A' + 59 / 10 = 'F', 10 + 59 % 40 = 29).
                list.AppendLine("- K" + i % 10 + "Z" + (char)('A' + i / 10) + "Q FN" + (10 + i % 40) + " 2");
            }
            File.WriteAllText(app.TargetFile, list.ToString());
            try
            {
                app.Reload();
                var callBox = app.Field<TextBox>("callBox");
                // The search is typed in lower case, and the box is expected to show the match in
                // upper case afterwards.
                app.Ui(() => callBox.Text = "k9zfq");
                app.Call("searchButton_Click", null, EventArgs.Empty);
                int first = app.Ui(() => app.Form.dataGridView1.FirstDisplayedScrollingRowIndex);
                Assert.Equal("K9ZFQ", app.Ui(() => (string)app.Form.dataGridView1.Rows[first].Cells[0].Value));
                Assert.Equal("K9ZFQ", app.Ui(() => callBox.Text));
                app.Call("callBox_Clicked", null, EventArgs.Empty);
                Assert.Equal("", app.Ui(() => callBox.Text));
            }
            finally
            {
                // Writes the resource list back and reloads even when an assertion fails, since
                // later tests read the same file.
                File.WriteAllText(app.TargetFile, Resources.PackRatsToLookForFromWebDatabase);
                app.Reload();
            }
        }

        [Fact]
        public void ANewGridIsSavedAndTheHeadingsAreWorkedOutAgain()
        {
            try
            {
                app.Ui(() => app.Form.myGrid.Text = "fn42");
                // Return in the grid box must save the grid and work the headings out again.
                app.Call("myGrid_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Equal("FN42", Settings.Default.mygrid);
                // FN42: N gives 40 and 2 gives +2, and the centre subsquare adds ≈0.4792.
                Assert.Equal(42.4791666, Settings.Default.mylat, 4);
                // From FN42 the station in FN31 lies to the south-west.
                Assert.InRange(Form1.PackRatList.Single(p => p.Call == "W1XPR").azimuth, 200, 250);
            }
            finally
            {
                // Puts FN31PR back and runs the handler again, so the settings and azimuths return
                // to that grid for later tests.
                app.Ui(() => app.Form.myGrid.Text = "FN31PR");
                app.Call("myGrid_KeyDown", null, new KeyEventArgs(Keys.Return));
            }
        }
    }
}
