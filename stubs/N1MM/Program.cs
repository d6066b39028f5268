// Stand-in for N1MM Logger+, the Windows contest logger that these machines lack. It plays the
// logger's part towards PackRatFinder: it writes ~/N1MM Logger+/N1MM Logger.ini and the log
// database ~/N1MM Logger+/Databases/<name> (table DXLOG) from the QSOs it is given, broadcasts a
// RadioInfo packet (UDP 127.0.0.1:12060) every two seconds for the radios it is given, and prints
// every radio_setfrequency (UDP 13064) and rotor (UDP 12040) packet it receives.
//
//   mono N1MM.exe [--contest N] [--log NAME] [--qso "yyyy-MM-dd HH:mm:ss CALL BAND GRID [ROVERLOCATION] [CONTESTNR]"]...
//                 [--radio NR KHZ]... [--focus NR] [--once]
//
// BAND is in MHz as the logger stores it (50, 144, 222, 420, 902, 1240, 2300, 3300, 5650, 10000,
// 24000). While it runs, lines typed on its input take the same form without the dashes:
// "qso 2026-06-13 15:30:00 W1XPR 144 FN31", "radio 2 432100", "focus 2". --once writes the
// files and stops.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace N1MM
{
    public static class Program
    {
        public static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "N1MM Logger+");
        private static readonly Dictionary<string, string> radios = new Dictionary<string, string>();
        private static string focus = "1";
        private static int contest = 1;
        private static string log = "PackRatTest.s3db";

        public static void Main(string[] args)
        {
            var qsos = new List<string>();
            bool once = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--contest": contest = int.Parse(args[++i]); break;
                    case "--log": log = args[++i]; break;
                    case "--qso": qsos.Add(args[++i]); break;
                    case "--radio": radios[args[++i]] = args[++i]; break;
                    case "--focus": focus = args[++i]; break;
                    case "--once": once = true; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return;
                }
            }
            string database = WriteLog(contest, log, qsos.Select(q => q.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
            Console.WriteLine("log {0} with {1} new QSOs", database, qsos.Count);
            if (once)
            {
                return;
            }

            Listen(13064, "frequency");
            Listen(12040, "rotor");
            new Thread(SendRadioInfo) { IsBackground = true }.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words[0] == "qso" && words.Length >= 6)
                {
                    WriteLog(contest, log, new[] { words.Skip(1).ToArray() });
                    Console.WriteLine("QSO logged");
                }
                else if (words[0] == "radio" && words.Length == 3)
                {
                    lock (radios) radios[words[1]] = words[2];
                }
                else if (words[0] == "focus" && words.Length == 2)
                {
                    focus = words[1];
                }
                else
                {
                    Console.WriteLine("commands: qso DATE TIME CALL BAND GRID [ROVERLOCATION] [CONTESTNR] | radio NR KHZ | focus NR");
                }
            }
        }

        /// <summary>
        /// Writes the ini file naming the contest and the log, and adds the QSOs to the log's DXLOG
        /// table. Each QSO is: date, time, call, band, grid, then optionally the rover location
        /// ("-" for none) and the contest number. Returns the database path.
        /// </summary>
        public static string WriteLog(int contestNr, string logName, IEnumerable<string[]> qsos)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Databases"));
            File.WriteAllLines(Path.Combine(Folder, "N1MM Logger.ini"), new[] { "[Contest]", "Contest NR=" + contestNr, "DXLog Name=" + logName });
            string database = Path.Combine(Folder, "Databases", logName);
            using (var connection = new SQLiteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var create = new SQLiteCommand("CREATE TABLE IF NOT EXISTS DXLOG (TS DATETIME, Call TEXT, Band REAL, ContestNR INTEGER, GridSquare TEXT, RoverLocation TEXT)", connection))
                {
                    create.ExecuteNonQuery();
                }
                foreach (string[] q in qsos)
                {
                    using (var insert = new SQLiteCommand("INSERT INTO DXLOG (TS, Call, Band, ContestNR, GridSquare, RoverLocation) VALUES (@ts, @call, @band, @nr, @grid, @rover)", connection))
                    {
                        insert.Parameters.AddWithValue("@ts", q[0] + " " + q[1]);
                        insert.Parameters.AddWithValue("@call", q[2]);
                        insert.Parameters.AddWithValue("@band", double.Parse(q[3]));
                        insert.Parameters.AddWithValue("@grid", q[4]);
                        insert.Parameters.AddWithValue("@rover", q.Length > 5 && q[5] != "-" ? q[5] : "");
                        insert.Parameters.AddWithValue("@nr", q.Length > 6 ? int.Parse(q[6]) : contestNr);
                        insert.ExecuteNonQuery();
                    }
                }
            }
            return database;
        }

        /// <summary>
        /// The packet N1MM+ broadcasts for one radio; the frequency goes in tens of Hz.
        /// </summary>
        public static string RadioInfo(string radioNr, string kHz, string focusRadioNr)
        {
            string freq = Math.Round(double.Parse(kHz) * 100).ToString();
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><RadioInfo><app>N1MM</app><StationName>STANDIN</StationName><RadioNr>" + radioNr +
                "</RadioNr><Freq>" + freq + "</Freq><TXFreq>" + freq + "</TXFreq><Mode>USB</Mode><OpCall></OpCall><IsRunning>False</IsRunning>" +
                "<FocusRadioNr>" + focusRadioNr + "</FocusRadioNr><ActiveRadioNr>" + focusRadioNr + "</ActiveRadioNr></RadioInfo>";
        }

        private static void SendRadioInfo()
        {
            using (var client = new UdpClient())
            {
                while (true)
                {
                    KeyValuePair<string, string>[] now;
                    lock (radios) now = radios.ToArray();
                    foreach (var radio in now)
                    {
                        byte[] packet = Encoding.UTF8.GetBytes(RadioInfo(radio.Key, radio.Value, focus));
                        client.Send(packet, packet.Length, "127.0.0.1", 12060);
                    }
                    Thread.Sleep(2000);
                }
            }
        }

        private static void Listen(int port, string kind)
        {
            var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(() =>
            {
                IPEndPoint from = null;
                while (true)
                {
                    string packet = Encoding.UTF8.GetString(client.Receive(ref from));
                    Console.WriteLine("{0} packet on {1}: {2}", kind, port, packet.Replace("\r", "").Replace("\n", " "));
                }
            }) { IsBackground = true }.Start();
        }
    }
}
