namespace App
{
    /// <summary>The -silent instance's IWCFServer: each .bps file it is given is a grid tab of the running form.</summary>
    public sealed class WCFServiceInstance : BatchPatch.IWCFServer
    {
        /// <summary>The form whose grids the service works on; set by Serve.</summary>
        internal static GridForm Form;

        /// <summary>Adds the IWCFServer endpoint (NetTcp, endpointAddress1 + endpointSuffix1 on the ServiceHost setting's IPv4 address, default localhost, and servicePort, default 9776) to the form's serviceHost and opens it.</summary>
        internal static System.Uri Serve(GridForm form)
        {
            Form = form;
            string host = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\" + GridForm.SettingsKey, "ServiceHost", null) ?? "localhost");
            System.Net.IPAddress ip = System.Array.Find(System.Net.Dns.GetHostAddresses(host), a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            System.Uri address = new System.Uri(string.Format(form.endpointAddress1 + form.endpointSuffix1, ip, form.servicePort > 0 ? form.servicePort : 9776));
            form.serviceHost.AddServiceEndpoint(typeof(BatchPatch.IWCFServer), new System.ServiceModel.NetTcpBinding(System.ServiceModel.SecurityMode.None), address);
            form.serviceHost.Open();
            return address;
        }

        private static T OnForm<T>(System.Func<T> work)
        {
            return (T)Form.Invoke(work);
        }

        public void SaveAllAndShutdownApplication()
        {
            OnForm(() =>
            {
                GridForm.ServiceGrids.SaveAll(Form);
                System.Windows.Forms.Application.ExitThread();
                return true;
            });
        }

        public bool IsBPServiceInstanceRunningAndResponding()
        {
            return OnForm(() => !Form.IsDisposed);
        }

        public bool AddSavedBPSFileToCurrentlyRunningServiceInstance(string fullFilePath)
        {
            return OnForm(() => GridForm.ServiceGrids.Add(Form, fullFilePath));
        }

        public string RetrieveSingleGridCopyAsXMLString(string savedFilePath)
        {
            return OnForm(() => GridForm.ServiceGrids.GridXml(Form, savedFilePath));
        }

        public string RetrieveAllGridsCopyAsXMLString()
        {
            return OnForm(() => GridForm.ServiceGrids.AllGridsXml(Form));
        }

        public bool RemoveSingleGridFromCurrentlyRunningServiceInstance(string savedFilePath)
        {
            return OnForm(() => GridForm.ServiceGrids.Remove(Form, savedFilePath));
        }

        /// <summary>The .bps paths of the grids, one a line.</summary>
        public string RetrieveAllActiveBPSFilePaths()
        {
            return OnForm(() => string.Join(System.Environment.NewLine, System.Linq.Enumerable.Select(GridForm.ServiceGrids.Pages(Form), page => (string)page.Tag)));
        }

        public void ServiceInstanceLoadSpecificSettingsFromRegistry()
        {
            OnForm(() => { Form.LoadSettings(); return true; });
        }

        public string ServiceInstanceGetVersionBuildNumber()
        {
            return typeof(WCFServiceInstance).Assembly.GetName().Version.Build.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public sealed partial class GridForm
    {
        /// <summary>The service's grids: tabs whose Tag is the full path of their .bps file, worked on through the Save/Load/Close commands.</summary>
        internal static class ServiceGrids
        {
            internal static System.Collections.Generic.IEnumerable<System.Windows.Forms.TabPage> Pages(GridForm form)
            {
                return System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<System.Windows.Forms.TabPage>(form.tabControl.TabPages), page => page.Tag is string);
            }

            private static System.Windows.Forms.TabPage Find(GridForm form, string path)
            {
                return System.Linq.Enumerable.FirstOrDefault(Pages(form), page => string.Equals((string)page.Tag, System.IO.Path.GetFullPath(path), System.StringComparison.OrdinalIgnoreCase));
            }

            private static System.Windows.Forms.DataGridView Grid(System.Windows.Forms.TabPage page)
            {
                return System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Windows.Forms.DataGridView>(page.Controls));
            }

            internal static bool Add(GridForm form, string path)
            {
                if (!System.IO.File.Exists(path) || Find(form, path) != null)
                {
                    return false;
                }
                form.AddGridTab(null);
                System.Windows.Forms.TabPage page = form.tabControl.SelectedTab;
                try
                {
                    form.currentFilePath = System.IO.Path.GetFullPath(path);
                    new ActionMenuScope { Owner = form, Grid = Grid(page) }.Load();
                }
                catch (System.Exception)
                {
                    new ActionMenuScope { Owner = form, Grid = Grid(page) }.Close();
                    return false;
                }
                page.Text = System.IO.Path.GetFileNameWithoutExtension(path);
                page.Tag = form.currentFilePath;
                return true;
            }

            internal static void SaveAll(GridForm form)
            {
                foreach (System.Windows.Forms.TabPage page in Pages(form))
                {
                    form.currentFilePath = (string)page.Tag;
                    new ActionMenuScope { Owner = form, Grid = Grid(page) }.Save();
                }
            }

            internal static string GridXml(GridForm form, string path)
            {
                System.Windows.Forms.TabPage page = Find(form, path);
                if (page == null)
                {
                    return "";
                }
                System.IO.StringWriter text = new System.IO.StringWriter();
                GridTable(Grid(page)).WriteXml(text, System.Data.XmlWriteMode.WriteSchema);
                return text.ToString();
            }

            /// <summary>&lt;BPSFiles&gt; holding a &lt;BPSFile Path="..."&gt; with each grid's .bps XML.</summary>
            internal static string AllGridsXml(GridForm form)
            {
                System.IO.StringWriter text = new System.IO.StringWriter();
                using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(text, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    writer.WriteStartElement("BPSFiles");
                    foreach (System.Windows.Forms.TabPage page in Pages(form))
                    {
                        writer.WriteStartElement("BPSFile");
                        writer.WriteAttributeString("Path", (string)page.Tag);
                        GridTable(Grid(page)).WriteXml(writer, System.Data.XmlWriteMode.WriteSchema);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                return text.ToString();
            }

            internal static bool Remove(GridForm form, string path)
            {
                System.Windows.Forms.TabPage page = Find(form, path);
                if (page == null)
                {
                    return false;
                }
                new ActionMenuScope { Owner = form, Grid = Grid(page) }.Close();
                return true;
            }
        }
    }
}
