/*
 * Validates Maidenhead grid locators and turns them into latitude and longitude, then measures
 * distance and bearings from the user's saved position on the WGS84 ellipsoid. It also handles the
 * form's control events. GridChecker sets the shared goodgrid flag, and noGrid reads it together
 * with newStart to decide whether a control change is allowed. Most handlers call noGrid first and
 * undo the change when no grid is set. Window geometry, filter options and rover status are
 * written to Settings.Default as they change. templock carries the size-lock state through a
 * reload-and-rebuild sequence until sizer restores it.
 */
namespace PackRatFinder
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using System.Globalization;
    using Fleck; //https://github.com/statianzo/Fleck/releases/.  Need version 6.04 directory:  Net4.5 for websockets
    using System.Web.Script.Serialization;
    using PackRatFinder.Properties;


    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Accepts a 4, 6, 8 or 10 character locator and pads shorter forms to ten characters. It
        /// then checks the positions in pairs: field letters A–R, digits, subsquare letters A–X,
        /// digits, then subsquare letters again. goodgrid is set to match the result, and a failure
        /// shows a message naming the first bad position. The padding only changes the local copy,
        /// so the caller's string is left as it was.
        /// </summary>
        public bool GridChecker(string qthNew)
        {
            Console.WriteLine("qthNew is {0} and length is {1}", qthNew, qthNew.Length);
            // Upper-casing first lets isFieldLetter and isSubsquareLetter accept lowercase input such
            // as "fn31pr".
            qthNew = qthNew.ToUpper();

            Console.WriteLine("at start of gridChecker qthNew is {0} and length is {1}", qthNew, qthNew.Length);

            //Validity tests; same as in RoverClock
            if (qthNew.Length == 4)
            {
                // Filler pairs complete a short locator so a single ten-character check covers
                // every accepted length; for example "FN31" becomes "FN31LL55LL". The length is
                // then 10, so the next two tests don't fire.
                qthNew = qthNew + "LL55LL";
            }
            if (qthNew.Length == 6)
            {
                qthNew = qthNew + "55LL";
            }
            if (qthNew.Length == 8)
            {
                qthNew = qthNew + "LL";
            }
            // Lengths 0–3, 5, 7 and 9, and anything over 10, end up here.
            if (qthNew.Length != 10)
            {
                goodgrid = false;
                MessageBox.Show(("Incorrect length of Grid string " + qthNew), "PackRatFinder");
                return false;
            }

            // extract characters of qthNew one by one, starting from the LEFT
            char char1 = Convert.ToChar(qthNew.Substring(0, 1));
            char char2 = Convert.ToChar(qthNew.Substring(1, 1));
            char char3 = Convert.ToChar(qthNew.Substring(2, 1));
            char char4 = Convert.ToChar(qthNew.Substring(3, 1));
            char char5 = Convert.ToChar(qthNew.Substring(4, 1));
            char char6 = Convert.ToChar(qthNew.Substring(5, 1));
            char char7 = Convert.ToChar(qthNew.Substring(6, 1));
            char char8 = Convert.ToChar(qthNew.Substring(7, 1));
            char char9 = Convert.ToChar(qthNew.Substring(8, 1));
            char char10 = Convert.ToChar(qthNew.Substring(9, 1));
            // test for validity of char1

            if (!isFieldLetter(char1))
            {
                goodgrid = false;
                MessageBox.Show("Invalid first character of Grid string", "PackRatFinder");
                return false;
            }
            // test for validity of char2

            if (!isFieldLetter(char2))
            {
                goodgrid = false;
                MessageBox.Show("Invalid second character of Grid string", "PackRatFinder");
                return false;
            }

            // test for validity of char3

            if (!isSquareDigit(char3))
            {
                goodgrid = false;
                MessageBox.Show("Invalid third character of Grid string", "PackRatFinder");
                return false;
            }
            // test for validity of char4

            if (!isSquareDigit(char4))
            {
                goodgrid = false;
                MessageBox.Show("Invalid fourth character of Grid string", "PackRatFinder");
                return false;
            }

            // test for validity of char5

            if (!isSubsquareLetter(char5))
            {
                goodgrid = false;
                MessageBox.Show("Invalid fifth character of Grid string", "PackRatFinder");
                return false;
            }

            // test for validity of char6

            if (!isSubsquareLetter(char6))
            {
                goodgrid = false;
                MessageBox.Show("Invalid sixth character of Grid string", "PackRatFinder");
                return false;
            }


            // test for validity of char7

            if (!isSquareDigit(char7))
            {
                goodgrid = false;
                MessageBox.Show("Invalid seventh character of Grid string", "PackRatFinder");
                return false;
            }

            // test for validity of char8

            if (!isSquareDigit(char8))
            {
                goodgrid = false;
                MessageBox.Show("Invalid eighth character of Grid string", "PackRatFinder");
                return false;
            }
            // test for validity of char9

            if (!isSubsquareLetter(char9))
            {
                goodgrid = false;
                MessageBox.Show("Invalid nineth character of Grid string", "PackRatFinder");
                return false;
            }

            // test for validity of char10

            if (!isSubsquareLetter(char10))
            {
                goodgrid = false;
                MessageBox.Show("Invalid tenth character of Grid string", "PackRatFinder");
                return false;
            }
            // Reached only when all ten checks pass; every failure path above clears goodgrid
            // before returning.
            goodgrid = true;

            Console.WriteLine("At end of gridChecker qthNew is {0} and length is {1}", qthNew, qthNew.Length);
            return true;

        }

        /// <summary>
        /// Char.IsLetter rules out digits and punctuation, and the bound below 'S' leaves only 'A'
        /// to 'R', the 18 field letters. Lowercase letters fail because 'a' sorts after 'S', which
        /// is why GridChecker upper-cases its input first.
        /// </summary>
        private bool isFieldLetter(char test1)
        {

            if (Char.IsLetter(test1) && (test1 < 'S'))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Passes a character only when its one-character string parses as an integer,
        /// Char.IsNumber agrees, and the value lies in 0–9. The starting value of -10 is
        /// overwritten by TryParse whether or not parsing succeeds.
        /// </summary>
        private bool isSquareDigit(char test2)
        {
            int test3 = -10;


            if (Int32.TryParse(test2.ToString(), out test3) == false)
            {
                return false;
            }

            if (Char.IsNumber(test2) && (test3 >= 0) && (test3 < 10))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Same shape as isFieldLetter but bounded by 'Y', so 'A' to 'X' pass, the 24 subsquare
        /// letters.
        /// </summary>
        private bool isSubsquareLetter(char test3)
        {

            if (Char.IsLetter(test3) && (test3 < 'Y'))
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Test to see if Grid string exists .  If no, bring up box to enter grid, else go ahead
        /// </summary>
        private bool noGrid()
        {
            // Returns true, after showing the message, only when the saved grid is empty or the
            // last GridChecker run failed and newStart is already false. While newStart is true
            // the check is skipped once: the flag is cleared below and false is returned.
            if ((Settings.Default.mygrid == String.Empty) || (!goodgrid))
            {
                if (!newStart)
                {
                    MessageBox.Show("You must enter your grid in the text box labeled \"My Grid\" before starting.  Please do so.", "PackRatFinder");
                    newStart = false;
                    return true;
                }

            }
            newStart = false;   //we're done with our first startup stuff, so do the normal start
            return false;

        }



        private void sndManSpot_CheckedChanged(object sender, System.EventArgs e)
        {
            // The option can't be switched on without a grid; when it is on, the green background
            // marks it as active.
            if (noGrid())
            {
                sndManSpot.Checked = false;
                return;
            }

            if (sndManSpot.Checked)
            {

                sndManSpot.BackColor = Color.LightGreen;

            }
            else
            {
                sndManSpot.BackColor = SystemColors.Control;
            }
        }


        private void freq1But_CheckedChanged(object sender, System.EventArgs e)
        {
            // freq1But and freq2But keep at most one of the pair checked. Checking one clears the
            // other, whose handler then sees Checked as false and does nothing more.
            if (noGrid())
            {
                freq1But.Checked = false;
                return;
            }

            if (freq1But.Checked)
            {

                freq2But.Checked = false;
            }
        }

        private void freq2But_CheckedChanged(object sender, System.EventArgs e)
        {
            if (noGrid())
            {
                freq2But.Checked = false;
                return;
            }

            if (freq2But.Checked)
            {
                freq1But.Checked = false;
            }
        }





        /// <summary>
        /// Returns {distance in km, azimuth, reverse azimuth, elevation change} from the saved
        /// mylat/mylon to the centre of the given locator. Both ends use altitude 210, so the
        /// elevation change comes out as 0. If the conversion or the geodesic call throws, the
        /// zero-filled array is returned.
        /// </summary>
        public double[] calcAzi(string grid)
        {
 

            // A short grid only triggers a message here; processing carries on, and getLatLon
            // repeats the same check.
            if (grid.Length < 4)
            {
                MessageBox.Show("Grid string length less than 4 characters", "PackRatFinder");
            }

            double[] azi = new double[4];
            double[] qthLatLong = new double[2];

            qthLatLong[0] = 0.0;
            qthLatLong[1] = 0.0;

            try
            {
                qthLatLong = getLatLon(grid);

                azi = GreatCircleDistVincenty(Settings.Default.mylat, Settings.Default.mylon, qthLatLong[0], qthLatLong[1],
                    210, 210);

            }

            catch
            {
                // can't do this with a bad grid string!
            }


            return azi;
        }



        /// <summary>
        /// Converts the first six characters of a locator to {latitude, longitude} in degrees at
        /// the centre of the subsquare; characters past the sixth are ignored. Each character's
        /// code point is offset from 'A' (65) or '0' (48). For example, "FN31pr" gives longitude
        /// 20*5 + 2*3 - 180 + 15/12 + 1/24 ≈ -72.708 and latitude 10*13 + 1 - 90 + 17/24 + 1/48 ≈
        /// 41.729.
        /// </summary>
        public double[] getLatLon(string qth1)
        {
            if (qth1.Length < 4)
            {
                MessageBox.Show("Grid string length less than 4 characters", "PackRatFinder");
            }

            Double longX = 0.0, latX = 0.0;
            double[] latlong = new double[2];
            latlong[0] = 0.0;   //y (lat)
            latlong[1] = 0.0;   //x (long)
            //for 4 digit locators, move the center of the grid square.  6 digit remain the same.

            try
            {
                if (qth1.Length == 4)
                {
                    // A four-character locator is given subsquare "LL". Its centre sits 0.958°
                    // east and 0.479° north of the square's corner, close to the centre of the
                    // 2°×1° square.
                    qth1 = qth1 + "LL";
                }

                // Invariant upper-casing keeps the letter offsets the same regardless of the
                // machine's culture.
                qth1 = qth1.ToUpper(CultureInfo.InvariantCulture);

                //find X (long).  We have to do a bunch of conversions from chars to ints etc. Code
                //copied from a StackOverflow posting

                longX = Convert.ToDouble(char.ConvertToUtf32(qth1.Substring(0, 1), 0));
                // Fields are 20° wide in longitude; with 'A' at 65, 'F' gives 100 before the -180
                // shift.
                latlong[1] = 20 * (longX - 65);

                latX = Convert.ToDouble(char.ConvertToUtf32(qth1.Substring(1, 1), 0));
                // Fields are 10° tall in latitude, measured from the south pole before the -90
                // shift.
                latlong[0] = 10 * (latX - 65);

                longX = Convert.ToDouble(char.ConvertToUtf32(qth1.Substring(2, 1), 0));
                // Each square digit adds 2° of longitude; '0' is 48.
                latlong[1] = latlong[1] + 2 * (longX - 48);

                latX = Convert.ToDouble(char.ConvertToUtf32(qth1.Substring(3, 1), 0));
                // Each square digit adds 1° of latitude.
                latlong[0] = latlong[0] + latX - 48;


                //Now we shift by -180 (long) and -90 (lat) and add the subsquare offset plus half a subsquare
                //to reach the center of the subsquare.

                longX = Convert.ToDouble(char.ConvertToUtf32(qth1.Substring(4, 1), 0));
                // Subsquares are 1/12° (5') wide, and 0.0416666 is half of that, which moves the
                // point to the subsquare's centre.
                latlong[1] = latlong[1] - 180.0 + (longX - 65) / 12 + 0.041666666666;

                latX = Convert.ToDouble(char.ConvertToUtf32(qth1.Substring(5, 1), 0));
                // Subsquares are 1/24° (2.5') tall, and 0.0208333 is half that height.
                latlong[0] = latlong[0] - 90 + (latX - 65) / 24 + 0.0208333333333;

                return latlong;
            }

            catch
            {
                //can't do this with a bad grid string!
            }

            // Reached only after an exception. The array holds whatever the steps before the throw
            // had written, or zeros if none had.
            return latlong;

        }


        /// <param name="lat1">grid of myself</param>
        /// <param name="lat2">Grid of other</param>
        /// <param name="homealt">my altitude</param>
        /// <param name="dxalt">other altitude</param>
        public double[] GreatCircleDistVincenty(double lat1, double long1, double lat2, double long2,
            double homealt, double dxalt)
        {
            // Takes latitudes and longitudes in degrees and altitudes in metres, and measures the
            // geodesic between the two points on the WGS84 ellipsoid with the Gavaghan.Geodesy
            // calculator. Index 0 is the point-to-point distance, 1 the forward azimuth and 2 the
            // reverse azimuth in degrees. Index 3 is the elevation change from the first point to
            // the second.
            double[] dist_azi = new double[4];

            var geoCalc = new Gavaghan.Geodesy.GeodeticCalculator();
            var reference = Gavaghan.Geodesy.Ellipsoid.WGS84;

            var distSrc = new Gavaghan.Geodesy.GlobalCoordinates(new Gavaghan.Geodesy.Angle(lat1), new Gavaghan.Geodesy.Angle(long1));
            var position1 = new Gavaghan.Geodesy.GlobalPosition(distSrc, homealt);

            var distDest = new Gavaghan.Geodesy.GlobalCoordinates(new Gavaghan.Geodesy.Angle(lat2), new Gavaghan.Geodesy.Angle(long2));

            var position2 = new Gavaghan.Geodesy.GlobalPosition(distDest, dxalt);

            var measurement = geoCalc.CalculateGeodeticMeasurement(reference, position1, position2);
            // PointToPointDistance is in metres, so dividing by 1000 gives kilometres.
            dist_azi[0] = measurement.PointToPointDistance / 1000.0;
            dist_azi[1] = measurement.Azimuth.Degrees;
            dist_azi[2] = measurement.ReverseAzimuth.Degrees;
            dist_azi[3] = measurement.ElevationChange;

            return dist_azi;

        }







        /// <summary>
        /// Called when Form1 loads
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Load(object sender, EventArgs e)
        {
            // Captures the starting size through _form_resize before any Resize event is handled
            // below.
            _form_resize._get_initial_size();
        }

        private void _Resize(object sender, EventArgs e)
        {
            // Skipped while minimized, so the layout isn't recalculated against the collapsed
            // window.
            if ((this.WindowState != FormWindowState.Minimized))
            {
                _form_resize._resize();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            closeflag = true;

            Settings.Default.WindowLocation = this.Location;

            // When the form is maximized or minimized, RestoreBounds holds its normal-state size.
            // Saving that gives the next start a normal window rather than the maximized or
            // minimized dimensions.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.WindowSize = this.Size;
            }
            else
            {
                Settings.Default.WindowSize = this.RestoreBounds.Size;
            }
            Settings.Default.Save();


        }

        public async Task getSize()
        {
            // sizer runs 250 ms after this is called. When the call is awaited from the UI thread,
            // the continuation resumes on that thread, so it can touch the form.
            await Task.Delay(250);
            sizer(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets window size.  encapsulated because we sometimes want a delay 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sizer(object sender, EventArgs e)
        {
            this.Location = Settings.Default.WindowLocation;

            // templock carries the LockBox state across a rebuild. Size must be set before
            // LockBox.Checked: checking the box runs LockBox_CheckedChanged, which stores the
            // current size as LockWindowSize, so it writes back the locked size.
            if (templock)
            {
                this.Size = Settings.Default.LockWindowSize;
                Settings.Default.size_is_locked = templock;
                Settings.Default.Save();
                LockBox.Checked = templock;
            }

            // Applied after the lock branch, so WindowSize is the size the form ends up with.
            this.Size = Settings.Default.WindowSize;
            // Opacity is a fraction from 0 to 1, and WinForms treats values above 1 as fully
            // opaque.
            this.Opacity = 100;
        }

        private void LockBox_CheckedChanged(object sender, EventArgs e)
        {
            // Locking is refused until a grid is set.
            if (noGrid())
            {
                LockBox.Checked = false;
                return;
            }


            // Either direction of the toggle records the current size together with the new lock
            // state.
            Settings.Default.LockWindowSize = this.Size;
            Settings.Default.size_is_locked = LockBox.Checked;
            Settings.Default.Save();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            // Upper-cases the typed call and shows it back in the box. It then scrolls to the
            // first row whose first cell contains the call as a substring; "W1" matches whichever
            // of "W1AW" or "KW1X" comes first in grid order. An empty box matches the first row.
            string callUp = callBox.Text;
            callUp = callUp.ToUpper();
            callBox.Text = callUp;

            foreach (DataGridViewRow rowSel in dataGridView1.Rows)
            {
                if (rowSel.Cells[0].Value.ToString().Contains(callUp) && rowSel.Index >= 0)
                {
                    dataGridView1.FirstDisplayedScrollingRowIndex = rowSel.Index;
                    return;  //only want the first row we find
                }
            }
        }

        private void callBox_Clicked(object sender, EventArgs e)
        {
            // Any click empties the box, including a click meant only to place the cursor.
            callBox.Clear();
        }

        private void SetupBut_Click(object sender, EventArgs e)
        {
            // SetupForm_FormClosing rebuilds the grid from the new settings when it closes.
            Setup = new SetupForm(this);
            // ShowDialog blocks until the setup form closes, with this form as its owner.
            Setup.ShowDialog(this);
        }

        private void N1MMBut_Click(object sender, EventArgs e)
        {
            ReadN1MMSQLite();
        }

        private void UseModBut_Click(object sender, EventArgs e)
        {
            ReadPackRatsFromDisk();
        }





        /// <summary>
        /// Maps the status chosen in comboBox1 to roverStatus, onSite and onBreak1, and saves the
        /// displayed item text to Settings.roverStatus. roverStatus holds a lowercase token, while
        /// the setting holds the label. Fixed choices need a call without "/R" and rover choices
        /// need one with it. A refused choice is replaced by setting SelectedItem, which raises
        /// this handler again with the replacement.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if ((string)comboBox1.SelectedItem == "Fixed Station")
            {
                if (myCallBox.Text.Contains(@"/R"))
                {
                    MessageBox.Show("You can't select this item if your call contains \"/R\"");
                    this.comboBox1.SelectedItem = "Rvr OnSite/OnBreak";
                    this.comboBox1.Text = "Rvr OnSite/OnBreak";
                    myCallBox.BackColor = Color.LightBlue;
                    return;
                }

                else
                {
                    // Fixed Station is stored as the token "true"; light blue on myCallBox marks
                    // only the on-break states.
                    roverStatus = "true";
                    onBreak1 = false;
                    onSite = true;


                    Settings.Default.roverStatus = (string)comboBox1.SelectedItem;
                    Settings.Default.Save();

                    myCallBox.BackColor = SystemColors.Control;
                }


            }


            else  if ((string)comboBox1.SelectedItem == "Fixed / OnBreak")
            {
                if (myCallBox.Text.Contains(@"/R"))
                {
                    MessageBox.Show("You can't select this item if your call contains \"/R\"");
                    this.comboBox1.SelectedItem = "Rvr OnSite/OnBreak";
                    this.comboBox1.Text = "Rvr OnSite/OnBreak";
                    myCallBox.BackColor = Color.LightBlue;
                    return;
                }
                else

                {
                    roverStatus = "onbreak";
                    onBreak1 = true;
                    onSite = true;
                    Settings.Default.roverStatus = (string)comboBox1.SelectedItem;
                    Settings.Default.Save();

                    myCallBox.BackColor = Color.LightBlue;
                }

            }


            else
            {
                // A call that is empty or contains "On Break" is also allowed through to the rover
                // choices.
                if (!myCallBox.Text.Contains(@"/R") && !myCallBox.Text.Contains(@"On Break") && myCallBox.Text != @"")
                {
                    MessageBox.Show("You can't select this item unless your call contains \"/R\"");
                    this.comboBox1.SelectedItem = "Fixed / OnBreak";
                    this.comboBox1.Text = "Fixed / OnBreak";
                    myCallBox.BackColor = Color.LightBlue;
                    return;
                }

                else
                {

                    // Without a grid the status falls back to Rover Traveling and this pass
                    // returns before anything is saved.
                    if (noGrid())
                    {
                        roverStatus = "rovertraveling";
                        this.comboBox1.SelectedItem = "Rover Traveling";
                        onBreak1 = false;
                        myCallBox.BackColor = SystemColors.Control;
                        return;
                    }
                    // An item not matched below leaves the flags unchanged, but its text is still
                    // saved.
                    if (((string)comboBox1.SelectedItem) == "Rover OnSite")
                    {
                        onSite = true;
                        roverStatus = "roveronsite";
                        onBreak1 = false;
                        myCallBox.BackColor = SystemColors.Control;
                        MessageBox.Show("You have just seleced On Site Status.  Make sure your grid is correct", "PackRatFinder");
                    }
                    else if (((string)comboBox1.SelectedItem) == "Rvr OnSite/OnBreak")
                    {
                        onSite = true;
                        roverStatus = "roveronbreak";
                        onBreak1 = true;
                        myCallBox.BackColor = Color.LightBlue;
                    }
                    else if (((string)comboBox1.SelectedItem) == "Rover Traveling")
                    {
                        onSite = false;
                        roverStatus = "rovertraveling";
                        onBreak1 = false;
                        myCallBox.BackColor = SystemColors.Control;
                    }
                    else if (((string)comboBox1.SelectedItem) == "Rover Problem")
                    {
                        onSite = false;
                        roverStatus = "roverproblem";
                        onBreak1 = false;
                        myCallBox.BackColor = SystemColors.Control;
                    }


                    Settings.Default.roverStatus = (string)comboBox1.SelectedItem;
                    Settings.Default.Save();
                }


            }
            Console.WriteLine("Rover status in comboBox1 is " + roverStatus);
            Console.WriteLine("Saved comboBox1 rover status is " + Settings.Default.roverStatus);

        }


        /// <summary>
        /// Saves recent-only setting, calls ReadPackRatsFile (which handles the db read), then
        /// re-does the new setting into the main form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recentBox_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the list under the new filter and rebuilds the form. The lock is dropped for
            // the rebuild, and sizer later reads templock to restore LockWindowSize and check the
            // box again.
            Settings.Default.recentOnly = recentBox.Checked;
            Settings.Default.Save();

            // The list is emptied before ReadPackRatsFile fills it again.
            PackRatList.Clear();

            ReadPackRatsFile();

            templock = LockBox.Checked;
            Settings.Default.size_is_locked = false;
            // Unchecking raises LockBox_CheckedChanged, which, when a grid is set, saves the
            // current size as LockWindowSize.
            LockBox.Checked = false;
                FormReset();
            Settings.Default.Save();
            // Calls the Shown handler directly so the display is rebuilt from the reloaded list.
            Form1_Shown(this, System.EventArgs.Empty);
        }

        private void excludeBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same reload-and-rebuild sequence as recentBox_CheckedChanged, driven by the
            // doExclude setting.
            Settings.Default.doExclude = excludeBox.Checked;
            Settings.Default.Save();

            PackRatList.Clear();

            ReadPackRatsFile();

            templock = LockBox.Checked;
            Settings.Default.size_is_locked = false;
            LockBox.Checked = false;
                FormReset();
            Settings.Default.Save();

            Form1_Shown(this, System.EventArgs.Empty);
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure base.Dispose runs even if disposing components throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


    }








}
