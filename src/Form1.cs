/*
 * Builds the main window: on construction it opens first-run dialogs for call, grid and bands,
 * loads an exclude list, restores the saved rover status, records where the rats list and the N1MM
 * Logger+ database are through settings, optionally downloads a fresh list, and then sets up the
 * grid. Properties.Settings.Default is the shared state: the startup helpers write file locations
 * there and later steps read them, so the order of calls in the constructor matters. A loopback
 * WebSocket server passes map messages to gotMapAzi, which turns them into rotor stop or azimuth
 * commands. Grid header clicks re-sort PackRatList with a comparer, track the last sorted column
 * and direction in Globals, and recolor headers before the grid is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Web.Script.Serialization; // Add reference! .NET Framework > Assemblies > Framework > System.Web.Extensions
using Gavaghan.Geodesy; //Add reference!
using System.Net;
using System.Linq;
using Fleck;

namespace PackRatFinder
{
    public partial class Form1 : Form
    {
        private clsResize _form_resize;
        private SetupForm Setup;
        private ReportForm Report;

        public string SplitCall = string.Empty;
        public string SplitCall2 = "NOTMETHISTIME";
        public bool isN1MMradio, onSite;
        public string manfreq1 = string.Empty, manfreq2 = string.Empty;
        /// <summary>
        /// Read when the form object is created; the constructor builds userFilePath and
        /// excludeListPath from it.
        /// </summary>
        public string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// Status code chosen from the saved rover status in the constructor. "true" is both the
        /// default and the code Fixed Station maps to, so an unrecognised saved status ends up with
        /// the same code as a fixed station.
        /// </summary>
        public string roverStatus = "true";
        public string roverStatusOld = "true";
        public bool newStart = true;
        public List<string> oldCallList = new List<string>();
        /// <summary>
        /// Filled in the constructor from ExcludeList.txt, one entry per line, and left empty if
        /// that file can't be read.
        /// </summary>
        public List<String> excludeList = new List<String>();
        public bool templock = false;
        public string userFilePath;
        private bool onBreak1 = false;
        private double mapAzi;
        public string excludeListPath;

        private int N1MMCounter = 0;
        private string manSpotWebResponse;
        private string requestmethod1 = "POST";
        private string postData1;
        private byte[] byteArray1;
        /// <summary>
        /// Built from the webServer setting when the form object is created, so a later change to
        /// that setting does not alter this string.
        /// </summary>
        private string URL2 = Properties.Settings.Default.webServer + "/StationLive.php";
        private string URL1 = "https://localhost/StationLive.php";
        private string contenttype1 = "application/x-www-form-urlencoded";
        private long lastsent1 = 0;

        private string FocusRadioNr1 = string.Empty;
        private string freq1oldstr = string.Empty;
        private string freq2oldstr = string.Empty;
        private string FocusRadioNr1Old = string.Empty;
        private string onSiteold = string.Empty;
        private bool onBreak1old = false;
        public long oldCount = 0;
        public bool firstcounter = true;

        public bool goodgrid = false;
        public string oldgrid = ("");

        private IContainer components;
        public Button UseModBut;
        public Button N1MMBut;
        public Button SetupBut;
        private BindingSource packRatsBindingSource;
        private Button CreateReport;
        private Button DisplayReport;
        private TextBox freq2Box;
        private TextBox freq1Box;
        private RadioButton freq1But;
        private CheckBox sndManSpot;
        public TextBox myCallBox;
        public TextBox myFreq1Box;
        public TextBox myFreq2Box;
        public TextBox timeFreq1Box;
        public TextBox timeFreq2Box;
        private Label label1;
        public TextBox myGrid;
        private RadioButton freq2But;
        private CheckBox LockBox;
        public DataGridView dataGridView1;
        private Button searchButton;
        private TextBox callBox;
        private ComboBox comboBox1;
        private DataGridViewTextBoxColumn callDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gridDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn azimuthColumn;
        private DataGridViewTextBoxColumn pointsleftDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn freq1aDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn freq2aDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b50DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b144DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b222DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b432DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b903DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b1296DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b2GDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b3GDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b5GDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b10GDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn b24GDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lightDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn radionrDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn onsiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maxpointsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ispackrat;
        private DataGridViewTextBoxColumn roverGrid;
        private DataGridViewTextBoxColumn onBreak;
        private DataGridViewTextBoxColumn distance;
        private DataGridViewTextBoxColumn reverseAzimuth;
        private DataGridViewTextBoxColumn Extra;
        private CheckBox recentBox;
        private CheckBox excludeBox;


        /// <summary>
        /// The constructor's order matters. The first-run dialogs fill in missing settings before
        /// countcolumns and InitializeComponent run, and the rats file location is stored in
        /// settings before the optional download and ReadPackRatsFile.
        /// </summary>
        public Form1()
        {
            //Remember if the size was locked
            templock = Properties.Settings.Default.size_is_locked;
            // Kept apart from templock, which can change during construction before the restore
            // further down; the saved setting is then set to false in the settings.
            bool lockedAtStart = templock;
            //Temporarily unlock the size
            Properties.Settings.Default.size_is_locked = false;

            userFilePath = Path.Combine(localAppData, "PackRatFinder");
            excludeListPath = userFilePath + @"\ExcludeList.txt";

            // An empty saved call is treated as a first run. The bundled list is written to both a
            // working copy and an Original copy in the user folder, replacing any files already
            // there, and then the call dialog opens.
            if (Properties.Settings.Default.mycall == string.Empty)
            {
                String myPackRatFileLocation1 = userFilePath + @"\PackRatsToLookForFromWebDatabase.txt";
                String myPackRatFileLocationOriginal1 = userFilePath + @"\PackRatsToLookForFromWebDatabaseOriginal.txt";

                Console.WriteLine("userFilePath is {0}", userFilePath);

                // File.WriteAllText does not create missing folders, so the folder must exist
                // before the two writes below.
                if (!Directory.Exists(userFilePath))
                {
                    Directory.CreateDirectory(userFilePath);
                }

                System.IO.File.WriteAllText(myPackRatFileLocation1, Properties.Resources.PackRatsToLookForFromWebDatabase);

                System.IO.File.WriteAllText(myPackRatFileLocationOriginal1, Properties.Resources.PackRatsToLookForFromWebDatabase);

                inputCall callDialog = new inputCall(this);
                callDialog.ShowDialog(this);
            }

            // Each dialog opens only when its setting is still empty or all zero, so later
            // launches skip straight past it.
            if (Properties.Settings.Default.mygrid == string.Empty)
            {
                inputGrid gridDialog = new inputGrid(this);
                gridDialog.ShowDialog(this);
            }

            // All twelve band settings must be zero for the bands dialog to appear; any single
            // nonzero band is enough to skip it.
            if (Properties.Settings.Default.my50 == 0 &&
                Properties.Settings.Default.my144 == 0 &&
                Properties.Settings.Default.my222 == 0 &&
                Properties.Settings.Default.my432 == 0 &&
                Properties.Settings.Default.my903 == 0 &&
                Properties.Settings.Default.my1296 == 0 &&
                Properties.Settings.Default.my2G == 0 &&
                Properties.Settings.Default.my3G == 0 &&
                Properties.Settings.Default.my5G == 0 &&
                Properties.Settings.Default.my10G == 0 &&
                Properties.Settings.Default.my24G == 0 &&
                Properties.Settings.Default.mylight == 0) 
            {
                inputBands bandsDialog = new inputBands(this);
                bandsDialog.ShowDialog(this);
            }

            // Counted after the dialogs above, so bands chosen on a first run are included, and
            // before InitializeComponent builds the controls.
            oldnumcol = countcolumns();
            InitializeComponent();

            // Any failure here, such as the exclude file not existing yet, is swallowed and leaves
            // excludeList empty. ReadAllLines either returns every line or throws before AddRange
            // runs, so a partial list is never added.
            try
            {
                excludeList.AddRange(System.IO.File.ReadAllLines(excludeListPath));
                Console.WriteLine("There are {0} ExcludeList members", excludeList.Count);
                Console.WriteLine("Exclude List Members are:");

                if (excludeList != null && excludeList.Count != 0)
                {
                    for (int i = 0; i < excludeList.Count; i++)
                    {
                        Console.WriteLine(excludeList[i]);
                    }
                }
            }
            catch
            {
            }

            excludeBox.Checked = Properties.Settings.Default.doExclude;
            Shown += Form1_Shown;
            this.Text = string.Format("PackRatFinder v. {0}", Application.ProductVersion);

            // Drawing is suspended for the length of a user resize and resumed when it ends; the
            // two handlers work as a pair.
            ResizeBegin += delegate { DrawingControl.SuspendDrawing(this); };
            ResizeEnd += delegate { DrawingControl.ResumeDrawing(this); };

            _form_resize = new clsResize(this);
            Load += new EventHandler(_Load);
            Resize += new EventHandler(_Resize);
            dataGridView1.DataBindingComplete += DataGridView1_DataBindingComplete;
            this.dataGridView1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.DataGridView1_ColumnHeaderMouseClick);
            dataGridView1.CellValueChanged += DataGridView1_CellValueChanged;
            this.dataGridView1.VisibleChanged += new System.EventHandler(this.DataGridView1_VisibleChanged);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.MouseHover += new EventHandler(dataGridView1_mouseHover);

            dataGridView1.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(DataGridView1_ColumnHeaderMouseDoubleClick);
            dataGridView1.DataError += new DataGridViewDataErrorEventHandler(DataGridView1_DataError);

            // Maps the saved combo text to a status code plus the onSite and onBreak1 flags. For
            // example, "Rvr OnSite/OnBreak" gives roveronbreak with both flags true. A saved value
            // matching none of the six texts leaves roverStatus at "true", no combo item selected
            // and both flags false.
            if (Properties.Settings.Default.roverStatus == "Rover OnSite")
            {
                roverStatus = "roveronsite";
                comboBox1.SelectedItem = "Rover OnSite";
                onSite = true;
                onBreak1 = false;
            }
            else if (Properties.Settings.Default.roverStatus == "Rvr OnSite/OnBreak")
            {
                roverStatus = "roveronbreak";
                comboBox1.SelectedItem = "Rvr OnSite/OnBreak";
                onSite = true;
                onBreak1 = true;
            }
            else if (Properties.Settings.Default.roverStatus == "Rover Traveling")
            {
                roverStatus = "rovertraveling";
                comboBox1.SelectedItem = "Rover Traveling";
                onSite = false;
                onBreak1 = false;
            }
            else if (Properties.Settings.Default.roverStatus == "Rover Problem")
            {
                roverStatus = "roverproblem";
                comboBox1.SelectedItem = "Rover Problem";
                onSite = false;
                onBreak1 = false;
            }
            else if (Properties.Settings.Default.roverStatus == "Fixed Station")
            {
                roverStatus = "true";
                comboBox1.SelectedItem = "Fixed Station";
                onSite = true;
                onBreak1 = false;
            }
            else if (Properties.Settings.Default.roverStatus == "Fixed / OnBreak")
            {
                roverStatus = "onbreak";
                comboBox1.SelectedItem = "Fixed / OnBreak";
                onSite = true;
                onBreak1 = true;
            }

            this.freq1Box.KeyDown += freq1Box_KeyDown;

            this.freq2Box.KeyDown += freq2Box_KeyDown;

            this.myGrid.KeyDown += myGrid_KeyDown;

            this.recentBox.Checked = Properties.Settings.Default.recentOnly;
            // Checking the exclude or recent-only box above runs its handler, which takes templock
            // from the still unchecked LockBox; sizer needs the lock that was saved at close.
            templock = lockedAtStart;

            // Startup sequence: findRatsFile and findN1MMFile store file locations in settings,
            // the three timers start, and the user may download a new list. The list is then
            // cleared, reread and backed up before the grid is set up and N1MM data is read.
            findRatsFile();
            findN1MMFile();
            startTimer();
            startTimer2();
            startTimer3();
            decideDownloadRatsFile();

            // An exception from Clear is ignored so that the read below still runs.
            try
            {
                PackRatList.Clear();
            }
            catch
            {
            }

            ReadPackRatsFile();
            WriteBackupPackRatsToDisk();
            
            setupgrid();

            CreateGrid();

            GetN1MMInput();
            GetN1MMRadio();
            getSize();

            // Filled from settings, which the first-run dialogs above may have just set.
            myCallBox.Text = Properties.Settings.Default.mycall;
            myGrid.Text = Properties.Settings.Default.mygrid;
            GridChecker(myGrid.Text);
            Console.WriteLine("goodgrid is {0}", goodgrid);
            
            //Set up WebSocket Server
            var server = new WebSocketServer("ws://127.0.0.1:8181", true);

            // Listens only on the loopback address, port 8181. Each message is echoed back to its
            // sender before parsing, so the echo happens even for messages gotMapAzi ignores.
            server.Start(socket =>
            {
                socket.OnOpen = () => { Console.WriteLine("WebSocket Open!"); };
                socket.OnClose = () => { Console.WriteLine("WebSocket Closed!"); };
                socket.OnMessage = message =>
                {
                    socket.Send(message);
                    Console.WriteLine(message + "\n");

                    gotMapAzi(message);
                };

            });
        }

        /// <summary>
        /// Parses a message of the form code#azimuth. Code 9 stops the rotor and needs no azimuth.
        /// Codes 0 and 1 pick the rotor named by rotorName or cntlrotorName and need an azimuth
        /// from 0 to 360 inclusive. For example, "1#90" sends "90.0" to the cntlrotorName rotor,
        /// while "0#400", "2#90" and "abc" do nothing.
        /// </summary>
        private void gotMapAzi(string message)
        {
            int msgCode = 0;
            string rotorName = "";

            // Split always returns at least one element, so messages[0] exists even for an empty
            // message, which then fails to parse as a code.
            string[] messages = message.Split('#');
            bool gotCode = int.TryParse(messages[0], out msgCode);
            // The Length check keeps a message with no '#' from indexing past the array. TryParse
            // writes into the mapAzi field even when it fails, but gotAzimuth is then false and the
            // value is never used. The map page writes a decimal point whatever the culture here.
            bool gotAzimuth = messages.Length > 1 && double.TryParse(messages[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mapAzi);

            if (gotCode)    // Did we even get this?
            {
                // Checked before the azimuth test, so "9" alone, or 9 followed by any text, stops
                // the rotor.
                if (msgCode == 9)
                {
                    rotorStop();
                    return;
                }
                else if (gotAzimuth && mapAzi >= 0 && mapAzi <= 360)
                {
                    if (msgCode == 0)
                    {
                        rotorName = Properties.Settings.Default.rotorName;
                    }
                    else if (msgCode == 1)
                    {
                        rotorName = Properties.Settings.Default.cntlrotorName;
                    }
                    else
                    {
                        return;
                    }
                    // F1 gives one decimal place using the current culture's separator; for
                    // example, 45 becomes "45.0". rotorAz receives this string, not the double.
                    string mapAziS = mapAzi.ToString("F1");
                    Console.WriteLine("Rotor is {0} and Azi is {1}", rotorName, mapAziS);
                    rotorAz(rotorName, mapAziS); //Visible update in Label, and send rotor command
                }
            }

        }

        /// <summary>
        /// Runs once the form is first displayed. It blanks the cells at column indexes 24 and 28
        /// in every row, then calls the VisibleChanged handler directly with placeholder arguments,
        /// as the sort handlers also do after reordering.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Cells[24].Value = "";
                row.Cells[28].Value = "";
            }
            this.DataGridView1_VisibleChanged(dataGridView1, new DataGridViewCellEventArgs(0, 0));
        }

        // *******************************
        public static int countcolumns()
        {
            // Starts at a fixed 6 and adds FixNumbers.makeitOne of each of the twelve band
            // settings. If makeitOne yields 1 for each of three enabled bands, for example, ck is
            // 9.
            int ck = 6 + FixNumbers.makeitOne(Properties.Settings.Default.my50) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my144) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my222) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my432) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my903) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my1296) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my2G) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my3G) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my5G) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my10G) +
                         FixNumbers.makeitOne(Properties.Settings.Default.my24G) +
                         FixNumbers.makeitOne(Properties.Settings.Default.mylight);

            Console.WriteLine("countcolumns:  The number of displayed columns is {0}", ck);
            return ck;
        }
        // *******************************

        private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            // Only constraint violations are handled: the row and cell get error text and the
            // exception is not rethrown. Other exceptions pass through this handler unchanged.
            if (anError.Exception is ConstraintException)
            {
                DataGridView view = (DataGridView)sender;
                view.Rows[anError.RowIndex].ErrorText = "an error";
                view.Rows[anError.RowIndex].Cells[anError.ColumnIndex].ErrorText = "an error";

                anError.ThrowException = false;
            }
        }

        // *******************************

        public void decideDownloadRatsFile()
        {
            // Prompts only when the standard list is in use; with nonStandardPackRats set, no
            // question appears and nothing is downloaded.
            if (!Properties.Settings.Default.nonStandardPackRats)
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to download new PackRatsToLookFor file?", "PackRatFinder", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    downloadPackRatsFile();
                }
            }
        }
        /// <summary>
        /// Fetches the list text from the webServer setting with a 15-second timeout and reads the
        /// whole body. Only then does it overwrite PackRatsToLookForFromWebDatabase.txt in the user
        /// folder. Any exception, from the request or the write, ends in one message box, and a
        /// failed request leaves the existing file untouched. The Original copy is not updated
        /// here.
        /// </summary>
        public void downloadPackRatsFile()
        {
            try
            {
                string myPackRatFileText1 = string.Empty;
                var request = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.webServer + "/lists/DataGridTablesReportPackRatFinderTextFile.php");
                request.Timeout = 15000;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    using (var s = response.GetResponseStream())
                    {
                        using (var sr = new StreamReader(s))
                        {
                            myPackRatFileText1 = sr.ReadToEnd();
                        }
                    }
                }

                string myPackRatFileLocation1 = userFilePath + @"\PackRatsToLookForFromWebDatabase.txt";

                Console.WriteLine("Path is {0}", myPackRatFileLocation1);

                System.IO.File.WriteAllText(myPackRatFileLocation1, myPackRatFileText1);

                MessageBox.Show("PackRatsToLookFor File Updated Successfully.", "PackRatFinder");

            }
            catch
            {
                MessageBox.Show("Unable to download PackRatsToLookFor File.  Check Internet Connection!", "PackRatFinder");
            }
        }

        // *******************************

        private void findRatsFile()
        {
            // Standard mode points the settings at the app-data copy and saves them, overwriting
            // any earlier location. In nonStandardPackRats mode the stored location is left as it
            // is.
            if (!Properties.Settings.Default.nonStandardPackRats)
            {
                string outstring1 = "";

                try
                {
                    outstring1 = @"PackRatsToLookForFromWebDatabase.txt";
                    Properties.Settings.Default.PackRatsFileLocation = userFilePath;
                    Properties.Settings.Default.PackRatsFileName = outstring1;
                    Properties.Settings.Default.Save();

                    Console.WriteLine("PackRats To Look For File Location is {0}", Properties.Settings.Default.PackRatsFileLocation);
                    Console.WriteLine("PackRats To Look For File Name is {0}", Properties.Settings.Default.PackRatsFileName);
                }
                catch
                {
                    MessageBox.Show("Unable to find PackRats To Look For File in findRatsFile method " + outstring1, "PackRatFinder");
                }
            }
        }

        // *******************************

        private void findN1MMFile()
        {
            // Reads N1MM Logger.ini from the Documents folder. A line containing "Contest NR="
            // sets ContestNumber from the trimmed text after the first '=', so "Contest NR= 12"
            // gives 12. A line containing "DXLog Name=" supplies the database file name,
            // untrimmed. If several lines match, the last one wins.
            if (!Properties.Settings.Default.nonStandardN1MM)
            {
                string DataBase = string.Empty;

                string N1MMInifile = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + @"\N1MM Logger+\N1MM Logger.ini";

                try
                {
                    int lineCount = System.IO.File.ReadAllLines(N1MMInifile).Length;

                    string temp1;

                    for (int i = 0; i < lineCount; i++)
                    {
                        // Each pass reopens the file through ReadLines and takes the single line
                        // at position i.
                        temp1 = System.IO.File.ReadLines(N1MMInifile).Skip(i).Take(1).First();

                        if (temp1.Contains("Contest NR="))
                        {
                            temp1 = temp1.Substring(temp1.IndexOf("=") + 1);
                            // int.Parse throws on non-numeric text. The catch then shows the
                            // message and the database location is not saved, although a
                            // ContestNumber set from an earlier line stays in the in-memory
                            // settings.
                            Properties.Settings.Default.ContestNumber = int.Parse(temp1.Trim());
                            Console.WriteLine("Contest number is {0}", temp1);

                        }

                        else if (temp1.Contains("DXLog Name="))
                        {
                            temp1 = temp1.Substring(temp1.IndexOf("=") + 1);
                            DataBase = temp1;
                            Console.WriteLine("DataBaseName is {0}", temp1);
                        }
                    }
                    // If no DXLog Name line was found, the file name saved here is an empty
                    // string.
                    Properties.Settings.Default.N1MMFileLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + @"\N1MM Logger+\Databases\";
                    Properties.Settings.Default.N1MMFileName = DataBase;
                    Properties.Settings.Default.Save();

                    Console.WriteLine("N1MM File Location is {0}", Properties.Settings.Default.N1MMFileLocation);
                    Console.WriteLine("N1MM File Name is {0}", Properties.Settings.Default.N1MMFileName);
                }
                catch
                {
                    MessageBox.Show("Unable to find N1MM Logger Database File " + N1MMInifile, "PackRatFinder");
                }
            }
        }
        //******************************


        private void DataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking the header of column 4 or 5 sorts by age instead of frequency and
            // marks that header yellow. A double-click on any other column only records
            // Globals.newColumn.
            if (noGrid()) return;

            if (e.ColumnIndex >= 0)
            {
                Globals.newColumn = dataGridView1.Columns[e.ColumnIndex];

                if (Globals.newColumn.Index == 4 || Globals.newColumn.Index == 5)
                {
                    PackRatList.Sort(new PackRatListCompareAge());
                    DataGridViewColumn newColumn1 = dataGridView1.Columns[e.ColumnIndex];
                    newColumn1.HeaderCell.Style.BackColor = Color.Yellow;
                    newColumn1.HeaderCell.Style.ForeColor = Color.Black;

                    // Compares column objects: the previously sorted header goes back to
                    // LightGreen only when a different column was chosen.
                    if (Globals.oldColumn != null && Globals.oldColumn != Globals.newColumn)
                    {
                        DataGridViewColumn oldColumn1b = dataGridView1.Columns[Globals.oldColumn.Index];
                        oldColumn1b.HeaderCell.Style.BackColor = Color.LightGreen;
                        oldColumn1b.HeaderCell.Style.ForeColor = Color.Black;

                    }
                    if (dataGridView1 != null)
                    {
                        DataGridView1_VisibleChanged(dataGridView1, new DataGridViewCellEventArgs(0, 0));
                        frequency_color();
                        // Recording oldColumn lets alternateSort and the next header click tell a
                        // repeat click on the same column from a new column.
                        Globals.oldColumn = Globals.newColumn;
                    }
                }
            }
        }
        //******************************
        private void DataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Columns 0 to 6 get Programmatic sort mode, so the grid never sorts them itself;
            // header clicks are handled by the code below, which sorts PackRatList instead.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                if ((column.Index < 7) && (column.Index >= 0))
                {
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
            }

        }

        //******************************
        private void alternateSort()
        {
            // Called right after a fresh sort in comparer order, and flips the direction when the
            // same column is clicked again. The first click gives Ascending. The second click
            // reverses the list and sets Descending. The third click leaves the fresh sort as it
            // is and sets Ascending again. A different column, or no previous column, always
            // restarts at Ascending.
            if (dataGridView1 != null)
            {
                if (Globals.oldColumn != null)
                {
                    if (Globals.oldColumn == Globals.newColumn)
                    {
                        if (Globals.direction == ListSortDirection.Ascending)
                        {
                            PackRatList.Reverse();
                            Globals.direction = ListSortDirection.Descending;
                        }
                        else
                            Globals.direction = ListSortDirection.Ascending;
                    }
                    else
                        Globals.direction = ListSortDirection.Ascending;
                }
                else
                    Globals.direction = ListSortDirection.Ascending;

                DataGridView1_VisibleChanged(dataGridView1, new DataGridViewCellEventArgs(0, 0));
                frequency_color();
                Globals.oldColumn = Globals.newColumn;
            }
        }
        //******************************
        private void DataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Single clicks on headers 0 to 5 sort PackRatList with the matching comparer and
            // color that header red. Columns 0 to 2 then toggle direction through alternateSort.
            // Columns 3 to 5 give the same order on every click and leave Globals.direction
            // unchanged.
            if (noGrid()) return;

            if (e.ColumnIndex < 6 && e.ColumnIndex >= 0)
            {
                Globals.newColumn = dataGridView1.Columns[e.ColumnIndex];

                DataGridViewColumn newColumn1 = dataGridView1.Columns[e.ColumnIndex];
                newColumn1.HeaderCell.Style.BackColor = Color.Red;
                newColumn1.HeaderCell.Style.ForeColor = Color.Black;

                if (Globals.oldColumn != null && Globals.oldColumn != Globals.newColumn)
                {
                    DataGridViewColumn oldColumn1a = dataGridView1.Columns[Globals.oldColumn.Index];
                    oldColumn1a.HeaderCell.Style.BackColor = Color.LightGreen;
                    oldColumn1a.HeaderCell.Style.ForeColor = Color.Black;

                }
                if (Globals.newColumn.Index == 0)
                {
                    PackRatList.Sort(new PackRatListCompareCall());
                    alternateSort();
                    return;
                }
                else if (Globals.newColumn.Index == 1)
                {
                    PackRatList.Sort(new PackRatListCompareGrid());
                    alternateSort();
                    return;
                }
                else if (Globals.newColumn.Index == 2)
                {
                    // Azimuth is reversed before alternateSort, so the first click shows the
                    // reverse of comparer order and a second click returns to comparer order.
                    PackRatList.Sort(new PackRatListCompareAzimuth());
                    PackRatList.Reverse();
                    alternateSort();
                    return;
                }

                else if (Globals.newColumn.Index == 3)
                {
                    // Points has no reverse step and no toggle, so every click gives plain
                    // comparer order.
                    PackRatList.Sort(new PackRatListComparePoints());
                    if (dataGridView1 != null)
                    {
                        DataGridView1_VisibleChanged(dataGridView1, new DataGridViewCellEventArgs(0, 0));
                        frequency_color();
                        Globals.oldColumn = Globals.newColumn;
                        return;
                    }
                }
                else if (Globals.newColumn.Index == 4)
                {
                    // Both frequency columns show the reverse of comparer order on every click.
                    PackRatList.Sort(new PackRatListCompareFrequency1());
                    PackRatList.Reverse();
                    if (dataGridView1 != null)
                    {
                        DataGridView1_VisibleChanged(dataGridView1, new DataGridViewCellEventArgs(0, 0));
                        frequency_color();
                        Globals.oldColumn = Globals.newColumn;
                        return;
                    }
                }
                else if (Globals.newColumn.Index == 5)
                {
                    PackRatList.Sort(new PackRatListCompareFrequency2());
                    PackRatList.Reverse();
                    if (dataGridView1 != null)
                    {
                        DataGridView1_VisibleChanged(dataGridView1, new DataGridViewCellEventArgs(0, 0));
                        frequency_color();
                        Globals.oldColumn = Globals.newColumn;
                    }
                }
            }
        }
    }
}
