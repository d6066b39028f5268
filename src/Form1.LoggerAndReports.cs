using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using Timer = System.Timers.Timer;

namespace PackRatFinder
{
    public partial class Form1 : Form
    {
        /*
         * sendFreq2N1MM(freq)
         * sends the frequency from the NetWork data arriving from Flrig or Rotor, to N1MM+. The string freq is a string with the frequency in kHz (i.e., the UDP data message from
         * TS-2000, Flrig, IC-9700 RTI, or DX-Commander.  The string "Radio" refers to which radio we are sending the data on to as set in the My Radio interface setup box.  Get the UDP
         * data from the radio and set the N1MM radio.
         */
        public void sendFreq2N1MM(string freq)
        {
            // An empty string sends nothing; any other text goes on to the band lookup, and an
            // unparsable value is routed to radio "1" by radio().
            if(freq.Length > 0)
            {
                try
                {
                    var port = 13064;  // port for N1MM logger = 13064 and for N3FJP it is 12060
                    String ipAddr = "127.0.0.1";  // ip for n1mm+ or N3FJP

                    string Radio = radio(freq);   // figure out which N1MM radio we are sending it to

                    // "0" means the frequency fell in no band, or in a band whose radio setting is
                    // 0, so no packet is sent.
                    if (Radio == "0")    // if our radio is not determined then bail out.
                    {
                        return;
                    }

                    // send out the xml packet with N1MM xml formatting

                    XmlWriterSettings settings = new XmlWriterSettings();       // settings for the XML writer
                    settings.Indent = true;
                    settings.Encoding = Encoding.UTF8;
                    StringBuilder temp = new StringBuilder();
                    // XmlWriter over a StringBuilder emits a UTF-16 declaration whatever Encoding
                    // is set to; the bytes sent are then produced by StrToByteArray as UTF-8.
                    using (XmlWriter writer = XmlWriter.Create(temp, settings))
                    {
                        writer.WriteStartDocument();
                        writer.WriteStartElement("radio_setfrequency");
                        writer.WriteElementString("radionr", Radio);
                        writer.WriteElementString("frequency", freq);
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();

                        // The string is taken before the writer is disposed, which is safe because
                        // Flush has already been called.
                        string textXML = temp.ToString();              // here is the formatted xml, variable called textXML

                        Console.WriteLine("The XML String is " + textXML);
                        byte[] sendbuf = StrToByteArray(textXML);      // change it to a bytearray
                        UdpClient SenderClient = new UdpClient();      // set up the UDP Client
                        SenderClient.ExclusiveAddressUse = false;
                        // ReuseAddress and non-exclusive use let this socket share local addresses
                        // with other programs on the same machine.
                        SenderClient.Client.SetSocketOption(SocketOptionLevel.Socket , SocketOptionName.ReuseAddress , true);
                        try
                        {
                              // A failed Connect is ignored; the Send that follows then throws
                              // SocketException, which is caught by the outer handler, so the
                              // packet is simply dropped.
                              SenderClient.Connect(ipAddr , port);      // set up the connection for UDP
                        }
                        catch
                        { }
                        SenderClient.Send(sendbuf , sendbuf.Length);    // send out the UDP data
                        // A new client is created and closed for every packet, so no socket state
                        // carries over between sends.
                        SenderClient.Close();
                        Console.WriteLine("Rotor 1 closed");
                    }
                }
                catch (ArgumentNullException e)
                {
                    Console.WriteLine("ArgumentNullException: {0}" , e);
                }
                catch (SocketException e)
                {
                    Console.WriteLine("SocketException: {0}" , e);
                }
            }
        }       //  end sendFreq2N1MM
        /*
         * radio(freq):
         * determines which radio to report to N1MM+ based on the frequency that is reported in the Net data.  Freq is the frequency in kHz
         */
        public string radio(string freq)
        {
            // Boundaries are exclusive upper limits in kHz: 144200 kHz passes 60000, is below
            // 150000, and maps to the my144 radio setting.
            double freqq = 0;
            // TryParse uses the current culture, so a decimal separator that differs from the
            // culture's fails to parse and falls through to radio "1".
            if(double.TryParse(freq , out freqq))
            {
                string y = "0";     // assume its going nowhere unless we find an assigned band.
                if(freqq < 60000)
                {
                    y = Properties.Settings.Default.my50.ToString();        // top frequency for 50 MHz is 60,000 kHz
                }
                else if(freqq < 150000)
                {
                    y = Properties.Settings.Default.my144.ToString();       // top frequency for 144MHz band is 150,000 kHz
                }
                else if(freqq < 250000)
                {
                    y = Properties.Settings.Default.my222.ToString();
                }
                else if(freqq < 500000)
                {
                    y = Properties.Settings.Default.my432.ToString();
                }
                else if(freqq < 1000000)
                {
                    y = Properties.Settings.Default.my903.ToString();
                }
                else if(freqq < 1500000)
                {
                    y = Properties.Settings.Default.my1296.ToString();
                }
                else if(freqq < 2500000)
                {
                    y = Properties.Settings.Default.my2G.ToString();
                }
                else if(freqq < 4000000)
                {
                    y = Properties.Settings.Default.my3G.ToString();
                }
                else if(freqq < 10000000)
                {
                    y = Properties.Settings.Default.my5G.ToString();
                }
                else if(freqq < 15000000)
                {
                    y = Properties.Settings.Default.my10G.ToString();
                }
                else if(freqq < 30000000)
                {
                    y = Properties.Settings.Default.my24G.ToString();
                }

                // Frequencies of 30,000,000 kHz or more keep "0" and are not sent.
                return y;

            }
            // Returned when the text cannot be parsed as a number; this is also why the caller's
            // "0" check never stops such input.
            return "1";   // if the frequency from the UDP data cannot be parsed then report this to N1MM on radio1 (not really, but we need a dummy return value)
            
        }       //  end radio

