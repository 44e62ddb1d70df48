using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class DownloadsTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "bp-downloads-" + Guid.NewGuid().ToString("N"));
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private System.Windows.Forms.Timer answerer;
        private int asked;

        public DownloadsTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "files"));
            File.WriteAllText(Path.Combine(root, "files", "readme.txt"), "release notes");
            byte[] data = new byte[300000];
            new Random(7).NextBytes(data);
            File.WriteAllBytes(Path.Combine(root, "files", "payload.bin"), data);
        }

        public void Dispose()
        {
            answerer?.Dispose();
            WindowsFormsSynchronizationContext.AutoInstall = true;
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        private static string FreeAddress()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://" + IPAddress.Loopback + ":" + port + "/";
        }

        // The main window as the program starts it, pointed at the test's data folder and update server.
        private GridForm MainWindow(string server)
        {
            GridForm main = new GridForm();
            main.appDataFolder1 = root;
            main.updateServerUrl = server;
            return main;
        }

        // Posts to the test's thread: Mono's WindowsFormsSynchronizationContext posts to the thread that made the first one, which may be another
        // test's, and each new control puts one back unless AutoInstall is off.
        private sealed class ThisThreadContext : SynchronizationContext
        {
            private readonly Control marshal = new Control();

            internal ThisThreadContext() => marshal.CreateControl();

            public override void Post(SendOrPostCallback callback, object state) => marshal.BeginInvoke(callback, new[] { state });
        }

        // Runs the test thread as the program's UI thread, answering the questions DownloadForm asks (its own dialogs) in order.
        private bool Pump(Func<bool> until, int milliseconds = 15000)
        {
            if (answerer == null)
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
                answerer = new System.Windows.Forms.Timer { Interval = 50 };
                answerer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Owner is DownloadForm).ToArray())
                    {
                        if (answers.Count > 0) { asked++; dialog.DialogResult = answers.Dequeue(); }
                    }
                };
                answerer.Start();
            }
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        private static string Log(Form form) => form.Controls.OfType<RichTextBox>().Single().Text;

        private string Working(string name) => Path.Combine(root, "Update", name);

        [Fact]
        public void FormShowsVersionDownloadsWithProgressAndUnpacksReleaseIntoWorkingPath()
        {
            string address = FreeAddress();
            using (new Stubs.UpdateServer(address, "99.0.0.0", Directory.GetFiles(Path.Combine(root, "files"))) { ChunkDelay = 5 })
            {
                DataGridView grid = new DataGridView();
                grid.Columns.Add("host", "Host");
                grid.Columns.Add("status", "Status");
                grid.Rows.Add("host-01", "");
                answers.Enqueue(DialogResult.Yes);
                DownloadForm form = new DownloadForm(MainWindow(address), new Hashtable(), false, grid, grid.Rows[0]);
                form.Show();

                Assert.True(Pump(() => Log(form).Contains("unpacked")), Log(form));
                Assert.Equal(1, asked);
                Assert.Contains("Latest version: 99.0.0.0", Log(form));
                Assert.Equal("release notes", File.ReadAllText(Working("readme.txt")));
                Assert.Equal(File.ReadAllBytes(Path.Combine(root, "files", "payload.bin")), File.ReadAllBytes(Working("payload.bin")));
                Assert.Equal(new[] { "payload.bin", "readme.txt" }, Directory.GetFileSystemEntries(Path.Combine(root, "Update")).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(100, form.Controls.OfType<ProgressBar>().Single().Value);
                Assert.Equal("Downloading update: 100%", grid.Rows[0].Cells[1].Value);
                form.Close();
            }
        }

        [Fact]
        public void ClosingDuringDownloadAsksFirstAndCancelsOnlyOnYes()
        {
            string address = FreeAddress();
            using (new Stubs.UpdateServer(address, "0.1.0.0", Directory.GetFiles(Path.Combine(root, "files"))) { ChunkDelay = 300 })
            {
                answers.Enqueue(DialogResult.Yes); // download the full release although it is older
                DownloadForm form = new DownloadForm(MainWindow(address), new Hashtable(), true);
                form.Show();
                Assert.True(Pump(() => Log(form).Contains("Downloading")), Log(form));

                answers.Enqueue(DialogResult.No);
                form.Close();
                Assert.True(Pump(() => asked == 2));
                Assert.False(form.IsDisposed);

                answers.Enqueue(DialogResult.Yes);
                form.Close();
                Assert.True(Pump(() => form.IsDisposed));
                Assert.True(Pump(() => !File.Exists(Working(Stubs.UpdateServer.ArchiveName)), 5000));
                Assert.False(File.Exists(Working("payload.bin")));
            }
        }

        [Fact]
        public void VersionCheckReportsMissingSettingUnreachableServerAndUpToDateInLog()
        {
            DownloadForm noSetting = new DownloadForm(MainWindow(null), new Hashtable());
            DownloadForm unreachable = new DownloadForm(MainWindow(FreeAddress()), new Hashtable());
            noSetting.Show();
            unreachable.Show();
            Assert.True(Pump(() => Log(noSetting).Contains("No update server is set")), Log(noSetting));
            Assert.True(Pump(() => Log(unreachable).Contains("could not be read")), Log(unreachable));

            string address = FreeAddress();
            using (new Stubs.UpdateServer(address, "0.1.0.0", Path.Combine(root, "files", "readme.txt")))
            {
                DownloadForm older = new DownloadForm(MainWindow(address), new Hashtable());
                older.Show();
                Assert.True(Pump(() => Log(older).Contains("up to date")), Log(older));
                Assert.Equal(0, asked);
                older.Close();
            }
            noSetting.Close();
            unreachable.Close();
        }

        private static DataGridView StatusGrid()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("host", "Host");
            grid.Columns.Add("status", "Status");
            grid.Rows.Add("host-01", "");
            return grid;
        }

        [Fact]
        public void GridDownloadTaskCopiesMatchingFilesAndUpdatesRowStatus()
        {
            DataGridView grid = StatusGrid();
            string target = Path.Combine(root, "copied");
            new GridDownloadTask(null, grid, grid.Rows[0], 0, "copy", Path.Combine(root, "files"), target, "*.*").Start();

            Assert.True(Pump(() => File.Exists(Path.Combine(target, "readme.txt")) && File.Exists(Path.Combine(target, "payload.bin"))
                && grid.Rows[0].Cells[1].Value is string status && status.StartsWith("Succeeded")), grid.Rows[0].Cells[1].Value as string);
            Assert.Equal(File.ReadAllBytes(Path.Combine(root, "files", "payload.bin")), File.ReadAllBytes(Path.Combine(target, "payload.bin")));
        }

        [Fact]
        public void GridDownloadTaskDownloadsUrlSourceAndReportsFailure()
        {
            string address = FreeAddress();
            using (new Stubs.UpdateServer(address, "1.0", Path.Combine(root, "files", "readme.txt")))
            {
                DataGridView grid = StatusGrid();
                string target = Path.Combine(root, "downloaded");
                new GridDownloadTask(null, grid, grid.Rows[0], 0, "get", address, target, Stubs.UpdateServer.ArchiveName).Start();
                Assert.True(Pump(() => Equals(grid.Rows[0].Cells[1].Value, "Succeeded " + Stubs.UpdateServer.ArchiveName)), grid.Rows[0].Cells[1].Value as string);
                Assert.True(new FileInfo(Path.Combine(target, Stubs.UpdateServer.ArchiveName)).Length > 0);

                new GridDownloadTask(null, grid, grid.Rows[0], 0, "get", address, target, "missing.zip").Start();
                Assert.True(Pump(() => grid.Rows[0].Cells[1].Value is string status && status.StartsWith("Failed")), grid.Rows[0].Cells[1].Value as string);
            }
        }
    }
}
