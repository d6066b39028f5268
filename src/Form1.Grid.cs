/*
 * Colours and sizes the pack-rat grid on Form1 and fills in its tooltips. Column 23 holds a status
 * number that picks a highlight colour for columns 1, 2, 3 and 18. Each date cell becomes a solid
 * swatch: red for Globals.NeedDate, black for Globals.NoDate, white for any other date. CreateGrid
 * sorts PackRatList, binds it, styles the headers and spreads the spare form width over the
 * visible columns. The colouring and tooltip handlers read the bound cells by fixed column index,
 * so they depend on the column order that binding PackRatList produces.
 */
using Fleck;
using Gavaghan.Geodesy;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PackRatFinder
{
    public partial class Form1 : Form
    {
        public void DataGridView1_VisibleChanged(object sender, EventArgs e)
        {
            // The catch is empty, so any exception silently ends the whole pass. Rows already
            // handled keep their new colours, and later rows keep their old ones.
            try
            {

                foreach (DataGridViewRow r in dataGridView1.Rows)
                {



                    // The cast unboxes, so cell 23 must hold a boxed int. A null or any other type
                    // throws here and ends the pass through the catch.
                    if ((int)r.Cells[23].Value == -1)
                    {
                        // The selection colours are set to the same values as the normal ones, so
                        // the highlight stays visible when the row is selected. Only cells 1, 2, 3
                        // and 18 are tinted.
                        r.Cells[1].Style.BackColor = Color.Yellow;
                        r.Cells[1].Style.SelectionBackColor = Color.Yellow;
                        r.Cells[1].Style.ForeColor = Color.Black;
                        r.Cells[1].Style.SelectionForeColor = Color.Black;

                        r.Cells[2].Style.BackColor = Color.Yellow;
                        r.Cells[2].Style.SelectionBackColor = Color.Yellow;
                        r.Cells[2].Style.ForeColor = Color.Black;
                        r.Cells[2].Style.SelectionForeColor = Color.Black;

                        r.Cells[3].Style.BackColor = Color.Yellow;
                        r.Cells[3].Style.SelectionBackColor = Color.Yellow;
                        r.Cells[3].Style.ForeColor = Color.Black;
                        r.Cells[3].Style.SelectionForeColor = Color.Black;

                        r.Cells[18].Style.BackColor = Color.Yellow;
                        r.Cells[18].Style.SelectionBackColor = Color.Yellow;
                        r.Cells[18].Style.ForeColor = Color.Black;
                        r.Cells[18].Style.SelectionForeColor = Color.Black;

                    }
                    else
                    {
                        if ((int)r.Cells[23].Value == -2)
                        {
                            r.Cells[1].Style.BackColor = Color.Gold;
                            r.Cells[1].Style.SelectionBackColor = Color.Gold;
                            r.Cells[1].Style.ForeColor = Color.Black;
                            r.Cells[1].Style.SelectionForeColor = Color.Black;

                            r.Cells[2].Style.BackColor = Color.Gold;
                            r.Cells[2].Style.SelectionBackColor = Color.Gold;
                            r.Cells[2].Style.ForeColor = Color.Black;
                            r.Cells[2].Style.SelectionForeColor = Color.Black;

                            r.Cells[3].Style.BackColor = Color.Gold;
                            r.Cells[3].Style.SelectionBackColor = Color.Gold;
                            r.Cells[3].Style.ForeColor = Color.Black;
                            r.Cells[3].Style.SelectionForeColor = Color.Black;

                            r.Cells[18].Style.BackColor = Color.Gold;
                            r.Cells[18].Style.SelectionBackColor = Color.Gold;
                            r.Cells[18].Style.ForeColor = Color.Black;
                            r.Cells[18].Style.SelectionForeColor = Color.Black;
                        }
                        else
                        {
                            if ((int)r.Cells[23].Value == 1)
                            {
                                r.Cells[1].Style.BackColor = Color.Pink;
                                r.Cells[1].Style.SelectionBackColor = Color.Pink;
                                r.Cells[1].Style.ForeColor = Color.Black;
                                r.Cells[1].Style.SelectionForeColor = Color.Black;

                                r.Cells[2].Style.BackColor = Color.Pink;
                                r.Cells[2].Style.SelectionBackColor = Color.Pink;
                                r.Cells[2].Style.ForeColor = Color.Black;
                                r.Cells[2].Style.SelectionForeColor = Color.Black;

                                r.Cells[3].Style.BackColor = Color.Pink;
                                r.Cells[3].Style.SelectionBackColor = Color.Pink;
                                r.Cells[3].Style.ForeColor = Color.Black;
                                r.Cells[3].Style.SelectionForeColor = Color.Black;

                                r.Cells[18].Style.BackColor = Color.Pink;
                                r.Cells[18].Style.SelectionBackColor = Color.Pink;
                                r.Cells[18].Style.ForeColor = Color.Black;
                                r.Cells[18].Style.SelectionForeColor = Color.Black;
                            }
                            else
                            {
                                // Statuses other than -1, -2 and 1 fall back to the grid defaults.
                                // This clears a highlight left over from an earlier pass when a
                                // row's status has changed.
                                r.Cells[1].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                r.Cells[1].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                r.Cells[1].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                r.Cells[1].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;

                                r.Cells[2].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                r.Cells[2].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                r.Cells[2].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                r.Cells[2].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;

                                r.Cells[3].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                r.Cells[3].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                r.Cells[3].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                r.Cells[3].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;

                                r.Cells[18].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                r.Cells[18].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                r.Cells[18].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                r.Cells[18].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                            }

                        }

                    }

                    // Every cell in the row is checked, not only the date columns. The type check
                    // below picks out the date columns.
                    foreach (DataGridViewCell x in r.Cells)
                    {
                        // ValueType comes from the bound property's type, so it matches whole date
                        // columns, not single values.
                        if (x.ValueType == typeof(DateTime))
                        {
                            DateTime y = (DateTime)x.Value;

                            if (y == Globals.NeedDate)
                            {
                                // The fore colour matches the back colour, which hides the date
                                // text and leaves a solid red block. The black and white branches
                                // hide their text in the same way.
                                x.Style.ForeColor = Color.Red;
                                x.Style.SelectionBackColor = Color.Red;
                                x.Style.BackColor = Color.Red;
                                x.Style.SelectionForeColor = Color.Red;
                            }
                            else if (y == Globals.NoDate)
                            {
                                x.Style.ForeColor = Color.Black;
                                x.Style.BackColor = Color.Black;
                                x.Style.SelectionBackColor = Color.Black;
                                x.Style.SelectionForeColor = Color.Black;
                            }
                            else
                            {
                                x.Style.ForeColor = Color.White;
                                x.Style.BackColor = Color.White;
                                x.Style.SelectionBackColor = Color.White;
                                x.Style.SelectionForeColor = Color.White;
                            }
                        }

                        // Blank cells always end up white, whatever was set above; a null Value
                        // counts as blank.
                        if (Convert.ToString(x.Value) == "")
                        {
                            x.Style.BackColor = Color.White;
                            x.Style.SelectionBackColor = Color.White;
                        }
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Recolours one edited cell instead of repainting the whole grid. It uses the same
        /// three-way date rule as the visibility handler.
        /// </summary>
        public void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1, so this check and the row check below skip them.
            if (e.ColumnIndex >= 0)
            {
                int cv = e.ColumnIndex;
                int x = e.RowIndex;

                if (x >= 0)
                {

                    // Only columns 6 to 17 are recoloured, which are twelve columns. This matches
                    // the twelve band dates that CalculatePointsLeft takes.
                    if (cv >= 6 && cv < 18)

                    {

                        DataGridViewRow r = dataGridView1.Rows[x];
                        // This handler has no try block. If the cell does not hold a DateTime, the
                        // exception goes back to the grid's event dispatch.
                        DateTime y = (DateTime)r.Cells[cv].Value;

                        if (y == Globals.NeedDate)
                        {
                            r.Cells[cv].Style.ForeColor = Color.Red;
                            r.Cells[cv].Style.BackColor = Color.Red;
                            r.Cells[cv].Style.SelectionBackColor = Color.Red;
                            r.Cells[cv].Style.SelectionForeColor = Color.Red;
                        }
                        else if (y == Globals.NoDate)
                        {
                            r.Cells[cv].Style.ForeColor = Color.Black;
                            r.Cells[cv].Style.BackColor = Color.Black;
                            r.Cells[cv].Style.SelectionBackColor = Color.Black;
                            r.Cells[cv].Style.SelectionForeColor = Color.Black;
                        }
                        else
                        {
                            r.Cells[cv].Style.ForeColor = Color.White;
                            r.Cells[cv].Style.BackColor = Color.White;
                            r.Cells[cv].Style.SelectionBackColor = Color.White;
                            r.Cells[cv].Style.SelectionForeColor = Color.White;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Adds a weight for each band whose date equals Globals.NeedDate. Each weight is a
        /// multiplier times FixNumbers.makeitOne of that band's setting. The multiplier is 1 for 50
        /// and 144, 2 for 222 and 432, 4 for 903 and 1296, and 8 for 2G and above. For example, if
        /// only t50 and t2G are needed and makeitOne returns 1 for both settings, the result is 1 +
        /// 8 = 9.
        /// </summary>
        public int CalculatePointsLeft(DateTime t50, DateTime t144, DateTime t222, DateTime t432, DateTime t903,
            DateTime t1296, DateTime t2G, DateTime t3G, DateTime t5G, DateTime t10G, DateTime t24G, DateTime tlight)
        {
            int m50 = 0;
            int m144 = 0;
            int m222 = 0;
            int m432 = 0;
            int m903 = 0;
            int m1296 = 0;
            int m2G = 0;
            int m3G = 0;
            int m5G = 0;
            int m10G = 0;
            int m24G = 0;
            int mlight = 0;

            // Each flag is 0 or 1, so a band adds to the total only when its date is exactly the
            // NeedDate sentinel.
            if (t50 == Globals.NeedDate) { m50 = 1; }
            if (t144 == Globals.NeedDate) { m144 = 1; }
            if (t222 == Globals.NeedDate) { m222 = 1; }
            if (t432 == Globals.NeedDate) { m432 = 1; }
            if (t903 == Globals.NeedDate) { m903 = 1; }
            if (t1296 == Globals.NeedDate) { m1296 = 1; }
            if (t2G == Globals.NeedDate) { m2G = 1; }
            if (t3G == Globals.NeedDate) { m3G = 1; }
            if (t5G == Globals.NeedDate) { m5G = 1; }
            if (t10G == Globals.NeedDate) { m10G = 1; }
            if (t24G == Globals.NeedDate) { m24G = 1; }
            if (tlight == Globals.NeedDate) { mlight = 1; }

            return FixNumbers.makeitOne(Properties.Settings.Default.my50) * m50 +
              FixNumbers.makeitOne(Properties.Settings.Default.my144) * m144 +
              2 * FixNumbers.makeitOne(Properties.Settings.Default.my222) * m222 +
              2 * FixNumbers.makeitOne(Properties.Settings.Default.my432) * m432 +
              4 * FixNumbers.makeitOne(Properties.Settings.Default.my903) * m903 +
              4 * FixNumbers.makeitOne(Properties.Settings.Default.my1296) * m1296 +
              8 * FixNumbers.makeitOne(Properties.Settings.Default.my2G) * m2G +
              8 * FixNumbers.makeitOne(Properties.Settings.Default.my3G) * m3G +
              8 * FixNumbers.makeitOne(Properties.Settings.Default.my5G) * m5G +
              8 * FixNumbers.makeitOne(Properties.Settings.Default.my10G) * m10G +
              8 * FixNumbers.makeitOne(Properties.Settings.Default.my24G) * m24G +
              8 * FixNumbers.makeitOne(Properties.Settings.Default.mylight) * mlight;
        }
        /// <summary>
        /// Does nothing at all when PackRatList is empty. Any failure inside goes to a single
        /// message box.
        /// </summary>
        public void CreateGrid()
        {
            if (PackRatList.Count > 0)
            {
                try
                {
                    // Sorting happens before binding, so the grid first shows the rows in the
                    // comparer's order.
                    PackRatList.Sort(new PackRatListCompareCall());

                    // DataSource is cleared before the same list is assigned again. This makes the
                    // grid drop and rebuild its rows and columns from the list's current contents.
                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = PackRatList;

                    // Records ascending order on column 0 as the shared sort state. Column 0's
                    // header is then painted red, and headers 1 to 5 are painted light green.
                    Globals.direction = ListSortDirection.Ascending;
                    Globals.oldColumn = dataGridView1.Columns[0];

                    DataGridViewColumn column = dataGridView1.Columns[0];
                    column.HeaderCell.Style.BackColor = Color.Red;
                    column.HeaderCell.Style.ForeColor = Color.Black;

                    DataGridViewColumn column1 = dataGridView1.Columns[1];
                    column1.HeaderCell.Style.BackColor = Color.LightGreen;
                    column1.HeaderCell.Style.ForeColor = Color.Black;

                    DataGridViewColumn column2 = dataGridView1.Columns[2];
                    column2.HeaderCell.Style.BackColor = Color.LightGreen;
                    column2.HeaderCell.Style.ForeColor = Color.Black;

                    DataGridViewColumn column3 = dataGridView1.Columns[3];
                    column3.HeaderCell.Style.BackColor = Color.LightGreen;
                    column3.HeaderCell.Style.ForeColor = Color.Black;

                    DataGridViewColumn column4 = dataGridView1.Columns[4];
                    column4.HeaderCell.Style.BackColor = Color.LightGreen;
                    column4.HeaderCell.Style.ForeColor = Color.Black;

                    DataGridViewColumn column5 = dataGridView1.Columns[5];
                    column5.HeaderCell.Style.BackColor = Color.LightGreen;
                    column5.HeaderCell.Style.ForeColor = Color.Black;

                    // DoubleBuffered is not public on DataGridView, so it is set through
                    // reflection. This cuts flicker when the many styled cells redraw.
                    typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView1, new object[] { true });

                    // The font-size setting is forced to 12 on every call, whatever value it held
                    // before.
                    Properties.Settings.Default.dgvFontSize = 12d;

                    // Resize the grid
                    int widthSum = 0;
                    // The right-hand side of the assignment below divides int by int. The result
                    // is therefore already truncated toward zero before it is stored in this
                    // double.
                    double WidthChange = 0;

                    // numOfVisColumns is reset here and counted again from the first 18 columns
                    // only. Columns at index 18 and above never take part in resizing.
                    Globals.numOfVisColumns = 0;

                    // Count visible columns and determine widthSum
                    for (int i = 0; i < 18; i++)
                    {

                        if (dataGridView1.Columns[i].Visible)
                        {
                            widthSum += dataGridView1.Columns[i].Width;
                            Globals.numOfVisColumns += 1;
                        }
                    }

                    // Takes the width left over after the visible columns and the scroll bar, then
                    // shares it evenly among them. For example, a client width of 1200, widthSum
                    // 1000 and a scroll bar of 17 give 183 / 7 = 26. If the columns are too wide,
                    // the share is negative and they shrink. With no visible columns, this divides
                    // by zero and the message box appears.
                    WidthChange = (ClientSize.Width - widthSum - SystemInformation.VerticalScrollBarWidth) / Globals.numOfVisColumns;

                    // These lines write diagnostics to the console and do not affect the layout.
                    Console.WriteLine("Visible Column Count in CreateGrid is {0}", Globals.numOfVisColumns);
                    Console.WriteLine("Widthsum in CreateGrid is {0}", widthSum);
                    Console.WriteLine("ClientSize.Width in CreateGrid is {0}", ClientSize.Width);
                    Console.WriteLine("Form.Width in CreateGrid is {0}", Globals._formSize.Width);
                    Console.WriteLine("Widthchange due to Vertical ScrollBar in CreateGrid is {0}", WidthChange);

                    // Resize the columns
                    for (int i = 0; i < 18; i++)
                    {

                        // Only the visible columns that were counted get the share.
                        if (dataGridView1.Columns[i].Visible)
                        {
                            // Each visible column grows by the same share. With a share of 26, a
                            // 100-pixel column becomes 126.
                            dataGridView1.Columns[i].Width = (int)Math.Ceiling(dataGridView1.Columns[i].Width + WidthChange);
                        }
                    }

                }
                catch
                {
                    // The text names a missing data file, but it appears for any exception raised
                    // in the block above.
                    MessageBox.Show("Unable to draw DataGrid for CreateGrid.  Most likely PackRats data file not found.", "PackRatFinder");
                }

            }

        }

        /// <summary>
        /// Rebuilds the tooltip of every cell on each hover. Date sentinels are matched by their
        /// string form, so the match follows the current culture's date formatting.
        /// </summary>
        private void dataGridView1_mouseHover(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    foreach (DataGridViewCell x in r.Cells)
                    {
                        // A cell whose Value is null throws here, and the empty catch stops all
                        // the remaining cells for this hover.
                        if (x.Value.ToString() == Globals.NeedDate.ToString())
                        {
                            x.ToolTipText = "Need";
                        }
                        else
                        {
                            if (x.Value.ToString() == Globals.NoDate.ToString())
                            {
                                x.ToolTipText = "No Band";
                            }
                            else
                            {
                                if (x.ColumnIndex == 4 || x.ColumnIndex == 5)
                                {
                                    // Columns 4 and 5 show the row's column 19 value as a whole
                                    // number. If that value does not parse as a long, the cell
                                    // keeps whatever tooltip it had before.
                                    if (long.TryParse(dataGridView1.Rows[x.RowIndex].Cells[19].Value.ToString(), out long dt))
                                    {
                                        x.ToolTipText = dt.ToString();
                                    }
                                }
                                else if (x.ColumnIndex == 2)
                                {
                                    double value = 0;
                                    if (double.TryParse(r.Cells[27].Value.ToString(), out value))
                                    {
                                        // Math.Round uses banker's rounding by default, so 2.5
                                        // shows as 2 and 3.5 shows as 4.
                                        x.ToolTipText = Math.Round(value).ToString();
                                    }
                                }
                                else if (x.ColumnIndex == 1)
                                {
                                    double value = 0;
                                    if (double.TryParse(r.Cells[26].Value.ToString(), out value))
                                    {
                                        // Column 1 takes its tooltip from column 26 in the same
                                        // way that column 2 uses column 27.
                                        x.ToolTipText = Math.Round(value).ToString();
                                    }
                                }
                                else if (x.ColumnIndex == 0)  // call
                                {
                                    // The call column shows the text of column 18 instead of its
                                    // own value.
                                    x.ToolTipText = r.Cells[18].Value.ToString();
                                }
                                else
                                {
                                    // Any other column, including dates that are neither sentinel,
                                    // shows its own value as text.
                                    x.ToolTipText = x.Value.ToString();
                                }
                            }
                        }


                    }

                }
            }
            catch // Ok when it crashes when tooltips are being called
            { }
        }

    }
}