        /*
         * rotorAz(rotor, azimuth)
         * turns the N1MM+ rotor named rotor to azimuth (degrees, as text with one decimal)
         */
        public void rotorAz(string rotor, string azimuth)
        {
            sendRotor(writer =>
            {
                writer.WriteElementString("rotor", rotor);
                writer.WriteElementString("goazi", azimuth);
                writer.WriteElementString("offset", "0");
                writer.WriteElementString("bidirectional", "0");
            });
        }       //  end rotorAz

        /*
         * rotorStop()
         * stops each rotor that has a name in the settings
         */
        public void rotorStop()
        {
            foreach (string rotor in new[] { Properties.Settings.Default.rotorName, Properties.Settings.Default.cntlrotorName })
            {
                if (rotor != string.Empty)
                {
                    sendRotor(writer =>
                    {
                        writer.WriteStartElement("stop");
                        writer.WriteElementString("rotor", rotor);
                        writer.WriteEndElement();
                    });
                }
            }
        }       //  end rotorStop

        // sends an N1MMRotor packet to the N1MM+ rotor program, in the same way as sendFreq2N1MM
        private void sendRotor(Action<XmlWriter> body)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                StringBuilder temp = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(temp, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("N1MMRotor");
                    body(writer);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
                Console.WriteLine("The Rotor XML String is " + temp);
                byte[] sendbuf = StrToByteArray(temp.ToString());
                using (UdpClient SenderClient = new UdpClient())
                {
                    SenderClient.Send(sendbuf, sendbuf.Length, "127.0.0.1", 12040);     // port for the N1MM+ rotor program
                }
            }
            catch (SocketException e)
            {
                Console.WriteLine("SocketException: {0}", e);
            }
        }       //  end sendRotor

