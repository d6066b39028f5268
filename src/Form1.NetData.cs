using Gavaghan.Geodesy;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PackRatFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One shared static list of club stations, visible to every form without passing a
        /// reference.
        /// </summary>
        public static List<PackRats> PackRatList = new List<PackRats>();
        public static bool closeflag = false;
        public static bool firstN1MM = true;
        public static bool firstModified = true;
        /// <summary>
        /// Column counts kept as an old and new pair so a change can be detected.
        /// </summary>
        public static int oldnumcol = 0;
        public static int newnumcol = 0;

        /// <summary>
        /// My status is sent again after this many seconds even when nothing has changed.
        /// </summary>
        private const long resendSeconds = 60;

        /// <summary>
        /// Every 5 seconds: sends my status from the N1MM+ radio data when there is any, and shows
        /// every station's latest status that the web server answers.
        /// </summary>
        private void getNetData()
        {
            try
            {
                if (isN1MMradio)
                {
                    applyNetData(postStatus(myFreq1Box.Text, myFreq2Box.Text, FocusRadioNr1, false));
                }
                else
                {
                    applyNetData(postStatus("", "", "", true));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("getNetData failed: {0}", e.Message);
            }
        }

        /// <summary>
        /// Every second: with "send manual spot" checked, sends the frequencies typed in, on the
        /// radio chosen by the radio buttons, when they change or after a pause.
        /// </summary>
        private void SendManSpots()
        {
            if (!sndManSpot.Checked || (manfreq1 == string.Empty && manfreq2 == string.Empty))
            {
                return;
            }
            try
            {
                string focus = freq2But.Checked ? "2" : "1";
                if (statusChanged(manfreq1, manfreq2, focus))
                {
                    manSpotWebResponse = postStatus(manfreq1, manfreq2, focus, false);
                    applyNetData(manSpotWebResponse);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("SendManSpots failed: {0}", e.Message);
            }
        }

        private bool statusChanged(string freq1, string freq2, string focus)
        {
            return freq1 != freq1oldstr || freq2 != freq2oldstr || focus != FocusRadioNr1Old || onSite.ToString() != onSiteold ||
                onBreak1 != onBreak1old || roverStatus != roverStatusOld || DateTimeOffset.UtcNow.ToUnixTimeSeconds() - lastsent1 >= resendSeconds;
        }

        /// <summary>
        /// Posts to the web server and returns its answer. My status goes along only when it has
        /// changed or has not been sent for a while; fetchOnly sends none.
        /// </summary>
        private string postStatus(string freq1, string freq2, string focus, bool fetchOnly)
        {
            postData1 = string.Empty;
            if (!fetchOnly && statusChanged(freq1, freq2, focus))
            {
                postData1 = "CALLS=" + Uri.EscapeDataString(Properties.Settings.Default.mycall) +
                    "&GRID=" + Uri.EscapeDataString(Properties.Settings.Default.mygrid) +
                    "&FREQ1=" + Uri.EscapeDataString(freq1) +
                    "&FREQ2=" + Uri.EscapeDataString(freq2) +
                    "&FOCUSRADIONUM=" + Uri.EscapeDataString(focus) +
                    "&ONSITE=" + onSite +
                    "&ONBREAK=" + onBreak1 +
                    "&EXTRA=" + Uri.EscapeDataString(roverStatus);
                freq1oldstr = freq1;
                freq2oldstr = freq2;
                FocusRadioNr1Old = focus;
                onSiteold = onSite.ToString();
                onBreak1old = onBreak1;
                roverStatusOld = roverStatus;
                lastsent1 = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
            byteArray1 = Encoding.UTF8.GetBytes(postData1);

            var request = (HttpWebRequest)WebRequest.Create(URL2);
            request.Method = requestmethod1;
            request.ContentType = contenttype1;
            request.ContentLength = byteArray1.Length;
            request.Timeout = 15000;
            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArray1, 0, byteArray1.Length);
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Puts every station's latest status from the web server's answer into its row, then
        /// redraws the grid on the UI thread.
        /// </summary>
        private void applyNetData(string answer)
        {
            List<n1mmDownload> stations = new JavaScriptSerializer().Deserialize<List<n1mmDownload>>(answer);
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Invoke((MethodInvoker)delegate
            {
                foreach (n1mmDownload station in stations)
                {
                    foreach (PackRats rat in PackRatList)
                    {
                        if (rat.Call == station.CALLS)
                        {
                            rat.freq1a = station.FREQ1 ?? "";
                            rat.freq2a = station.FREQ2 ?? "";
                            rat.age = ((now - station.NEWTIME) / 60).ToString();
                            rat.radionr = station.FOCUSRADIONUM ?? "";
                            rat.onsite = station.ONSITE ?? "";
                            rat.roverGrid = station.GRID ?? "";
                            rat.onBreak = station.ONBREAK == bool.TrueString;
                            rat.roverStatus = station.EXTRA ?? "";
                        }
                    }
                }
                dataGridView1.Refresh();
                frequency_color();
            });
        }
    }
}
