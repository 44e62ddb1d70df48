using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BatchPatch;
using Xunit;

namespace App.Tests
{
    public class ServiceTests
    {
        /// <summary>A hidden GridForm served by WCFServiceInstance.Serve on a free port, its thread pumping messages, and a ChannelFactory client.</summary>
        sealed class Service : IDisposable
        {
            internal GridForm Form;
            internal IWCFServer Client;
            internal Uri Address;
            readonly Thread ui;
            readonly ChannelFactory<IWCFServer> factory;
            volatile bool stop;

            internal Service()
            {
                Exception error = null;
                ManualResetEventSlim ready = new ManualResetEventSlim();
                ui = new Thread(() =>
                {
                    try
                    {
                        Form = new GridForm();
                        TcpListener probe = TcpListener.Create(0);
                        probe.Start();
                        Form.servicePort = ((IPEndPoint)probe.LocalEndpoint).Port;
                        probe.Stop();
                        IntPtr handle = Form.Handle;
                        Address = WCFServiceInstance.Serve(Form);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    ready.Set();
                    // Not Application.Run: under Mono, ExitThread on a second UI thread posts its quit to the first one.
                    while (error == null && !stop)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    Form?.serviceHost.Close();
                    Form?.Dispose();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.Wait();
                if (error != null) throw error;
                factory = new ChannelFactory<IWCFServer>(Binding(), new EndpointAddress(Address));
                Client = factory.CreateChannel();
            }

            internal T OnForm<T>(Func<T> read) => (T)Form.Invoke(read);

            public void Dispose()
            {
                factory.Abort();
                stop = true;
                ui.Join(30000);
            }
        }

        static NetTcpBinding Binding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            return binding;
        }

        static string Folder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>A saved grid: a "Grid" table of string columns named as the host grid's, with its schema.</summary>
        static string SaveGrid(string folder, string name, params string[] hosts)
        {
            DataTable table = new DataTable("Grid");
            table.Columns.Add("Host");
            table.Columns.Add("Status");
            foreach (string host in hosts) table.Rows.Add(host, "Pending");
            string path = Path.Combine(folder, name);
            table.WriteXml(path, XmlWriteMode.WriteSchema);
            return path;
        }

        static string[] Hosts(TextReader xml)
        {
            DataTable table = new DataTable();
            table.ReadXml(xml);
            return table.Rows.Cast<DataRow>().Select(r => (string)r["Host"]).ToArray();
        }

        [Fact]
        public void ClientAddsListsRetrievesAndRemovesGrids()
        {
            string folder = Folder();
            string first = SaveGrid(folder, "first.bps", "web01", "web02"), second = SaveGrid(folder, "second.bps", "db01");
            using (Service service = new Service())
            {
                IWCFServer client = service.Client;
                Assert.True(IPAddress.IsLoopback(IPAddress.Parse(service.Address.Host)));
                Assert.EndsWith("-" + Uri.EscapeDataString(Environment.UserName) + "/ServiceInstance", service.Address.AbsoluteUri);
                Assert.True(client.IsBPServiceInstanceRunningAndResponding());

                Assert.True(client.AddSavedBPSFileToCurrentlyRunningServiceInstance(first));
                Assert.True(client.AddSavedBPSFileToCurrentlyRunningServiceInstance(second));
                Assert.False(client.AddSavedBPSFileToCurrentlyRunningServiceInstance(Path.Combine(folder, "missing.bps")));
                Assert.Equal(new[] { first, second }, client.RetrieveAllActiveBPSFilePaths().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                Assert.Equal(new[] { "first", "second" }, service.OnForm(() => service.Form.tabControl.TabPages.Cast<TabPage>().Skip(2).Select(p => p.Text).ToArray()));

                Assert.Equal(new[] { "web01", "web02" }, Hosts(new StringReader(client.RetrieveSingleGridCopyAsXMLString(first))));
                XmlDocument all = new XmlDocument();
                all.LoadXml(client.RetrieveAllGridsCopyAsXMLString());
                XmlElement[] files = all.DocumentElement.ChildNodes.Cast<XmlElement>().ToArray();
                Assert.Equal(new[] { first, second }, files.Select(f => f.GetAttribute("Path")));
                Assert.Equal(new[] { "db01" }, Hosts(new StringReader(files[1].InnerXml)));

                Assert.True(client.RemoveSingleGridFromCurrentlyRunningServiceInstance(first));
                Assert.Equal(second, client.RetrieveAllActiveBPSFilePaths());
            }
        }

        [Fact]
        public void UnreadableDuplicateAndUnknownFilesAnswerFalseOrEmptyAndLeaveNoTab()
        {
            string folder = Folder();
            string grid = SaveGrid(folder, "grid.bps", "web01");
            string broken = Path.Combine(folder, "broken.bps");
            File.WriteAllText(broken, "not a grid");
            using (Service service = new Service())
            {
                IWCFServer client = service.Client;
                Assert.False(client.AddSavedBPSFileToCurrentlyRunningServiceInstance(broken));
                Assert.Equal(2, service.OnForm(() => service.Form.tabControl.TabCount));
                Assert.Equal("", client.RetrieveAllActiveBPSFilePaths());

                Assert.True(client.AddSavedBPSFileToCurrentlyRunningServiceInstance(grid));
                // The same file by another path is the same grid.
                string other = Path.Combine(folder, ".", "grid.bps");
                Assert.False(client.AddSavedBPSFileToCurrentlyRunningServiceInstance(other));
                Assert.Equal(new[] { "web01" }, Hosts(new StringReader(client.RetrieveSingleGridCopyAsXMLString(other))));

                Assert.Equal("", client.RetrieveSingleGridCopyAsXMLString(broken));
                Assert.False(client.RemoveSingleGridFromCurrentlyRunningServiceInstance(broken));
                Assert.True(client.RemoveSingleGridFromCurrentlyRunningServiceInstance(other));
                Assert.Equal(2, service.OnForm(() => service.Form.tabControl.TabCount));
                Assert.Equal("<BPSFiles />", client.RetrieveAllGridsCopyAsXMLString());
            }
        }

        [Fact]
        public void SilentProgramPastTheTrialSaysWhyAndEndsWithoutServing()
        {
            string exe = typeof(GridForm).Assembly.Location;
            ProcessStartInfo start = new ProcessStartInfo("faketime", "2027-02-01 mono \"" + exe + "\" -silent") { UseShellExecute = false, RedirectStandardError = true };
            start.EnvironmentVariables["HOME"] = Folder();
            start.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Error";
            using (Process process = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> errors = process.StandardError.ReadToEndAsync();
                bool ended = process.WaitForExit(60000);
                if (!ended) process.Kill();
                Assert.True(ended, "still serving past the trial");
                Assert.Contains("The trial of this unregistered copy ended on 2027-1-6-12-57. BatchPatch will close.", errors.Result);
            }
        }

        [Fact]
        public void SilentProgramServesUntilSaveAllAndShutdownSavesItsGridsAndEnds()
        {
            string folder = Folder();
            string grid = SaveGrid(folder, "grid.bps", "web01");
            string exe = typeof(GridForm).Assembly.Location, address;
            using (GridForm form = new GridForm())
            {
                address = string.Format(form.endpointAddress1 + form.endpointSuffix1, "localhost", 9776);
            }
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "-silent") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = folder; // settings of its own: none, so the default port
            using (Process process = Process.Start(start))
            using (ChannelFactory<IWCFServer> factory = new ChannelFactory<IWCFServer>(Binding(), new EndpointAddress(address)))
            {
                try
                {
                    IWCFServer client = null;
                    for (int i = 0; i < 120 && client == null; i++)
                    {
                        try
                        {
                            client = factory.CreateChannel();
                            client.IsBPServiceInstanceRunningAndResponding();
                        }
                        catch (Exception e) when (e is CommunicationException || e is SocketException)
                        {
                            client = null;
                            Thread.Sleep(500);
                        }
                    }
                    Assert.True(client.AddSavedBPSFileToCurrentlyRunningServiceInstance(grid));
                    client.SaveAllAndShutdownApplication();
                    Assert.True(process.WaitForExit(30000));
                    DataTable saved = new DataTable();
                    saved.ReadXml(grid);
                    Assert.True(saved.Columns.Count > 2, "saved by the program's Save: every column of its grid");
                    Assert.Equal(new[] { "web01" }, Hosts(new StringReader(File.ReadAllText(grid))));
                }
                finally
                {
                    if (!process.HasExited) process.Kill();
                }
            }
        }
    }
}