        // a click on a station's Azimuth cell turns the rotor to it; with Ctrl held, the control rotor
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                string rotor = (Control.ModifierKeys & Keys.Control) == Keys.Control ? Properties.Settings.Default.cntlrotorName : Properties.Settings.Default.rotorName;
                rotorAz(rotor, ((double)dataGridView1.Rows[e.RowIndex].Cells[2].Value).ToString("F1"));
            }
        }

        // a double click on a station's Freq 1 or Freq 2 cell sends that frequency to N1MM+
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && (e.ColumnIndex == 4 || e.ColumnIndex == 5))
            {
                sendFreq2N1MM(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            }
        }

        // at start, the N1MM+ log named in the settings is read into the grid when it exists
        private void GetN1MMInput()
        {
            if (File.Exists(Properties.Settings.Default.N1MMFileLocation + "\\" + Properties.Settings.Default.N1MMFileName))
            {
                ReadN1MMSQLite();
            }
        }

        /*
         * GetN1MMRadio()
         * listens in the background for the RadioInfo packets N1MM+ broadcasts on UDP 12060 and shows
         * each radio's frequency (sent in tens of Hz, shown in kHz) and the UTC time it last changed
         */
        private void GetN1MMRadio()
        {
            Thread listener = new Thread(() =>
            {
                try
                {
                    using (UdpClient client = new UdpClient())
                    {
                        // N1MM+ advises sharing the port, so that other programs can listen too.
                        client.ExclusiveAddressUse = false;
                        client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        client.Client.Bind(new IPEndPoint(IPAddress.Any, 12060));
                        IPEndPoint from = null;
                        while (true)
                        {
                            string packet = Encoding.UTF8.GetString(client.Receive(ref from));
                            try
                            {
                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(packet);
                                XmlElement info = doc.DocumentElement;
                                if (info.Name != "RadioInfo")
                                {
                                    continue;       // N1MM+ sends other packets on this port too
                                }
                                string radioNr = info["RadioNr"].InnerText;
                                string kHz = (long.Parse(info["Freq"].InnerText) / 100.0).ToString();
                                string focus = info["FocusRadioNr"].InnerText;
                                BeginInvoke((MethodInvoker)delegate
                                {
                                    isN1MMradio = true;
                                    FocusRadioNr1 = focus;
                                    TextBox freqBox = radioNr == "2" ? myFreq2Box : myFreq1Box;
                                    TextBox timeBox = radioNr == "2" ? timeFreq2Box : timeFreq1Box;
                                    if (freqBox.Text != kHz)
                                    {
                                        freqBox.Text = kHz;
                                        timeBox.Text = DateTime.UtcNow.ToString("HH:mm:ss");
                                    }
                                });
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("Unreadable N1MM+ packet: {0}", e.Message);
                            }
                        }
                    }
                }
                catch (SocketException e)
                {
                    Console.WriteLine("SocketException: {0}", e);
                }
            });
            listener.IsBackground = true;
            listener.Start();
        }       //  end GetN1MMRadio

        /// <summary>
        /// Produces UTF-8 without a byte-order mark, since GetBytes never adds a preamble.
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(str);
        }       //  end StrToByteArray

        /*
         * SetupForm_FormClosing
         * set grid back to normal
         * check other settings and set them up
         */
        public void SetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipped when closeflag is set, so nothing in this block runs while the main form
            // itself is shutting down.
            if (!closeflag)
            {
                findRatsFile();
                findN1MMFile();
                PackRatList.Clear();
                ReadPackRatsFile();
                // The lock state is saved and cleared first because FormReset resizes the window
                // and restores the lock from templock at the end.
                templock = LockBox.Checked;
                Properties.Settings.Default.size_is_locked = false;
                LockBox.Checked = false;
                FormReset();
                myCallBox.Text = Properties.Settings.Default.mycall;

                Console.WriteLine("Closed Setup Form");
                Properties.Settings.Default.rotorName = SetupForm.rotorName;
                Properties.Settings.Default.cntlrotorName = SetupForm.cntlrotorName;
                Properties.Settings.Default.Save();
                Console.WriteLine("Rotor name is {0}" , Properties.Settings.Default.rotorName);
                Console.WriteLine("Ctrl-Rotor name is {0}" , Properties.Settings.Default.cntlrotorName);
                // check to see if Setup changed whether we had a rover from CAT
                bool changed = false;
                // A saved fixed status combined with a "/R" call is changed to rover on break, so
                // the status and the call sign suffix agree.
                if (Properties.Settings.Default.roverStatus == "Fixed Station" || Properties.Settings.Default.roverStatus == "Fixed / OnBreak")   // then they run fixed (not rover) last and have no "/R" on their call sign
                {
                    if (Properties.Settings.Default.mycall.Contains("/R"))  // in case they log on with a fixed callsign and then turn on rover + /R in setup
                    {
                        Properties.Settings.Default.roverStatus = "Rvr OnSite/OnBreak";   // rover on site assumes on break, since there is now cat frequency coming in.  The CAT will tell us if it's rover onsite/onbreak
                        roverStatus = "roveronbreak";
                        changed = true;
                    }// or they registered as fixed, but set up as rover in Setup
                }
                // The reverse case: a saved rover status with no "/R" in the call is changed to
                // fixed on break.
                if (Properties.Settings.Default.roverStatus.Contains("Rover OnSite") || Properties.Settings.Default.roverStatus.Contains("Rvr OnSite/OnBreak") || Properties.Settings.Default.roverStatus.Contains("Rover Traveling") || Properties.Settings.Default.roverStatus.Contains("Rover Problem"))  // if they have a rover status - this is the opposite of the first if
                {
                    if (!Properties.Settings.Default.mycall.Contains("/R"))
                    {
                        Properties.Settings.Default.roverStatus = "Fixed / OnBreak";   // fixed station assumes on break, since there is no cat frequency.  The CAT will tell us if it's rover onsite/onbreak
                        roverStatus = "onbreak";
                        changed = true;
                    }
                }

                // Starting from LightBlue lets the one-second timer begin blinking between
                // LightBlue and Yellow.
                if (changed)       // then we have to reset the button color,
                {
                    myCallBox.BackColor = Color.LightBlue;
                }

                // post it back to the combobox
                comboBox1.Text = Properties.Settings.Default.roverStatus;
                // Setting both Text and SelectedItem shows the status even when the string is not
                // one of the combo box items.
                comboBox1.SelectedItem = Properties.Settings.Default.roverStatus;
                Properties.Settings.Default.Save();
                // Runs the Shown handler again so the main form picks up the new settings as it
                // did at startup.
                Form1_Shown(this , EventArgs.Empty);
            }
        }

        // reset the main form
        private void FormReset()
        {
            findRatsFile();
            findN1MMFile();
            PackRatList.Clear();
            ReadPackRatsFile();       // update the packratlist object from file
            Properties.Settings.Default.size_is_locked = false;
            LockBox.Checked = false;
            // Drawing is suspended while the size is changed and the grid rebuilt, and resumed
            // once the saved window size is back in place.
            DrawingControl.SuspendDrawing(this);
            // The grid is built at the full size so that the column widths measured below are
            // taken at that size.
            Size = Properties.Settings.Default.FullSize;
            setupgrid();
            CreateGrid();
            Console.WriteLine("Form ratio width is {0} in FormReset" , Globals._form_ratio_width);
            Console.WriteLine("DGV ratio width is {0} in FormReset" , Globals._dgv_ratio_width);
            var sum = 0;
            newnumcol = countcolumns();
            if(oldnumcol != newnumcol)
            {
                // Column widths are only recomputed when the number of columns has changed; the
                // loop covers exactly columns 0 to 17, so the grid must have at least 18 columns.
                for(var i = 0; i < 18; i++)     // if its more than 17 (35, 6M, 33 cm) then we have to make changes above
                {
                    // Each width is scaled back by the grid ratio and has this column's share of
                    // the scrollbar width removed, then rounded up; for example 120 / 1.5 − 17 /
                    // 12 = 80 − 1 = 79 with integer division in the last term, giving 79.
                    Globals._arr_dgv_column_widths[i] = (int)Math.Ceiling(dataGridView1.Columns[i].Width / Globals._dgv_ratio_width - SystemInformation.VerticalScrollBarWidth / Globals.numOfVisColumns);
                    Console.WriteLine("column {0} width is {1} i nFormReset " , i , Globals._arr_dgv_column_widths[i]);
                    sum = sum + Globals._arr_dgv_column_widths[i];
                }
                oldnumcol = newnumcol;
            }
            Console.WriteLine("Sum of widths is {0} in FormReset" , sum);
            Size = Properties.Settings.Default.WindowSize;
            DrawingControl.ResumeDrawing(this);
            Properties.Settings.Default.size_is_locked = templock;
            LockBox.Checked = templock;
            // Raises the visibility handler directly so layout work done there runs after the
            // reset.
            DataGridView1_VisibleChanged(dataGridView1 , new DataGridViewCellEventArgs(0 , 0));
        }       // end FormReset
        /*
         * Start timer
         * This is to check and see if we have logged a QSO and need to mark it
         */
        private void startTimer()
        {
            // SynchronizingObject makes System.Timers.Timer raise Elapsed on the UI thread, which
            // owns the grid that the handler reads and changes. The timer is only held by its
            // event subscription here; each call to this method starts another independent timer.
            var packratCheckTimer = new Timer(1500);        // works in milliseconds.
            packratCheckTimer.SynchronizingObject = this;
            packratCheckTimer.Elapsed += _timer_Elapsed;
            packratCheckTimer.Enabled = true;

        }   // end startTimer

        private void startTimer2()
        {
            // Net data is polled and forwarded every 5000 ms for as long as the process runs.
            var autoSendTimer = new Timer(5000);         // works in milliseconds send net data every 5 seconds
            autoSendTimer.Elapsed += _timer2_Elapsed;
            autoSendTimer.Enabled = true;
        }   // end startTimer2
        private void startTimer3()      // to flash rover button (or not)
        {
            // This one-second tick drives both the call-box blink and the manual spot sending, so
            // changing its interval changes both rates.
            Timer timer = new Timer(1000);                // call the sendspots every second also
            timer.Elapsed += _timer3_Elapsed;
            timer.Enabled = true;
        }
        /* 
         * _Timer_elapsed
         * Event to check the DB for new entries (N1MM class) and mark when we have new spots when not in N3FJP mode
         */

        // timer to check to see if theres been an update in PackRatsWorked -- we dont do this often,
        // only when there is an update caused by a new entry in the database.
        private void _timer_Elapsed(object sender , ElapsedEventArgs e)
        {
            // The SQLite URI is built from the saved folder and file name joined with a backslash;
            // the same path is checked with File.Exists first so a missing file just skips the
            // tick.
            string connectionPath = "URI=file:" + Properties.Settings.Default.N1MMFileLocation + "\\" + Properties.Settings.Default.N1MMFileName;
            long counter;
            bool counterflag = false;
            if (File.Exists(Properties.Settings.Default.N1MMFileLocation + "\\" + Properties.Settings.Default.N1MMFileName))
            {
                try
                {
                    using (SQLiteConnection connection = new SQLiteConnection( connectionPath ))       // set up the connection to the database
                    {
                        connection.Open();           // open the connection
                        // Only rows with ContestNR = -1 are counted and read, so the count here
                        // and the row set below always refer to the same subset of the log.
                        using (SQLiteCommand countCommand = new SQLiteCommand( "SELECT count(ContestNR) FROM DXLOG where ContestNR = -1" , connection ))
                        {
                            counter = (Int64)countCommand.ExecuteScalar();
                        }

                        // Only an increase in the row count triggers a rescan; if rows are
                        // deleted, oldCount stays at the higher value and nothing is rescanned
                        // until the count passes it again. oldCount moves on only once the scan
                        // has finished, so a pass that fails is tried again on the next tick.
                        if (counter > oldCount)    // if we have a new entry in the database
                        {
                            using (SQLiteCommand mycommand = new SQLiteCommand( "SELECT TS, Call, Band, GridSquare FROM DXLOG where ContestNR = -1" , connection ))
                            {
                                using (SQLiteDataReader reader = mycommand.ExecuteReader())
                                {
                                    while (reader.Read())
                                        {
                                        DateTime time = reader.GetDateTime( 0 );
                                        String theCall = reader.GetString( 1 ).Trim();
                                        // Band is read as a float and truncated to int, so the
                                        // switch cases must use the whole-number band values
                                        // exactly as the log stores them (420 for the 432 band,
                                        // 1240 for the 1296 band, and so on).
                                        var theBand = (int)reader.GetFloat( 2 );
                                        var theGrid = reader.GetString( 3 ).Trim();
                                        foreach (DataGridViewRow x in dataGridView1.Rows)
                                        {
                                            string[] callParts;
                                            // For a call of the form "CALL@..." only the part
                                            // before the first '@' is matched against the log;
                                            // RemoveEmptyEntries means a value that starts with
                                            // '@' yields the text after it instead.
                                            if (x.Cells[0].Value.ToString().Contains( "@" ))                    // if its a mobile station, only record the call, not the grid.
                                            {
                                                callParts = x.Cells[0].Value.ToString().Split( new char[] { '@' } , StringSplitOptions.RemoveEmptyEntries );
                                                SplitCall = callParts[0].Trim();
                                            }
                                            else
                                            {
                                                SplitCall = x.Cells[0].Value.ToString().Trim();
                                            }

                                            foreach (DataGridViewCell cell in x.Cells)
                                            {
                                                // Only the first four characters of the grid are
                                                // compared on both sides, so a six-character locator
                                                // still matches its four-character square; a logged
                                                // grid shorter than four characters matches no row.
                                                if (theCall == SplitCall && theGrid.Length >= 4 && theGrid.Substring( 0 , 4 ) == x.Cells[1].Value.ToString().Trim().Substring( 0 , 4 ))
                                                {
                                                    // in a dgv row we need to read the date
                                                    switch (theBand)
                                                    {
                                                        case 50:                    // 50 MHz
                                                            // A band cell is reset to NeedDate only when its
                                                            // stored time equals the logged time exactly, so
                                                            // only the cell that this QSO filled is cleared;
                                                            // cells filled from other QSOs are left as they are.
                                                            if (time == (DateTime)x.Cells[6].Value)
                                                            {
                                                                x.Cells[6].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 144:                   // 144 MHz
                                                            if (time == (DateTime)x.Cells[7].Value)
                                                            {
                                                                x.Cells[7].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 222:                   // 222 MHz
                                                            if (time == (DateTime)x.Cells[8].Value)
                                                            {
                                                                x.Cells[8].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 420:                   // 432 MHz
                                                            if (time == (DateTime)x.Cells[9].Value)
                                                            {
                                                                x.Cells[9].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 902:                   // 903 MHz
                                                            if (time == (DateTime)x.Cells[10].Value)
                                                            {
                                                                x.Cells[10].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 1240:                  // 1296 MHZ
                                                            if (time == (DateTime)x.Cells[11].Value)
                                                            {
                                                                x.Cells[11].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 2300:                   // 2304 MHz
                                                            if (time == (DateTime)x.Cells[12].Value)
                                                            {
                                                                x.Cells[12].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 3300:                  // 3456 MHz
                                                            if (time == (DateTime)x.Cells[13].Value)
                                                            {
                                                                x.Cells[13].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 5650:                   // 5760 MHz
                                                            if (time == (DateTime)x.Cells[14].Value)
                                                            {
                                                                x.Cells[14].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 10000:                   // 10 GHz
                                                            if (time == (DateTime)x.Cells[15].Value)
                                                            {
                                                                x.Cells[15].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        case 24000:                   // 24 GHz
                                                            if (time == (DateTime)x.Cells[16].Value)
                                                            {
                                                                x.Cells[16].Value = Globals.NeedDate;
                                                            }
                                                            break;
                                                        // The case value 241000 sends this band to column
                                                        // 17, the last band column; any other Band value
                                                        // matches no case and leaves the row's dates
                                                        // unchanged.
                                                        case 241000:                  // 76 GHz
                                                            if (time == (DateTime)x.Cells[17].Value)
                                                            {
                                                                x.Cells[17].Value = Globals.NeedDate;
                                                            }
                                                            break;

                                                    }
                                                }
                                            }

                                            // Points left are recomputed for every row on every
                                            // new count, whether or not the row matched, and the
                                            // cast assumes cells 6 to 17 always hold DateTime
                                            // values, with NeedDate or NoDate standing in for a
                                            // band not yet worked.
                                            x.Cells[3].Value = CalculatePointsLeft( (DateTime)x.Cells[6].Value , (DateTime)x.Cells[7].Value , (DateTime)x.Cells[8].Value ,
                                                (DateTime)x.Cells[9].Value , (DateTime)x.Cells[10].Value , (DateTime)x.Cells[11].Value , (DateTime)x.Cells[12].Value ,
                                                (DateTime)x.Cells[13].Value , (DateTime)x.Cells[14].Value , (DateTime)x.Cells[15].Value , (DateTime)x.Cells[16].Value , (DateTime)x.Cells[17].Value );
                                        }
                                    }
                                }
                            }
                            oldCount = counter;      // new old count is the new count :-)
                            counterflag = true;
                        }
                    }                   // end the connection to the database
                }
                catch { }
            }
            // On the first tick the grid is only brought in line with the log and nothing is
            // written; later ticks write the worked list to disk only when the count has grown.
            if (counterflag && !firstcounter)
            {
                WritePackRatsToDisk();            // write the file to disk if it doesnt exist (need to keep worked count) or if its been changed
            }
            // Cleared after every tick, including ticks where the file was missing, so the
            // first-tick exemption applies to only one tick.
            firstcounter = false;       // unset the flag
        }       // end _timer_elapsed

        /*
         * _Timer2_Elapsed
         * Event to send network data.
         * sends reports to N3FJP, Xlog, and N1MM+ so they can track frequency and call sign
         * Also requests info from Flrig, XLog, IC-9700 RTI, DXC, or TS-2000
         * 
         */
        private void _timer2_Elapsed(object sender , ElapsedEventArgs e)
        {
            getNetData();                       // collect and send network data to N1MM as Net class object
        }   // end _timer2_elapsed

        // blink rover button so it stands out
        private void _timer3_Elapsed(object sender , ElapsedEventArgs e)   // for rover button colors
        {
            // On break, the colour toggles between LightBlue and Yellow each second; it only
            // toggles if the box already holds one of those two colours, which is why the
            // setup-close path sets LightBlue to start the blink.
            // The box belongs to the UI thread, so its colour is changed there.
            BeginInvoke((MethodInvoker)delegate
            {
            if (roverStatus == "roveronbreak" || roverStatus == "onbreak")
            {
                if (myCallBox.BackColor == Color.LightBlue)
                {
                    myCallBox.BackColor = Color.Yellow;
                }
                else if (myCallBox.BackColor == Color.Yellow)
                {
                    myCallBox.BackColor = Color.LightBlue;
                }

            }
            else if (roverStatus == "roveronsite")
            {
                myCallBox.BackColor = Color.Red;
            }
            else
            {
                myCallBox.BackColor = SystemColors.Control;
            }
            });
            // Manual spots are sent on every tick whatever the rover state is.
            SendManSpots();
        }       // end blink rover button

        // Set up the grid - visible / not-visible depending on the settings for bands.

        void setupgrid()
        {
            try
            {
                // A band's column is shown only when its radio setting is non-zero, the same
                // setting that radio() uses to route frequencies, so bands with no radio are
                // hidden here and never sent.
                if (Properties.Settings.Default.my50 == 0)         // if my50 band  = 0 then we dont want to make this column visible
                {
                    dataGridView1.Columns[6].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[6].Visible = true;
                }
                if (Properties.Settings.Default.my144 == 0)
                {
                    dataGridView1.Columns[7].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[7].Visible = true;
                }
                if (Properties.Settings.Default.my222 == 0)
                {
                    dataGridView1.Columns[8].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[8].Visible = true;
                }
                if (Properties.Settings.Default.my432 == 0)
                {
                    dataGridView1.Columns[9].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[9].Visible = true;
                }
                if (Properties.Settings.Default.my903 == 0)
                {
                    dataGridView1.Columns[10].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[10].Visible = true;
                }
                if (Properties.Settings.Default.my1296 == 0)
                {
                    dataGridView1.Columns[11].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[11].Visible = true;
                }
                if (Properties.Settings.Default.my2G == 0)
                {
                    dataGridView1.Columns[12].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[12].Visible = true;
                }
                if (Properties.Settings.Default.my3G == 0)
                {
                    dataGridView1.Columns[13].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[13].Visible = true;
                }
                if (Properties.Settings.Default.my5G == 0)
                {
                    dataGridView1.Columns[14].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[14].Visible = true;
                }
                if (Properties.Settings.Default.my10G == 0)
                {
                    dataGridView1.Columns[15].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[15].Visible = true;
                }
                if (Properties.Settings.Default.my24G == 0)
                {
                    dataGridView1.Columns[16].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[16].Visible = true;
                }
                if (Properties.Settings.Default.mylight == 0)
                {
                    dataGridView1.Columns[17].Visible = false;
                }
                else
                {
                    dataGridView1.Columns[17].Visible = true;
                }
            }
            catch 
            {
                Console.WriteLine("setupgrid exception caught line 3516");
            }
        }   // end setupgrid

        // Create the Report File - iterate through the grid, get the data and put it in a text file.

        public void CreateReport_Clicked(Object sender , EventArgs e)
        {
            if (noGrid())         // don't execute anything if no grid is yet set
            {
                return;
            }
            string LogfileName = "";
            string LogfilenameforCSV = "";
            if (Properties.Settings.Default.mycall.Contains( "/R" ))
            {
                LogfileName = Properties.Settings.Default.mygrid + "PackRatsWorked.log";      // different names depending on if we are a rover or not
                LogfilenameforCSV = Properties.Settings.Default.mygrid + "PackRatsWorked.csv";
            }
            else
            {
                LogfileName = "PackRatsWorked.log";
                LogfilenameforCSV = "PackRatsWorked.csv";
            }

            // Both files are written to the current working directory and overwritten each time;
            // when the call has "/R" the names are prefixed with the grid so each rover location
            // keeps its own files.
            TextWriter tw = new StreamWriter( LogfileName );

            tw.WriteLine();
            tw.WriteLine();
            tw.WriteLine( string.Format( "{0,-40}" , "PackRats Worked Log for " + Properties.Settings.Default.mycall ) );
            if (Properties.Settings.Default.mygrid != string.Empty)
            {
                tw.WriteLine( string.Format( "{0,-40}" , "in grid " + Properties.Settings.Default.mygrid ) );
            }
            tw.WriteLine();
            tw.WriteLine( string.Format( "{0,-13} {1,-20}" , "Call" , "Grid / Time UTC" ) );
            tw.WriteLine();

            foreach (PackRats x in PackRatList)        // just query the object, no need to use the data grid
            {
                if (x.Call.Contains( "/R" ))
                {
                    // For a rover call only the text up to and including the character after the
                    // first '/' is printed, so "CALL/R" stays "CALL/R" and anything after it is
                    // cut off.
                    tw.WriteLine( string.Format( "{0,-20} {1,-12}" , x.Call.Substring( 0 , x.Call.IndexOf( "/" ) + 2 ) , x.grid ) );   // if its a mobile, only print out the call to the right of /R (and the initial grid where we met the mobile at )
                }
                else
                {
                    tw.WriteLine( string.Format( "{0,-20} {1,-12}" , x.Call , x.grid ) );
                }
                // A band line is written only for a real contact time; NoDate and NeedDate both
                // mean there is nothing to report.
                if (x.B50 != Globals.NoDate && x.B50 != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "50 MHz:" , x.B50 ) );
                }

                if (x.B144 != Globals.NoDate && x.B144 != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "144 MHz:" , x.B144 ) );
                }

                if (x.B222 != Globals.NoDate && x.B222 != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "222 MHz:" , x.B222 ) );
                }

                if (x.B432 != Globals.NoDate && x.B432 != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "432 MHz:" , x.B432 ) );
                }
                if (x.B903 != Globals.NoDate && x.B903 != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "903 MHz:" , x.B903 ) );
                }
                if (x.B1296 != Globals.NoDate && x.B1296 != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "1296 MHz:" , x.B1296 ) );
                }
                if (x.B2G != Globals.NoDate && x.B2G != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "2 GHz:" , x.B2G ) );
                }
                if (x.B3G != Globals.NoDate && x.B3G != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "3 GHz:" , x.B3G ) );
                }
                if (x.B5G != Globals.NoDate && x.B5G != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "5 GHz:" , x.B5G ) );
                }

                if (x.B10G != Globals.NoDate && x.B10G != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "10 GHz:" , x.B10G ) );
                }
                if (x.B24G != Globals.NoDate && x.B24G != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "24 GHz:" , x.B24G ) );
                }
                if (x.light != Globals.NoDate && x.light != Globals.NeedDate)
                {
                    tw.WriteLine( string.Format( "{0,-10}{1,-30} " , "light:" , x.light ) );
                }

                // Points achieved is derived as maxpoints minus pointsleft; for example 12
                // possible with 5 left prints 7.
                tw.WriteLine( string.Format( "{0,15}{1,10}" , "Points Achieved:" , (x.maxpoints - x.pointsleft) ) );
                tw.WriteLine( string.Format( "{0,15}{1,10}" , "Points Possible:" , (x.maxpoints) ) );
                if (x.ispackrat > 0)
                {
                    tw.WriteLine( x.Call + " is a PackRat" );
                }
                else
                {
                    tw.WriteLine( x.Call + " is not a PackRat" );
                }
                tw.WriteLine();
            }
            tw.Close();
        
            // csv file

            TextWriter te = new StreamWriter( LogfilenameforCSV );
            te.WriteLine( string.Format( "{0,-40}" , "PackRats Worked Log for " + Properties.Settings.Default.mycall ) );
            if (Properties.Settings.Default.mygrid != string.Empty)
            {
                te.WriteLine( string.Format( "{0,-40}" , "in grid " + Properties.Settings.Default.mygrid ) );
            }
            te.WriteLine();
            te.Write( string.Format( "{0,-20}" , "Call" ) );
            te.Write( "," + string.Format( "{0,-20}" , "Grid" ) );
            te.Write( "," + string.Format( "{0,-16}" , "Points Achieved" ) );
            te.Write( "," + string.Format( "{0,-16}" , "Points Possible" ) );
            te.WriteLine();

            foreach (PackRats x in PackRatList)        // just query the object, no need to use the data grid
            {
                // The CSV lists only stations with ispackrat above zero, while the text log lists
                // every station.
                if (x.ispackrat > 0)
                {
                    if (x.Call.Contains( "/R" ))
                    {
                        te.Write( string.Format( "{0,-20}" , x.Call.Substring( 0 , x.Call.IndexOf( "/" ) + 2 ) ) );   // if its a mobile, only print out the call
                        te.Write( "," + string.Format( "{0,-12}" , x.grid ) );
                    }
                    else
                    {
                        te.Write( string.Format( "{0,-20}" , x.Call ) );
                        te.Write( "," + string.Format( "{0,-12}" , x.grid ) );
                    }
                    te.Write( "," + string.Format( "{0,-5}" , (x.maxpoints - x.pointsleft) ) );
                    te.Write( "," + string.Format( "{0,-5}" , (x.maxpoints) ) );
                    // This extra comma leaves an empty field, and each band field written after it
                    // starts with its own comma.
                    te.Write( "," );
                    if (x.B50 != Globals.NoDate && x.B50 != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "50 MHz:" , x.B50 ) );
                    }

                    if (x.B144 != Globals.NoDate && x.B144 != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "144 MHz:" , x.B144 ) );
                    }

                    if (x.B222 != Globals.NoDate && x.B222 != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "222 MHz:" , x.B222 ) );
                    }

                    if (x.B432 != Globals.NoDate && x.B432 != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "432 MHz:" , x.B432 ) );
                    }
                    if (x.B903 != Globals.NoDate && x.B903 != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "903 MHz:" , x.B903 ) );
                    }
                    if (x.B1296 != Globals.NoDate && x.B1296 != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "1296 MHz:" , x.B1296 ) );
                    }
                    if (x.B2G != Globals.NoDate && x.B2G != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "2 GHz:" , x.B2G ) );
                    }
                    if (x.B3G != Globals.NoDate && x.B3G != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "3 GHz:" , x.B3G ) );
                    }
                    if (x.B5G != Globals.NoDate && x.B5G != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "5 GHz:" , x.B5G ) );
                    }

                    if (x.B10G != Globals.NoDate && x.B10G != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "10 GHz:" , x.B10G ) );
                    }
                    if (x.B24G != Globals.NoDate && x.B24G != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "24 GHz:" , x.B24G ) );
                    }
                    if (x.light != Globals.NoDate && x.light != Globals.NeedDate)
                    {
                        te.Write( "," + string.Format( "{0,-10}{1,-30} " , "light:" , x.light ) );
                    }
                    te.WriteLine();
                }
            }
            te.Close();
        }
        // Display the Report and check if the form is displayed already

        private void DisplayReport_Clicked(Object sender , EventArgs e)
        {
            if (noGrid())         // don't execute anything if no grid is yet set
            {
                return;
            }
            GoToReport();
        }   // end DisplayReport_Clicked
        /*
        GoToReport()
        Check to see if a report form is already open, if so, close it and open a new one - checks every button click.
        */
        void GoToReport()
        {
            if (!ReportValid())
            {
                // Any open report is disposed and replaced, so at most one report form is ever
                // tied to Report.
                Report = new ReportForm( this );
                Report.TopMost = true;
                Report.Owner = this;
                Report.Show();
            }
            else
            {
                Report.Dispose();
                Report = new ReportForm( this );
                Report.TopMost = true;
                Report.Owner = this;
                Report.Show();
            }
        }   // end GoToReport

        bool ReportValid()      // check if Report is already open
        {
            if (Report == null || Report.IsDisposed)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        // keypress events on freq1box and freq2box

        private void freq1Box_KeyDown(object sender , KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Manual frequencies are refused once N1MM+ has been detected as the radio source,
                // and the manual spot box is unchecked.
                if (!isN1MMradio)
                {
                    // A grid must have been accepted at least once before any manual frequency is
                    // accepted.
                    if (goodgrid)                  // if we had a good grid sent at some point (i.e., not blanking out the spot submissions in the cluster), if we had a good grid at some point on this record, then move on and
                    {                               // accept any frequency for entering
                        manfreq1 = freq1Box.Text;              // if the frequency is good, record it where it needs to go.

                        // The entry is parsed with the current culture and rounded to whole kHz;
                        // for example 144205.6 becomes "144206".
                        if (double.TryParse( manfreq1 , out _ ))
                        {
                            int myInt = (int)Math.Round( Convert.ToDouble( manfreq1 ) );
                            manfreq1 = myInt.ToString( );
                        }
                        else
                        {
                            // On bad input the text box and manfreq1 are both cleared, so the
                            // unparsed text is not sent.
                            freq1Box.Text = "";
                            manfreq1 = "";
                            MessageBox.Show( "Incorrect frequency1 format.  Enter freq in kHz and hit Enter" );
                        }
                    }
                    else
                    {
                        MessageBox.Show( "You need to enter a valid grid before you can set frequencies" , "PackRatFinder" );
                    }
                }
                else
                {
                    freq1Box.Text = "";
                    freq2Box.Text = "";
                    sndManSpot.Checked = false;
                    MessageBox.Show( "Cannot enter spots manually if N1MM+ has been running.  If you want to enter manual spots, close N1MM+ and then close and restart PackRatFinder" , "PackRatFinder" );
                }
            }
        }

        private void freq2Box_KeyDown(object sender , KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!isN1MMradio)
                {
                    if (goodgrid)                  // if we had a good grid sent at some point (i.e., not blanking out the spot submissions in the cluster), then move on and
                    {                               // accept any frequency for entering

                        // Same rules as freq1Box: a valid grid must have been accepted first, and
                        // the entry is rounded to whole kHz.
                        manfreq2 = freq2Box.Text;              // if the frequency is good, record it where it needs to go.

                        if (double.TryParse( manfreq2 , out _ ))
                        {
                            int myInt = (int)Math.Round( Convert.ToDouble( manfreq2 ) );
                            manfreq2 = myInt.ToString();
                        }
                        else
                        {
                            freq2Box.Text = "";
                            manfreq2 = "";
                            MessageBox.Show( "Incorrect frequency2 format.  Enter freq in kHz and hit Enter" );
                        }
                    }
                    else
                    {
                        MessageBox.Show( "You need to enter a valid grid before you can set frequencies" , "PackRatFinder" );
                    }
                }
                else
                {
                    freq1Box.Text = "";
                    freq2Box.Text = "";
                    sndManSpot.Checked = false;
                    MessageBox.Show( "Cannot enter spots manually if N1MM+ has been running.  If you want to enter manual spots, close N1MM+ and then close and restart PackRatFinder" , "PackRatFinder" );
                }
            }
        }

        private void myGrid_KeyDown(object sender , KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) 
            {                                               // if the grid is good then 
                // The grid is upper-cased only after GridChecker accepts it, so GridChecker has to
                // accept lowercase input.
                if (GridChecker( myGrid.Text )) 
                {                                                   //send off the call and grid to various places -- the Net class.
                    myGrid.Text = myGrid.Text.ToUpper();
                    Properties.Settings.Default.mygrid = myGrid.Text;
                    Properties.Settings.Default.Save();
                    goodgrid = true;
                    oldgrid = myGrid.Text;
                    // The saved latitude and longitude are taken from the grid just accepted, and
                    // FormReset then rebuilds the grid around that new location.
                    double[] latlon = getLatLon( myGrid.Text );
                    Properties.Settings.Default.mylat = latlon[0];
                    Properties.Settings.Default.mylon = latlon[1];
                    Properties.Settings.Default.Save();
                    Console.WriteLine( "My lat is {0} and my lon is {1}" , latlon[0] , latlon[1] );
                    FormReset();                                                            
                }
            }
        }   // end myGrid_KeyDown
        /*
        * CallChecker(string  call1)  checks the call to see if its a legit format
        * called when user enters a call.
        */
        public bool CallChecker(string call1)
        {
            // The pattern is case-sensitive and anchored: a prefix of 1 to 3 characters, then a
            // digit, then 0 to 3 characters, ending in a letter, optionally followed by "/R";
            // "W1ABC/R" matches, while "w1abc" and "W1ABC/P" do not.
            Regex regex = new Regex( "^[A-Z0-9]{1,3}[0123456789][A-Z0-9]{0,3}[A-Z](/R){0,1}$" );     // this is the regex for valid call signs
            if (regex.Match( call1 ).Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }   // end CallChecker
    }
}
