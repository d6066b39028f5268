// Stand-in for the club's station-live web server, which can't be had here. Plain HTTP on
// 127.0.0.1: GET /lists/DataGridTablesReportPackRatFinderTextFile.php serves the target-list file
// it is given; POST /StationLive.php stores the posted station record (CALLS, GRID, FREQ1, FREQ2,
// FOCUSRADIONUM, ONSITE, ONBREAK, EXTRA) under its CALLS, with NEWTIME = now in Unix seconds and
// IP = the caller, and answers every stored record, the latest for each station, as a JSON array.
//
//   mono StationLive.exe [--port 8080] [--list FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace StationLive
{
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Dictionary<string, object>> records = new Dictionary<string, Dictionary<string, object>>();
        private readonly string listFile;

        public Server(int port, string listFile)
        {
            this.listFile = listFile;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = 8080;
            string list = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--list") list = args[i + 1];
            }
            using (var server = new Server(port, list))
            {
                server.Start();
                Console.WriteLine("station-live stand-in on http://127.0.0.1:{0}/", port);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The latest record of the station with this call, or null.
        /// </summary>
        public Dictionary<string, object> Record(string call)
        {
            lock (records)
            {
                Dictionary<string, object> record;
                return records.TryGetValue(call, out record) ? record : null;
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string body;
            int status = 200;
            if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/lists/DataGridTablesReportPackRatFinderTextFile.php" && listFile != null)
            {
                body = File.ReadAllText(listFile);
            }
            else if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/StationLive.php")
            {
                string form;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    form = reader.ReadToEnd();
                }
                var fields = HttpUtility.ParseQueryString(form);
                Console.WriteLine("{0} posted {1}", request.RemoteEndPoint.Address, form);
                lock (records)
                {
                    string call = fields["CALLS"];
                    if (!string.IsNullOrEmpty(call))
                    {
                        var record = fields.AllKeys.Where(k => k != null).ToDictionary(k => k, k => (object)fields[k]);
                        record["NEWTIME"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        record["IP"] = request.RemoteEndPoint.Address.ToString();
                        records[call] = record;
                    }
                    body = new JavaScriptSerializer().Serialize(records.Values.ToList());
                }
            }
            else
            {
                status = 404;
                body = "not found";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
