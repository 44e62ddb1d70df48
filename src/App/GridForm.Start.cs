namespace App
{
    public sealed partial class GridForm
    {
        internal System.Windows.Forms.DataGridView mainGrid, historyGrid, gridView;
        internal GridRow activeTemplate, defaultTemplate;
        internal System.Collections.Generic.List<GridRow> templates;
        internal System.Collections.Generic.Dictionary<System.Windows.Forms.TabPage, System.Drawing.Color> tabColors;
        internal int tabCounter, optionValue1, optionValue2, optionValue3, optionValue4, optionValue5, optionValue6, optionValue7, optionValue8,
            optionValue9, optionValue10, optionValue11, optionValue12, optionValue13, optionValue14, optionValue15, optionValue16, optionValue17,
            optionValue18, optionValue19, optionValue20, optionValue21, optionValue22, optionValue23, optionValue24, optionValue25, optionValue26,
            servicePort;
        internal string currentFilePath, templateText1, templateText2, templateText3, templateText4, templateText5, templateText6, templateText7,
            statusText, appDataFolder1, appDataFolder2, endpointAddress1, endpointAddress2, endpointName, endpointAddress3, endpointSuffix1,
            endpointSuffix2, optionText1, registrationText, optionText2, optionText3, optionText4, optionText5, optionText6, optionText7,
            appDataFolder3, optionText8, optionText9, optionText10, optionText11, optionText12, optionText13, optionText14, optionText15,
            optionText16, optionText17, optionText18, optionText19, optionText20, optionText21, optionText22, optionText23, optionText24,
            optionText25, optionText26, optionText27, optionText28, optionText29, optionText30, optionText31, optionText32, appDataFolder4,
            optionText33, optionText34, optionText35, optionText36, optionText37, optionText38, optionText39, presetText1, presetText2, presetText3,
            presetText4, presetText5, presetText6, presetText7, presetText8, presetText9, presetText10, presetText11, presetText12, presetText13,
            presetText14, presetText15, presetText16, presetText17, presetText18, presetText19, dateText1, dateText2, optionText40, optionText41,
            optionText42, presetText20, presetText21, appDataFolder5, appDataFolder6, optionText43, appDataFolder7, appDataFolder8, appDataFolder9,
            appDataFolder10, appDataFolder11, optionText44, optionText45, columnIndexMap, initialColumnIndexMap, buildStamp, columnOrderText,
            updateServerUrl;
        internal System.Collections.Stack undoStack;
        internal System.Windows.Forms.TabPage mainTab, historyTab;
        internal System.Windows.Forms.ContextMenuStrip tabContextMenu, component5;
        internal System.Windows.Forms.ToolStripMenuItem tabMenuItem1, tabMenuItem2, tabMenuItem3, tabMenuItem4, tabMenuItem5, tabMenuItem6,
            tabMenuItem7;
        internal byte[] buffer;
        internal System.Collections.Hashtable sharedState;
        internal bool settingEnabled, optionFlag1, optionFlag2, optionFlag3, optionFlag4, optionFlag5, optionFlag6, optionFlag7, optionFlag8,
            optionFlag9, optionFlag10, optionFlag11, optionFlag12, optionFlag13, optionFlag14, optionFlag15, optionFlag16, runFirstBackgroundTask,
            runSecondBackgroundTask, optionFlag17, optionFlag18, optionFlag19, optionFlag20, optionFlag21, optionFlag22, optionFlag23, optionFlag24,
            optionFlag25, optionFlag26, optionFlag27, optionFlag28, optionFlag29, optionFlag30, childWindow, settingOverridden, gridOptionActive,
            firstRegistrationFlag, secondRegistrationFlag;
        internal System.Collections.Generic.List<string> textList1, textList2, textList3, textList4, textList5, textList6, textList7, columnList1,
            columnList2, columnList3, columnList4, textList8;
        internal object syncLock1, syncLock2, syncLock3, syncLock4, syncLock5, syncLock6;
        internal System.ServiceModel.ServiceHost serviceHost;
        private TabControlWindow tabWindow;
        internal System.Drawing.Size windowSize1, windowSize2;
        internal System.Security.SecureString secureText1, secureText2, secureText3, secureText4;
        internal GridColumn selectedColumn;
        internal System.TimeSpan retryInterval;
        internal string[] entryNames;
        internal System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> pairList1, pairList2, pairList3, pairList4,
            pairList5, pairList6, pairList7, pairList8, pairList9, pairList10;
        internal System.Net.Mail.MailAddressCollection mailRecipients;
        internal BatchPatch.eventLogTimeIncrement eventLogIncrement;
        internal System.Security.Principal.WindowsIdentity currentIdentity;
        internal System.Drawing.Color themeColor1, themeColor2, themeColor3, themeColor4, themeColor5, themeColor6, themeColor7;
        internal System.ComponentModel.BackgroundWorker component1, component2, component3, component4, component6, component7, component8,
            component9, component10, component11, component12, component13, component14, component15, component16, component17, component18,
            component19, component20;
        internal System.Windows.Forms.Timer refreshTimer;
        internal System.Windows.Forms.DataGridViewCellStyle highlightStyle1, highlightStyle2, highlightStyle3, highlightStyle4;
        internal System.Drawing.Font gridFont;
        internal System.Windows.Forms.TabControl tabControl;
        internal System.Windows.Forms.NotifyIcon notifyIcon;
        internal System.Windows.Forms.Panel floatingPanel;

        /// <summary>HKCU key of the user's settings (Registration, UpdateServerUrl, ServicePort, ColumnOrder, AutoSizeColumns).</summary>
        internal const string SettingsKey = @"Software\BatchPatch";

        /// <summary>The program's data folder (local application data).</summary>
        internal string DataFolder => appDataFolder1;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            tabControl = new System.Windows.Forms.TabControl();
            gridView = new System.Windows.Forms.DataGridView();
            notifyIcon = new System.Windows.Forms.NotifyIcon();
            floatingPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)historyGrid).BeginInit();
            SuspendLayout();
            gridView.Name = "gridView";
            gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridView.Tag = new System.Collections.Hashtable();
            gridView.DefaultValuesNeeded += (sender, e) => activeTemplate.Apply(e.Row);
            historyGrid.Name = "historyGrid";
            historyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            historyGrid.ReadOnly = true;
            historyGrid.AllowUserToAddRows = false;
            historyGrid.Tag = new System.Collections.Hashtable();
            mainTab.Name = "mainTab";
            mainTab.Text = "Hosts";
            mainTab.Controls.Add(gridView);
            historyTab.Name = "historyTab";
            historyTab.Text = "History";
            historyTab.Controls.Add(historyGrid);
            tabControl.Name = "tabControl";
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.Controls.Add(mainTab);
            tabControl.Controls.Add(historyTab);
            floatingPanel.Name = "floatingPanel";
            floatingPanel.Visible = false;
            notifyIcon.Text = "BatchPatch";
            notifyIcon.DoubleClick += (sender, e) => { Show(); WindowState = System.Windows.Forms.FormWindowState.Normal; Activate(); };
            Controls.Add(floatingPanel);
            Controls.Add(tabControl);
            Name = "GridForm";
            Text = "BatchPatch";
            ClientSize = windowSize1;
            MinimumSize = windowSize2;
            FormClosed += (sender, e) => notifyIcon.Dispose();
            columnOrderText = string.Join(ResourceIds.GetString(96742), System.Linq.Enumerable.Range(0, columnList1.Count + columnList3.Count));
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)historyGrid).EndInit();
            ResumeLayout(false);
        }

        /// <summary>New host rows start as pending.</summary>
        private GridRow CreateDefaultTemplate()
        {
            GridRow template = new GridRow();
            template.Name = templateText1;
            template.Values[ResourceIds.GetString(277022)] = RowStatus.Pending.ToString();
            return template;
        }

        /// <summary>Host grid: the columns of columnList1, then those of columnList3 hidden; columnList4 shows dates; history grid: columnList2.</summary>
        private void InitializeLayout()
        {
            gridView.Columns.Clear();
            foreach (string name in columnList1)
            {
                gridView.Columns.Add(name, name);
            }
            foreach (string name in columnList3)
            {
                gridView.Columns[gridView.Columns.Add(name, name)].Visible = false;
            }
            foreach (string name in columnList4)
            {
                gridView.Columns[name].DefaultCellStyle.Format = ResourceIds.GetString(65566);
            }
            historyGrid.Columns.Clear();
            foreach (string name in columnList2)
            {
                historyGrid.Columns.Add(name, name);
            }
            foreach (System.Windows.Forms.DataGridView grid in new[] { gridView, historyGrid })
            {
                System.Collections.Hashtable settings = (System.Collections.Hashtable)grid.Tag;
                if (!settings.ContainsKey(ResourceIds.GetString(56796)))
                {
                    settings[ResourceIds.GetString(56796)] = bool.FalseString;
                }
            }
        }

        /// <summary>An administrator's policy (HKLM) may fix whether logging is on; settingOverridden tells whether it does.</summary>
        private bool CheckSetting()
        {
            object value = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\BatchPatch", "LoggingEnabled", null);
            settingOverridden = value != null;
            return settingOverridden && System.Convert.ToInt32(value) != 0;
        }

        internal void LoadSettings()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                if (key == null)
                {
                    return;
                }
                registrationText = System.Convert.ToString(key.GetValue("Registration", registrationText));
                updateServerUrl = System.Convert.ToString(key.GetValue("UpdateServerUrl", updateServerUrl));
                servicePort = System.Convert.ToInt32(key.GetValue("ServicePort", servicePort));
                columnIndexMap = System.Convert.ToString(key.GetValue("ColumnOrder", columnIndexMap));
                gridOptionActive = System.Convert.ToInt32(key.GetValue("AutoSizeColumns", gridOptionActive ? 1 : 0)) != 0;
            }
        }

        private static bool ContainsFlag(string flag, string text)
        {
            return text.IndexOf(flag, System.StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Makes the data folder and fills the history tab from its log (lines of tab-separated cells).</summary>
        internal void LoadData()
        {
            System.IO.Directory.CreateDirectory(DataFolder);
            string history = System.IO.Path.Combine(appDataFolder3, "history.log");
            if (!System.IO.File.Exists(history))
            {
                return;
            }
            foreach (string line in System.IO.File.ReadAllLines(history))
            {
                historyGrid.Rows.Add(line.Split('\t'));
            }
        }

        internal void ShowError(string message)
        {
            if (StartupOptions.IsSilent)
            {
                System.Diagnostics.Trace.TraceError(message);
                return;
            }
            MessageDialogs.Show(message, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>Puts the host grid's columns (in the order InitializeLayout made them) at the display index columnIndexMap gives each,
        /// or in the initial order when the map does not fit. They are re-added in display order with their display index set while detached: Mono's setter on an attached column reorders unreliably.</summary>
        internal void ApplyLayout()
        {
            char separator = ResourceIds.GetString(96742)[0];
            string[] map = columnIndexMap.Split(separator);
            int position;
            if (map.Length != gridView.Columns.Count || !System.Array.TrueForAll(map, text => int.TryParse(text, out position)))
            {
                map = initialColumnIndexMap.Split(separator);
            }
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>(columnList1);
            names.AddRange(columnList3);
            System.Windows.Forms.DataGridViewColumn[] columns = names.ConvertAll(name => gridView.Columns[name]).ToArray();
            System.Array.Sort(System.Array.ConvertAll(map, int.Parse), columns);
            gridView.Columns.Clear();
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].DisplayIndex = i;
            }
            gridView.Columns.AddRange(columns);
        }

        internal void ApplyColor(System.Drawing.Color color)
        {
            gridView.BackgroundColor = color;
            historyGrid.BackgroundColor = color;
            floatingPanel.BackColor = color;
        }

        private void InitializeTabs()
        {
            tabControl.SelectedTab = mainTab;
            tabControl.ShowToolTips = true;
            tabWindow = new TabControlWindow(tabControl);
            notifyIcon.Visible = !StartupOptions.IsSilent && !childWindow;
        }

        /// <summary>Applies the settings in the grid's Tag: AutoSizeColumns (ResourceIds 56796).</summary>
        internal void ApplyGridSetting(System.Windows.Forms.DataGridView grid)
        {
            System.Collections.Hashtable settings = (System.Collections.Hashtable)grid.Tag;
            grid.AutoSizeColumnsMode = bool.Parse((string)settings[ResourceIds.GetString(56796)]) ? System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells : System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
        }

        private static System.Drawing.Icon ExtractIcon(string path)
        {
            return System.Drawing.Icon.ExtractAssociatedIcon(path);
        }

        internal static System.Drawing.Icon LoadIcon(string name)
        {
            try
            {
                return ExtractIcon(name) ?? System.Drawing.SystemIcons.Application;
            }
            catch (System.Exception)
            {
                return System.Drawing.SystemIcons.Application;
            }
        }

        /// <summary>Deletes temporary files older than optionValue12 days.</summary>
        private void RunSecondBackgroundTask()
        {
            System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(appDataFolder4);
            if (!folder.Exists)
            {
                return;
            }
            foreach (System.IO.FileInfo file in folder.GetFiles())
            {
                if (file.LastWriteTime < System.DateTime.Now.AddDays(-optionValue12))
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (System.IO.IOException)
                    {
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                    }
                }
            }
        }

        /// <summary>Tells the user that the trial has ended; the constructor then ends the program.</summary>
        private void OnStampMismatch()
        {
            MessageDialogs.Show(TrialEndedText, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        internal string TrialEndedText => "The trial of this unregistered copy ended on " + buildStamp + ". BatchPatch will close.";

        // Checks the update server at start (when runFirstBackgroundTask is on) and opens DownloadForm when a newer release is there.
        private void RunFirstBackgroundTask()
        {
            string server = updateServerUrl;
            if (string.IsNullOrEmpty(server))
            {
                return;
            }
            System.Collections.Hashtable info;
            try
            {
                info = UpdateCheck.Read(server);
            }
            catch (System.Exception ex) when (ex is System.Net.WebException || ex is System.UriFormatException)
            {
                return; // the check at start stays quiet; the update form reports what it cannot read
            }
            if (!UpdateCheck.IsNewer(info))
            {
                return;
            }
            while (!IsHandleCreated && !IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
            if (!IsDisposed)
            {
                BeginInvoke(new System.Windows.Forms.MethodInvoker(() => new DownloadForm(this, info).Show(this)));
            }
        }
    }
}
