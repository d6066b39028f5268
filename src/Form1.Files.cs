/*
 * Builds the in-memory PackRatList of stations from a marker-prefixed text list. It then keeps the
 * stations current from two sources: a SQLite contest log whose QSO timestamps go into matching
 * dataGridView1 rows, and a BinaryFormatter file named from myGrid.Text that saves and restores
 * per-band dates and rover state. ReadPackRatsFile must run before ReadPackRatsFromDisk, because
 * the restore only overwrites entries already in PackRatList and never adds any. ReadN1MMSQLite
 * works on grid rows rather than the list, recomputes each row's points with CalculatePointsLeft,
 * and ends by saving the list. frequency_color restyles the call and two frequency columns of
 * every row from other cell values.
 */
namespace PackRatFinder
{
    using Gavaghan.Geodesy;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads PackRat List File and Adds Each Call Sign with Information to PackRat List Object "PackRatList"
        /// </summary>
        public void ReadPackRatsFile()
        {
            // The full path is the folder setting and the file name joined with a backslash; the
            // same expression is rebuilt for the existence check and for the read.
            Console.WriteLine("ReadPackRatsFile:  PackRatsFile Location and Name are {0} and {1}", PackRatFinder.Properties.Settings.Default.PackRatsFileLocation, PackRatFinder.Properties.Settings.Default.PackRatsFileName);
            if (System.IO.File.Exists(PackRatFinder.Properties.Settings.Default.PackRatsFileLocation + @"\" + PackRatFinder.Properties.Settings.Default.PackRatsFileName))
            {
                // File.ReadLines streams the file one line at a time; each line yields one
                // candidate PackRats object, which may or may not pass the filter at the end of
                // the loop.
                foreach (string line in System.IO.File.ReadLines(PackRatFinder.Properties.Settings.Default.PackRatsFileLocation + @"\" + PackRatFinder.Properties.Settings.Default.PackRatsFileName))
                {
                    // Every line starts from the same constructor call, so any field the parsing
                    // below does not touch keeps the value given here.
                    var packie = new PackRats("", "", 0.0, 0, "", "", Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, Globals.NoDate, "", "", "", "", 0, 2, "", false, 0.0, 0.0, "", "", Globals.NoDate); //Starts creation of packie PackRat Object
                    string wip = line.Trim();  //Trimmed Input Line from PackRatsFile
                                               //Determines if Input Line is Something to Pay Attention to Based On First Character, For Example "-" Means PackRat of Interest
                    bool skip;
                    // skip and excluded are both set near the end of the loop for every line,
                    // whether or not it carried a marker.
                    bool excluded;
                    // Lines without one of these four markers skip all parsing and go straight to
                    // the filter at the end with their constructor defaults.
                    if (wip.StartsWith("-") || wip.StartsWith("*") || wip.StartsWith("#") || wip.StartsWith("&")) //Determines if Input Line is Something of Interest Based on First Character
                    {
                        // Only the first character decides ispackrat; later marker characters are
                        // stripped below without changing it, so '-*K1ABC FN42' gives 2.
                        if (wip.StartsWith("-"))
                        {
                            packie.ispackrat = 2;// GENBY PackRat
                        }
                        else if (wip.StartsWith("*"))
                        {
                            packie.ispackrat = 1;// Not Claimed PackRat
                        }
                        else if (wip.StartsWith("#"))
                        {
                            packie.ispackrat = -1;// I am dead =- 1
                        }
                        else if (wip.StartsWith("&"))
                        {
                            packie.ispackrat = -2;// I am dead =-2 and I cried when I died
                        }
                        // TrimStart removes any run of the four markers, and every remaining '-'
                        // becomes a space, so a hyphen inside the call/grid part splits it into
                        // separate tokens at the whitespace split below.
                        wip = wip.TrimStart('-', '*', '#', '&').Replace('-', ' ');//Removes Interest Character Marker from Start of Input Line
                        // Backslashes become spaces too, which makes them token separators as
                        // well.
                        wip = wip.Replace('\\', ' ');
                        // \p{C} is the Unicode Other category (control, format, private-use,
                        // unassigned). Tabs are control characters, so a tab between call and grid
                        // is deleted rather than kept as a separator, joining the two tokens.
                        wip = System.Text.RegularExpressions.Regex.Replace(wip, @"\p{C}+", string.Empty); //Removes Control Characters
                        // This check comes after cleaning because an empty wip would give an empty
                        // split result, and indexing callGridBands[0] below would then fail.
                        if (wip.Trim().Length == 0) { continue; } //A Line of Only Marker Characters, Such as a Separator, Holds No Call
                        char[] commentStart = { '(' };
                        // Splitting at the first '(' with a limit of 2 puts the call/grid/bands
                        // text first and everything after it into one comment string.
                        // RemoveEmptyEntries means a line that begins with '(' yields only one
                        // element, which is then treated as the call part.
                        string[] splitpackrat = wip.Split(commentStart, 2, StringSplitOptions.RemoveEmptyEntries); //Splits Comments from Call and Grid
                        // Leftover parentheses, including the closing ')' and any nested '(' in
                        // the comment, become spaces in both parts.
                        for (int i = 0; i < splitpackrat.Length; i++)
                        {
                            splitpackrat[i] = splitpackrat[i].Replace('(', ' ');
                            splitpackrat[i] = splitpackrat[i].Replace(')', ' ');
                        }
                        // With two parts, the comment is the second; with one part, comments keeps
                        // its constructor value.
                        if (splitpackrat.Length > 1) { packie.comments = splitpackrat[splitpackrat.Length - 1].Trim(); } //Adds the Comments Which Is Always The Last Row
                        // A null separator array splits on any whitespace, and the limit of 16
                        // folds text beyond the fifteenth token into the sixteenth. Example:
                        // 'K1ABC FN42 2 432 L' gives ['K1ABC','FN42','2','432','L'].
                        string[] callGridBands = splitpackrat[0].Split((char[])null, 16, StringSplitOptions.RemoveEmptyEntries); //Splits Remaining String Between Call and Grid Square Assuming Call-Grid With Optional Band Spots
                        packie.Call = callGridBands[0].Trim(); //First Row is Call and Is Added To Call Object
                        packie.Call = packie.Call.Replace(" ", string.Empty).Trim();
                        string callValue = "";
                        string startString = "";
                        string stopString = "";
                        // For a portable form such as 'K1ABC/R', only the text before the first
                        // '/' goes into callValue; packie.Call keeps the full form.
                        if (packie.Call.IndexOf('/') >= 0)
                        {
                            char[] slash = { '/' };
                            callValue = packie.Call.Split(slash, 2, StringSplitOptions.RemoveEmptyEntries)[0];
                        }
                        else
                        {
                            callValue = packie.Call;
                        }
                        // When the comment contains START, the text between START and the next
                        // STOP is parsed as the station's start time.
                        if (packie.comments.IndexOf("START") >= 0)
                        {
                            string[] startsplit = { "START" };
                            // RemoveEmptyEntries drops an empty piece, so the comment needs text
                            // both before and after START; otherwise only one element remains and
                            // [1] throws, which nothing in this method catches.
                            startString = packie.comments.Split(startsplit, 2, StringSplitOptions.RemoveEmptyEntries)[1];
                            string[] stopsplit = { "STOP" };
                            // Despite its name, stopString holds the text before the first STOP,
                            // which is the start-time text; with no STOP it is the whole
                            // remainder.
                            stopString = startString.Split(stopsplit, 2, StringSplitOptions.RemoveEmptyEntries)[0];

                            // The text must be exactly a four-digit year, two-digit month and day
                            // separated by spaces, then 24-hour time with seconds; any other shape
                            // throws FormatException out of this method.
                            packie.startTime = DateTime.ParseExact(stopString.Trim(), "yyyy MM dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            Console.WriteLine("StartTime is " + packie.startTime);
                        }

                        // Joins the slash-free call with the untrimmed start-time text, or is just
                        // the call when there is no START. It is built before the '@' part is
                        // removed below, so it keeps that part.
                        packie.callAndDateTime = callValue + stopString;
                        Console.WriteLine(packie.callAndDateTime);

                        // Only token 1 is considered as a grid; a grid placed later on the line is
                        // never read, and the entry is then dropped by the filter.
                        if (callGridBands.Length > 1) //Second Row is Either Grid, Band, or Comment Which Is Determined Next
                        {
                            // Lengths 4, 6, 8 and 10 match Maidenhead locators of two to five
                            // character pairs; a 10-character token containing '/' is rejected.
                            if (callGridBands[1].Length == 4 || callGridBands[1].Length == 6 || callGridBands[1].Length == 8 || (callGridBands[1].Length == 10 && !callGridBands[1].Contains('/')))
                            {
                                // A token of the right length with no digit at all, such as a
                                // four-letter word, is not taken as a grid.
                                if (callGridBands[1].Contains('1') || callGridBands[1].Contains('2') || callGridBands[1].Contains('3') || callGridBands[1].Contains('4') || callGridBands[1].Contains('5') || callGridBands[1].Contains('6') || callGridBands[1].Contains('7') || callGridBands[1].Contains('8') || callGridBands[1].Contains('9') || callGridBands[1].Contains('0')) //If the Second Row Contains a Digit, it is a Grid Square
                                {
                                    packie.grid = callGridBands[1];
                                    // Commas are removed only after the length test, so the stored
                                    // grid can be shorter than the token that was measured.
                                    packie.grid = packie.grid.Replace(",", string.Empty).Trim();
                                    // calcAzi returns distance, azimuth and reverse azimuth at
                                    // indexes 0, 1 and 2, as the assignments below read them.
                                    double[] dis = calcAzi(packie.grid);
                                    packie.azimuth = dis[1];
                                    // Live-status fields are reset to empty only for entries that
                                    // have a grid; entries without one are dropped by the filter
                                    // anyway.
                                    packie.freq1a = "";
                                    packie.freq2a = "";
                                    packie.age = "";
                                    packie.radionr = "";
                                    packie.onsite = "";
                                    packie.roverGrid = "";
                                    packie.roverStatus = "";
                                    packie.onBreak = false;
                                    packie.distance = dis[0];
                                    packie.reverseAzimuth = dis[2];
                                }
                            }

                        }
                        // Every token, including the call and the grid, is compared for exact
                        // equality with the band labels, so '2' matches but '2m' or '144' do not.
                        foreach (string entry in callGridBands) //Next Determine What Bands They Are Checked Into
                        {
                            // A band label found on the line sets that band's date to
                            // Globals.NeedDate when the matching my* setting is 1 or more,
                            // otherwise to Globals.NoDate; bands not listed keep their constructor
                            // value. Example: tokens '2' and 'L' with my144=1 and mylight=0 give
                            // B144=NeedDate and light=NoDate.
                            if (entry == "6")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my50 >= 1)
                                {
                                    packie.B50 = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B50 = Globals.NoDate;

                                }
                            }
                            if (entry == "2")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my144 >= 1)
                                {
                                    packie.B144 = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B144 = Globals.NoDate;
                                }
                            }
                            if (entry == "222")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my222 >= 1)
                                {
                                    packie.B222 = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B222 = Globals.NoDate;
                                }
                            }
                            if (entry == "432")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my432 >= 1)
                                {
                                    packie.B432 = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B432 = Globals.NoDate;
                                }
                            }
                            if (entry == "903")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my903 >= 1)
                                {
                                    packie.B903 = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B903 = Globals.NoDate;
                                }
                            }
                            // Microwave bands use their GHz label: 1.3 for B1296, 2.3 for B2G, 3.4
                            // for B3G, 5.7 for B5G, 10.3 for B10G and 24 for B24G.
                            if (entry == "1.3")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my1296 >= 1)
                                {
                                    packie.B1296 = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B1296 = Globals.NoDate;
                                }
                            }
                            if (entry == "2.3")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my2G >= 1)
                                {
                                    packie.B2G = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B2G = Globals.NoDate;
                                }
                            }
                            if (entry == "3.4")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my3G >= 1)
                                {
                                    packie.B3G = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B3G = Globals.NoDate;
                                }
                            }
                            if (entry == "5.7")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my5G >= 1)
                                {
                                    packie.B5G = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B5G = Globals.NoDate;
                                }
                            }
                            if (entry == "10.3")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my10G >= 1)
                                {
                                    packie.B10G = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B10G = Globals.NoDate;
                                }
                            }
                            if (entry == "24")
                            {
                                if (PackRatFinder.Properties.Settings.Default.my24G >= 1)
                                {
                                    packie.B24G = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.B24G = Globals.NoDate;
                                }
                            }
                            // 'L' is the only letter label and sets the light field.
                            if (entry == "L")
                            {
                                if (PackRatFinder.Properties.Settings.Default.mylight >= 1)
                                {
                                    packie.light = Globals.NeedDate;
                                }
                                else
                                {
                                    packie.light = Globals.NoDate;
                                }
                            }
                        }
                    }
                    // Runs for every line, marked or not. maxpoints records this first value; the
                    // later disk restore updates pointsleft but leaves maxpoints alone.
                    packie.pointsleft = this.CalculatePointsLeft(packie.B50, packie.B144, packie.B222, packie.B432, packie.B903, packie.B1296, packie.B2G, packie.B3G, packie.B5G, packie.B10G, packie.B24G, packie.light); //Calculates Points Left For This Particular PackRat
                    packie.maxpoints = packie.pointsleft;
                    // skip is true only when recentOnly is set and the start time is earlier than
                    // cutDate; with recentOnly off, nothing is skipped by date.
                    skip = packie.startTime < PackRatFinder.Properties.Settings.Default.cutDate;
                    skip &= PackRatFinder.Properties.Settings.Default.recentOnly;
                    // Everything from the first '@' onward is dropped before the exclusion and
                    // acceptance checks, so 'K1ABC@FN31' is compared as 'K1ABC'.
                    if (packie.Call.Contains("@"))
                    {
                        string[] call = packie.Call.Split('@');
                        packie.Call = call[0];
                    }
                    // The exclude match is exact and case-sensitive on the stripped call, and
                    // counts only when doExclude is on.
                    excluded = this.excludeList.Any(x => x.Equals(packie.Call));
                    excluded &= PackRatFinder.Properties.Settings.Default.doExclude;
                    Console.WriteLine(packie.Call + " " + excluded.ToString());
                    // An entry is kept only if its call has at least four characters, it has a
                    // non-empty grid, it differs from the modrovercall setting, and it was neither
                    // skipped nor excluded.
                    if (packie.Call != null && (!skip) && (!excluded) && (packie.Call != PackRatFinder.Properties.Settings.Default.modrovercall) && (packie.Call.Length >= 4) && (packie.grid.Length > 0))
                    {
                        PackRatList.Add(packie);//Add This PackRat to the Object After It is Fully Populated
                    }
                }
                // PackRatList is appended to and never cleared here, so calling this method twice
                // adds each station a second time.
                Console.WriteLine("There are {0} Packrats", PackRatList.Count);
            }
            else
            {
                // When the list file is missing nothing is loaded; answering Yes only starts
                // downloadPackRatsFile and does not re-read the file in this call.
                DialogResult dialogResult = MessageBox.Show("Original PackRats to Look For File Not Found.  Do you want to download new PackRats To Look For File?",
        "PackRatFinder", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    downloadPackRatsFile();
                }
            }
        }
        /// <summary>
        /// Copies QSO timestamps from the SQLite log into the band-date columns of dataGridView1
        /// rows whose call and first four grid characters match a log record, recomputes each row's
        /// points, then saves PackRatList. Every accepted log record walks every grid row, so the
        /// work grows with records times rows.
        /// </summary>
        private void ReadN1MMSQLite()
        {
            // A System.Data.SQLite connection string in URI form, built from the same folder and
            // file settings that are checked below.
            string connectionPath = "URI=file:" + PackRatFinder.Properties.Settings.Default.N1MMFileLocation + @"\" + PackRatFinder.Properties.Settings.Default.N1MMFileName;
            Console.WriteLine("ReadN1MMSQLite File Location and Name are " + PackRatFinder.Properties.Settings.Default.N1MMFileLocation + @"\" + PackRatFinder.Properties.Settings.Default.N1MMFileName);
            if (System.IO.File.Exists(PackRatFinder.Properties.Settings.Default.N1MMFileLocation + @"\" + PackRatFinder.Properties.Settings.Default.N1MMFileName))
            {
                try
                {
                    using (var connection = new SQLiteConnection(connectionPath))
                    {
                        connection.Open();

                        String readcommand;
                        // A ContestNumber of 0 reads every record with a positive ContestNR; any
                        // other value reads only that contest.
                        if (PackRatFinder.Properties.Settings.Default.ContestNumber != 0)
                        {
                            readcommand = "SELECT TS, Call, Band, ContestNR, GridSquare, RoverLocation FROM DXLOG where ContestNR = " + PackRatFinder.Properties.Settings.Default.ContestNumber.ToString();
                        }
                        else
                        {
                            readcommand = "SELECT TS, Call, Band, ContestNR, GridSquare, RoverLocation FROM DXLOG where ContestNR > 0";
                        }


                        using (SQLiteCommand command = new SQLiteCommand(readcommand, connection))
                        {
                            using (SQLiteDataReader r = command.ExecuteReader())
                            {
                                // Records are handled in whatever order the reader returns them,
                                // since the query has no ORDER BY, so when two records match the
                                // same row and band, the one read last wins.
                                while (r.Read())
                                {
                                    // Columns are read by position in the SELECT order: TS, Call,
                                    // Band, ContestNR, GridSquare, RoverLocation.
                                    DateTime QSODate = r.GetDateTime(0);
                                    String Call = r.GetString(1).Trim();
                                    // Band is read as a float and truncated, so a stored 1240.0
                                    // becomes 1240 for the switch below.
                                    int Band = (int)r.GetFloat(2);
                                    int ContestNR = r.GetInt32(3);
                                    string Grid = r.GetString(4).Trim();
                                    string rovergrid = r.GetString(5).Trim().ToUpper();
                                    // A record is used only when no rover location was logged or
                                    // its first four characters equal the first four of the mygrid
                                    // setting. A non-empty rover location or mygrid shorter than
                                    // four characters throws and ends the whole read in the catch.
                                    if (rovergrid == string.Empty || rovergrid.ToUpper().Substring(0, 4) == PackRatFinder.Properties.Settings.Default.mygrid.Substring(0, 4))
                                    {


                                        // Each accepted record is checked against every grid row.
                                        foreach (DataGridViewRow row in dataGridView1.Rows)
                                        {
                                            // Column 28 is read as text just below, so a null
                                            // there is first replaced with an empty string.
                                            if (row.Cells[28].Value == null) { row.Cells[28].Value = ""; }
                                            // For a call cell holding '@', matching uses the part
                                            // before it. The cell turns red only when column 28
                                            // reads roveronsite and column 24's text appears in
                                            // the call cell; otherwise it gets the default
                                            // colours.
                                            if (row.Cells[0].Value.ToString().Contains("@"))
                                            {
                                                string[] callParts = row.Cells[0].Value.ToString().Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                                                // SplitCall is a form field rather than a local, so
                                                // its last value stays visible to other members
                                                // after this loop.
                                                SplitCall = callParts[0].Trim();
                                                if (row.Cells[28].Value.ToString() == "roveronsite" && row.Cells[0].Value.ToString().Contains(row.Cells[24].Value.ToString()))
                                                {
                                                    row.Cells[0].Style.BackColor = Color.Red;
                                                    row.Cells[0].Style.SelectionBackColor = Color.Red;
                                                    row.Cells[0].Style.ForeColor = Color.Black;
                                                    row.Cells[0].Style.SelectionForeColor = Color.Black;
                                                }
                                                else
                                                {
                                                    row.Cells[0].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                                    row.Cells[0].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                                    row.Cells[0].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                                    row.Cells[0].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                                                }
                                            }
                                            else
                                            {
                                                SplitCall = row.Cells[0].Value.ToString().Trim();

                                            }

                                            // The test inside does not use cell, so it has the
                                            // same outcome on every pass and a matching row ends
                                            // with the same date as after one assignment.
                                            foreach (DataGridViewCell cell in row.Cells)
                                            {
                                                // The call must match exactly and the first four
                                                // grid characters must agree, and the row's column 1
                                                // must hold at least four characters or Substring
                                                // throws. Example: log grid 'FN42ab' matches row
                                                // grid 'FN42'.
                                                if ((Call == SplitCall) && Grid.Length >= 4 && (Grid.Substring(0, 4) == row.Cells[1].Value.ToString().Trim().Substring(0, 4)))
                                                {
                                                    // The log band value picks the date column: 50→6,
                                                    // 144→7, 222→8, 420→9, 902→10, 1240→11, 2300→12,
                                                    // 3300→13, 5650→14, 10000→15, 24000→16, 241000→17;
                                                    // any other value updates nothing.
                                                    switch (Band)
                                                    {
                                                        case 50:
                                                            row.Cells[6].Value = QSODate;
                                                            break;
                                                        case 144:
                                                            row.Cells[7].Value = QSODate;

                                                            break;
                                                        case 222:
                                                            row.Cells[8].Value = QSODate;

                                                            break;
                                                        case 420:
                                                            row.Cells[9].Value = QSODate;

                                                            break;
                                                        case 902:
                                                            row.Cells[10].Value = QSODate;

                                                            break;
                                                        case 1240:
                                                            row.Cells[11].Value = QSODate;

                                                            break;
                                                        case 2300:
                                                            row.Cells[12].Value = QSODate;

                                                            break;
                                                        case 3300:
                                                            row.Cells[13].Value = QSODate;

                                                            break;
                                                        case 5650:
                                                            row.Cells[14].Value = QSODate;

                                                            break;
                                                        case 10000:
                                                            row.Cells[15].Value = QSODate;

                                                            break;
                                                        case 24000:
                                                            row.Cells[16].Value = QSODate;

                                                            break;
                                                        case 241000:
                                                            row.Cells[17].Value = QSODate;

                                                            break;
                                                    }
                                                }
                                            }
                                            // Columns 24 and 28 are cleared for every row on each
                                            // accepted record, so the roveronsite test above can
                                            // only succeed while the first accepted record is
                                            // being handled.
                                            row.Cells[24].Value = "";
                                            row.Cells[28].Value = "";
                                            // Points are recomputed from columns 6 to 17, in the
                                            // same B50-through-light order used in
                                            // ReadPackRatsFile. Every one of those cells must hold
                                            // a DateTime, or the cast throws and ends the read in
                                            // the catch.
                                            row.Cells[3].Value = CalculatePointsLeft((DateTime)row.Cells[6].Value, (DateTime)row.Cells[7].Value,
                                                (DateTime)row.Cells[8].Value, (DateTime)row.Cells[9].Value, (DateTime)row.Cells[10].Value, (DateTime)row.Cells[11].Value, (DateTime)row.Cells[12].Value,
                                                (DateTime)row.Cells[13].Value, (DateTime)row.Cells[14].Value, (DateTime)row.Cells[15].Value, (DateTime)row.Cells[16].Value, (DateTime)row.Cells[17].Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    Console.WriteLine("SQL DATA READ");
                    // The list is written only when the whole log was read without an exception; a
                    // failure anywhere goes to the catch and nothing is saved.
                    WritePackRatsToDisk();
                }
                catch
                {
                    // Any exception, from opening the database to the cell casts, ends up here;
                    // rows already updated keep their new values.
                    MessageBox.Show("N1MM SQL Read Error.  Please notify developer of this application.", "PackRatFinder");
                }
            }
            else
            {
                MessageBox.Show("N1MM Database Table Not Found.  Go to Setup and Select N1MM Database Unless You Selected This Button on Error.", "PackRatFinder");
            }

        }
        /// <summary>
        /// Writes Backup Version of PackRats Object Stored in Memory to Disk for Quick Use During a Contest
        /// </summary>
        public void WriteBackupPackRatsToDisk()
        {
            // The path is relative, so the file is written to the process's current directory, and
            // FileMode.Create replaces any earlier backup for the same grid. ReadPackRatsFromDisk
            // opens the name without .bak, so it does not read this copy.
            Stream openFileStream = System.IO.File.Open("PackRatsToWork" + myGrid.Text + ".bak", FileMode.Create);
            // BinaryFormatter stores the whole List<PackRats> object graph, which requires
            // PackRats and everything it holds to be marked serializable.
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(openFileStream, PackRatList);
            openFileStream.Close();
        }
        /// <summary>
        /// Writes PackRat Object Stored in Memory to Disk
        /// </summary>
        public void WritePackRatsToDisk()
        {
            // Same format as the backup, but under the name ReadPackRatsFromDisk opens; since the
            // name depends on myGrid.Text, changing that field switches to a different file.
            Stream openFileStream = System.IO.File.Open("PackRatsToWork" + myGrid.Text, FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(openFileStream, PackRatList);
            openFileStream.Close();
        }
        /// <summary>
        /// Reads PackRats Object from Disk and Transfers Needed QSO Information into PackRatList
        /// </summary>
        private void ReadPackRatsFromDisk()
        {
            // Restores saved band dates and rover state onto stations already in PackRatList.
            // Saved stations with no current match are ignored, and a current station that matches
            // several saved ones ends with the values of the last.
            try
            {
                // FileMode.Open requires the file to exist, and the using block closes it even
                // when deserialising fails.
                using (Stream openFileStream = System.IO.File.Open("PackRatsToWork" + myGrid.Text, FileMode.Open))
                {
                    // The deserialised object must be a List<PackRats>; anything else fails the
                    // cast and lands in the general catch.
                    BinaryFormatter formatter = new BinaryFormatter();

                    // Deserialize the list from the file and 
                    // assign the reference to the local variable.
                    List<PackRats> savedList = (List<PackRats>)formatter.Deserialize(openFileStream);
                    // The nested loops compare every saved entry with every current one, so the
                    // cost is saved count times current count.
                    foreach (PackRats saved in savedList)
                    {
                        foreach (PackRats current in PackRatList)
                        {
                            // A match needs the same trimmed call and the same first four grid
                            // characters; a grid shorter than four characters on either side
                            // throws into the general catch and stops the restore partway.
                            if (current.Call.Trim() == saved.Call.Trim() && (current.grid.Substring(0, 4).Trim() == saved.grid.Substring(0, 4).Trim()))
                            {
                                // Live-status text fields are cleared rather than restored, while
                                // the band dates, rover fields, ispackrat and geometry come from
                                // the saved copy.
                                current.freq1a = "";
                                current.freq2a = "";
                                current.B50 = saved.B50;
                                current.B144 = saved.B144;
                                current.B222 = saved.B222;
                                current.B432 = saved.B432;
                                current.B903 = saved.B903;
                                current.B1296 = saved.B1296;
                                current.B2G = saved.B2G;
                                current.B3G = saved.B3G;
                                current.B5G = saved.B5G;
                                current.B10G = saved.B10G;
                                current.B24G = saved.B24G;
                                current.light = saved.light;
                                current.roverGrid = saved.roverGrid;
                                // pointsleft is recomputed from the restored dates.
                                current.pointsleft = this.CalculatePointsLeft(saved.B50, saved.B144, saved.B222, saved.B432, saved.B903, saved.B1296, saved.B2G, saved.B3G, saved.B5G, saved.B10G, saved.B24G, saved.light);
                                current.age = "";
                                current.radionr = "";
                                current.onsite = "";
                                current.ispackrat = saved.ispackrat;
                                current.roverGrid = saved.roverGrid;
                                current.roverStatus = saved.roverStatus;
                                current.onBreak = saved.onBreak;
                                // Azimuth, distance and reverse azimuth are taken as saved and are
                                // not recalculated from current.grid here.
                                current.azimuth = saved.azimuth;
                                current.distance = saved.distance;
                                current.reverseAzimuth = saved.reverseAzimuth;

                            }
                        }
                    }
                }
                // After the merge, the grid's VisibleChanged handler is called directly, with a
                // cell at column 0, row 0 as its event argument.
                DataGridView1_VisibleChanged(this.dataGridView1, new DataGridViewCellEventArgs(0, 0));
            }
            catch (IOException)
            {
                // IOException covers a missing file or folder as well as other I/O errors such as
                // a locked file; any other failure, such as a bad cast or a short grid, gets the
                // second message.
                MessageBox.Show("Modified PackRats to Work File Not Found", "PackRatFinder");
            }
            catch
            {
                MessageBox.Show("Failed to read Modified PackRats to Work File", "PackRatFinder");
            }
        }



        /// <summary>
        /// Sets Background Color of New Call Sign Microwave Bands
        /// </summary>
        public void frequency_color()
        {
            // Restyles every row from its cell values alone. The empty catch means the first
            // exception, for example a null value in column 0, 4, 5, 19 or 20, quietly ends the
            // pass and leaves later rows with their old colours.
            try
            {
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    if (r.Cells[28].Value == null) { r.Cells[28].Value = ""; }
                    if (r.Cells[0].Value.ToString().Contains("@"))
                    {
                        // Same rover highlight rule as in ReadN1MMSQLite: red only when column 28
                        // reads roveronsite and column 24's text appears in the call.
                        if (r.Cells[28].Value.ToString() == "roveronsite" && r.Cells[0].Value.ToString().Contains(r.Cells[24].Value.ToString()))
                        {
                            r.Cells[0].Style.BackColor = Color.Red;
                            r.Cells[0].Style.SelectionBackColor = Color.Red;
                            r.Cells[0].Style.ForeColor = Color.Black;
                            r.Cells[0].Style.SelectionForeColor = Color.Black;
                        }
                        else
                        {
                            r.Cells[0].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                            r.Cells[0].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                            r.Cells[0].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                            r.Cells[0].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                        }
                    }
                    else
                    {
                        // Rows without '@' also have column 21 set to the text "False" and column
                        // 24 cleared before getting the default colours.
                        r.Cells[21].Value = "False";
                        r.Cells[24].Value = "";
                        r.Cells[0].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                        r.Cells[0].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                        r.Cells[0].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                        r.Cells[0].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                    }

                    // An empty column 4 is painted white, whereas an empty column 5 below gets the
                    // grid's default colour.
                    if (r.Cells[4].Value.ToString() == "") { r.Cells[4].Style.BackColor = Color.White; r.Cells[4].Style.SelectionBackColor = Color.White; }
                    else
                    {
                        // TryParse replaces the starting value of 1000; when column 19 is not a
                        // whole number, the column 4 colour is left unchanged.
                        long distanceNumber = 1000;
                        if (long.TryParse(r.Cells[19].Value.ToString(), out distanceNumber))
                        {
                            // Below 5, column 20 decides: '1' makes column 4 light green and '2'
                            // gives the default colours, and the '.' test in each pair leads to
                            // the same result. Any other value leaves the colour as it was.
                            // Example: column 19 '3', column 20 '1', column 4 '144.2' gives light
                            // green.
                            if (distanceNumber < 5)
                            {
                                if (r.Cells[20].Value.ToString() == "1" && r.Cells[4].Value.ToString().Contains("."))
                                {
                                    r.Cells[4].Style.BackColor = Color.LightGreen;
                                    r.Cells[4].Style.SelectionBackColor = Color.LightGreen;
                                    r.Cells[4].Style.SelectionForeColor = Color.Black;
                                    r.Cells[4].Style.ForeColor = Color.Black;
                                }
                                else if (r.Cells[20].Value.ToString() == "2" && r.Cells[4].Value.ToString().Contains("."))
                                {
                                    r.Cells[4].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                    r.Cells[4].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                    r.Cells[4].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                                    r.Cells[4].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                }
                                else if (r.Cells[20].Value.ToString() == "1" && !r.Cells[4].Value.ToString().Contains("."))
                                {
                                    r.Cells[4].Style.BackColor = Color.LightGreen;
                                    r.Cells[4].Style.SelectionBackColor = Color.LightGreen;
                                    r.Cells[4].Style.SelectionForeColor = Color.Black;
                                    r.Cells[4].Style.ForeColor = Color.Black;
                                }
                                else if (r.Cells[20].Value.ToString() == "2" && !r.Cells[4].Value.ToString().Contains("."))
                                {
                                    r.Cells[4].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                    r.Cells[4].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                    r.Cells[4].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                                    r.Cells[4].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                }
                            }
                            else
                            {
                                // At 5 or more, a column 20 of '1' or '2' makes column 4 grey
                                // whatever its text; the two ifs cover text with and without '.'.
                                if ((r.Cells[20].Value.ToString() == "1" || r.Cells[20].Value.ToString() == "2") && r.Cells[4].Value.ToString().Contains("."))
                                {
                                    r.Cells[4].Style.BackColor = Color.Gray;
                                    r.Cells[4].Style.SelectionBackColor = Color.Gray;
                                    r.Cells[4].Style.SelectionForeColor = Color.Black;
                                    r.Cells[4].Style.ForeColor = Color.Black;
                                }
                                if ((r.Cells[20].Value.ToString() == "1" || r.Cells[20].Value.ToString() == "2") && !r.Cells[4].Value.ToString().Contains("."))
                                {
                                    r.Cells[4].Style.BackColor = Color.Gray;
                                    r.Cells[4].Style.SelectionBackColor = Color.Gray;
                                    r.Cells[4].Style.SelectionForeColor = Color.Black;
                                    r.Cells[4].Style.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    // Column 5 mirrors column 4: below 5 it is light green for '2' and default for
                    // '1', and at 5 or more it is grey for either.
                    if (r.Cells[5].Value.ToString() == "") { r.Cells[5].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor; r.Cells[5].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor; }
                    else
                    {
                        long distanceNumber = 1000;
                        // As for column 4, a column 19 that is not a whole number leaves the
                        // column 5 colour unchanged.
                        if (long.TryParse(r.Cells[19].Value.ToString(), out distanceNumber))
                        {
                            if (distanceNumber < 5)
                            {
                                if (r.Cells[20].Value.ToString() == "1" && r.Cells[5].Value.ToString().Contains("."))
                                {
                                    r.Cells[5].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                    r.Cells[5].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                    r.Cells[5].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                                    r.Cells[5].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                }
                                else if (r.Cells[20].Value.ToString() == "2" && r.Cells[5].Value.ToString().Contains("."))
                                {
                                    r.Cells[5].Style.BackColor = Color.LightGreen;
                                    r.Cells[5].Style.SelectionBackColor = Color.LightGreen;
                                    r.Cells[5].Style.SelectionForeColor = Color.Black;
                                    r.Cells[5].Style.ForeColor = Color.Black;
                                }
                                else if (r.Cells[20].Value.ToString() == "1" && !r.Cells[5].Value.ToString().Contains("."))
                                {
                                    r.Cells[5].Style.BackColor = dataGridView1.DefaultCellStyle.BackColor;
                                    r.Cells[5].Style.SelectionBackColor = dataGridView1.DefaultCellStyle.SelectionBackColor;
                                    r.Cells[5].Style.SelectionForeColor = dataGridView1.DefaultCellStyle.SelectionForeColor;
                                    r.Cells[5].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                                }
                                else if (r.Cells[20].Value.ToString() == "2" && !r.Cells[5].Value.ToString().Contains("."))
                                {
                                    r.Cells[5].Style.BackColor = Color.LightGreen;
                                    r.Cells[5].Style.SelectionBackColor = Color.LightGreen;
                                    r.Cells[5].Style.SelectionForeColor = Color.Black;
                                    r.Cells[5].Style.ForeColor = Color.Black;
                                }
                            }
                            else
                            {
                                if ((r.Cells[20].Value.ToString() == "1" || r.Cells[20].Value.ToString() == "2") && r.Cells[5].Value.ToString().Contains("."))
                                {
                                    r.Cells[5].Style.BackColor = Color.Gray;
                                    r.Cells[5].Style.SelectionBackColor = Color.Gray;
                                    r.Cells[5].Style.SelectionForeColor = Color.Black;
                                    r.Cells[5].Style.ForeColor = Color.Black;
                                }
                                if ((r.Cells[20].Value.ToString() == "1" || r.Cells[20].Value.ToString() == "2") && !r.Cells[5].Value.ToString().Contains("."))
                                {
                                    r.Cells[5].Style.BackColor = Color.Gray;
                                    r.Cells[5].Style.SelectionBackColor = Color.Gray;
                                    r.Cells[5].Style.SelectionForeColor = Color.Black;
                                    r.Cells[5].Style.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
