using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    /// <summary>
    /// Starts the main window once, as Program.Main does, on its own UI thread, with settings that
    /// make the start ask no questions: a known call, grid and bands, the bundled target list as a
    /// non-standard target file and a non-standard N1MM+ log in a scratch folder.
    /// </summary>
    public class MainWindowFixture : IDisposable
    {
        public const string MyCall = "W9TST";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "PackRatFinderTests" + Guid.NewGuid().ToString("N"));
        public readonly string TargetFile;
        public Form1 Form;
        public StationLive.Server WebServer;
        public string WebList;
        public bool LockedAtStart;

        public MainWindowFixture()
        {
            Directory.CreateDirectory(Folder);
            // The user folder that the first run makes.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PackRatFinder"));
            // Reports and the worked lists are written to the working directory.
            Directory.SetCurrentDirectory(Folder);
            TargetFile = Path.Combine(Folder, "targets.txt");
            File.WriteAllText(TargetFile, Resources.PackRatsToLookForFromWebDatabase);
            ResetSettings();
            // The window starts as a user left it: size locked, Recent Only on.
            Settings.Default.size_is_locked = true;
            Settings.Default.recentOnly = true;
            WebList = Path.Combine(Folder, "weblist.txt");
            var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            port.Start();
            int webPort = ((System.Net.IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            WebServer = new StationLive.Server(webPort, WebList);
            WebServer.Start();
            Settings.Default.webServer = "http://127.0.0.1:" + webPort;

            var shown = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                Form = new Form1();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(TimeSpan.FromSeconds(60)), "main window did not open");
            // sizer puts the saved lock back a quarter second into the start; the tests run unlocked.
            var lockBox = Field<CheckBox>("LockBox");
            for (int i = 0; i < 50 && !LockedAtStart; i++)
            {
                Thread.Sleep(100);
                LockedAtStart = Ui(() => lockBox.Checked);
            }
            Ui(() => lockBox.Checked = false);
        }

        public void ResetSettings()
        {
            var s = Settings.Default;
            s.mycall = MyCall;
            s.modrovercall = MyCall;
            s.mygrid = "FN31PR";
            s.mylat = 41.7291666666666;
            s.mylon = -72.708333333334;
            s.my50 = 1; s.my144 = 1; s.my222 = 0; s.my432 = 2; s.my903 = 0; s.my1296 = 1;
            s.my2G = 0; s.my3G = 0; s.my5G = 0; s.my10G = 1; s.my24G = 0; s.mylight = 0;
            s.nonStandardPackRats = true;
            s.PackRatsFileLocation = Folder;
            s.PackRatsFileName = "targets.txt";
            s.nonStandardN1MM = true;
            s.N1MMFileLocation = Folder;
            s.N1MMFileName = "log.s3db";
            s.ContestNumber = 0;
            s.recentOnly = false;
            s.doExclude = false;
            s.cutDate = new DateTime(2000, 1, 1);
            s.roverStatus = "Fixed Station";
            s.Save();
        }

        /// <summary>
        /// Puts the settings back and rebuilds the grid from the target file, as Setup's closing does.
        /// </summary>
        public void Reload()
        {
            ResetSettings();
            Ui(() =>
            {
                Form.excludeList.Clear();
                Form1.PackRatList.Clear();
                Form.ReadPackRatsFile();
                Form.CreateGrid();
                Form.DataGridView1_VisibleChanged(Form.dataGridView1, EventArgs.Empty);
            });
        }

        public System.Windows.Forms.DataGridViewRow Row(string call)
        {
            return Ui(() => Form.dataGridView1.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => (string)r.Cells[0].Value == call));
        }

        /// <summary>
        /// Runs code on the UI thread and answers each message box (or other dialog form) it shows,
        /// the way a user would; returns the texts of the boxes.
        /// </summary>
        public List<string> Answering(DialogResult answer, Action action, string dialog = "MessageBoxForm")
        {
            var texts = new List<string>();
            bool done = false;
            var answerer = new Thread(() =>
            {
                while (!done)
                {
                    List<Form> boxes;
                    try
                    {
                        boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == dialog && f.Visible).ToList();
                    }
                    catch (InvalidOperationException)
                    {
                        continue;   // the UI thread opened or closed a form meanwhile
                    }
                    foreach (Form box in boxes)
                    {
                        texts.AddRange(box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).Where(t => t != null));
                        box.Invoke((Action)(() => box.DialogResult = answer));
                    }
                    Thread.Sleep(50);
                }
            });
            answerer.Start();
            try
            {
                Ui(action);
            }
            finally
            {
                done = true;
                answerer.Join();
            }
            return texts;
        }

        /// <summary>
        /// Runs code on the main window's UI thread.
        /// </summary>
        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)Form.Invoke(function);
        }

        /// <summary>
        /// Calls one of Form1's methods on the UI thread, private ones included.
        /// </summary>
        public object Call(string method, params object[] args)
        {
            return Ui(() => Member<MethodInfo>(method).Invoke(Form, args));
        }

        public T Field<T>(string name)
        {
            return (T)Member<FieldInfo>(name).GetValue(Form);
        }

        private static T Member<T>(string name) where T : MemberInfo
        {
            return (T)typeof(Form1).GetMember(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)[0];
        }

        public void Dispose()
        {
            Ui(() => Form.Close());
            WebServer.Dispose();
        }
    }

    [CollectionDefinition("main window")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture>
    {
    }
}
