/*
 * Builds the whole starting state of GridForm in one constructor, and the order of its steps
 * matters. It first fills fields from ConfigLookup integers and ResourceIds strings, including
 * folder paths, address strings, column lists, theme colours and worker objects, and only then
 * calls InitializeComponent. After that it builds a column index map from columnOrderText, sets up
 * the grid and row templates, and works out a build stamp from the assembly version. Next it loads
 * settings and data, applies layout and colour, checks the stamp and builds the tabs. It then
 * starts optional background threads unless the app runs silently or as a child window. Last, it
 * writes a setting into the grid's Tag hashtable and creates four highlight cell styles.
 */
namespace App
{
    public sealed partial class GridForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// With these attributes the debugger steps over this constructor by default, so
        /// breakpoints in the methods it calls are needed to stop inside startup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        public GridForm(bool isChildWindow = false)
        {
            // Placeholder grid; later in the constructor mainGrid is set to gridView, and this
            // instance is no longer referenced by mainGrid.
            mainGrid = new System.Windows.Forms.DataGridView();
            // Both templates are replaced later in the constructor by the object from
            // CreateDefaultTemplate.
            activeTemplate = new GridRow();
            defaultTemplate = new GridRow();
            templates = new System.Collections.Generic.List<GridRow>();
            tabColors = new System.Collections.Generic.Dictionary<System.Windows.Forms.TabPage, System.Drawing.Color>();
            tabCounter = ConfigLookup.GetInt32(89772);
            currentFilePath = "";
            // A non-generic Stack, so items come back as object and must be cast when popped.
            undoStack = new System.Collections.Stack();
            mainTab = new System.Windows.Forms.TabPage();
            historyTab = new System.Windows.Forms.TabPage();
            historyGrid = new System.Windows.Forms.DataGridView();
            tabContextMenu = new System.Windows.Forms.ContextMenuStrip();
            // Each of the seven tab menu items takes its caption from a resource string when it is
            // created.
            tabMenuItem1 = new System.Windows.Forms.ToolStripMenuItem(ResourceIds.GetString(434404));
            tabMenuItem2 = new System.Windows.Forms.ToolStripMenuItem(ResourceIds.GetString(434423));
            tabMenuItem3 = new System.Windows.Forms.ToolStripMenuItem(ResourceIds.GetString(434456));
            tabMenuItem4 = new System.Windows.Forms.ToolStripMenuItem(ResourceIds.GetString(434493));
            tabMenuItem5 = new System.Windows.Forms.ToolStripMenuItem(ResourceIds.GetString(434550));
            tabMenuItem6 = new System.Windows.Forms.ToolStripMenuItem(ResourceIds.GetString(434609));
            tabMenuItem7 = new System.Windows.Forms.ToolStripMenuItem(ResourceIds.GetString(434676));
            templateText1 = ResourceIds.GetString(434689);
            templateText2 = ResourceIds.GetString(474583);
            templateText3 = ResourceIds.GetString(480567);
            templateText4 = ResourceIds.GetString(486551);
            templateText5 = ResourceIds.GetString(492535);
            templateText6 = ResourceIds.GetString(498519);
            templateText7 = ResourceIds.GetString(504503);
            // The buffer size comes from config; a negative value would make the array creation
            // throw an OverflowException.
            buffer = new byte[ConfigLookup.GetInt32(89776)];
            sharedState = new System.Collections.Hashtable();
            statusText = "";
            settingEnabled = ConfigLookup.GetInt32(89780) != 0;
            textList1 = new System.Collections.Generic.List<string>();
            syncLock1 = new object();
            syncLock2 = new object();
            // A config integer is cast to SpecialFolder. GetFolderPath throws ArgumentException
            // for a value that is not a member of that enum, and Path.Combine then adds a resource
            // subfolder name.
            appDataFolder1 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(89784)), ResourceIds.GetString(510487));
            appDataFolder2 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(89788)), ResourceIds.GetString(510487));
            // Creating a ServiceHost with no base addresses does not start listening; nothing
            // listens until Open is called.
            serviceHost = new System.ServiceModel.ServiceHost(typeof(WCFServiceInstance), System.Array.Empty<System.Uri>());
            // The array length and the slot each part goes into both come from config, so a slot
            // index at or above the length throws IndexOutOfRangeException. Slots that are not
            // written keep whatever CreateStringArray put there.
            string[] addressParts1 = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(89792));
            addressParts1[ConfigLookup.GetInt32(89796)] = ResourceIds.GetString(510572);
            // The domain and user names are escaped with Uri.EscapeDataString, so characters such
            // as spaces or slashes inside them cannot split the joined address.
            addressParts1[ConfigLookup.GetInt32(89800)] = System.Uri.EscapeDataString(System.Environment.UserDomainName);
            addressParts1[ConfigLookup.GetInt32(89804)] = ResourceIds.GetString(56338);
            addressParts1[ConfigLookup.GetInt32(89808)] = System.Uri.EscapeDataString(System.Environment.UserName);
            addressParts1[ConfigLookup.GetInt32(89812)] = ResourceIds.GetString(54817);
            endpointAddress1 = StringListBuilder.Concat(addressParts1);
            // Uses the same resource strings as the first address; only the config slot indices
            // differ in code.
            string[] addressParts2 = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(89816));
            addressParts2[ConfigLookup.GetInt32(89820)] = ResourceIds.GetString(510572);
            addressParts2[ConfigLookup.GetInt32(89824)] = System.Uri.EscapeDataString(System.Environment.UserDomainName);
            addressParts2[ConfigLookup.GetInt32(89828)] = ResourceIds.GetString(56338);
            addressParts2[ConfigLookup.GetInt32(89832)] = System.Uri.EscapeDataString(System.Environment.UserName);
            addressParts2[ConfigLookup.GetInt32(89836)] = ResourceIds.GetString(54817);
            endpointAddress2 = StringListBuilder.Concat(addressParts2);
            endpointName = "";
            // Built like the two addresses above, but with a different leading resource string.
            string[] addressParts3 = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(89840));
            addressParts3[ConfigLookup.GetInt32(89844)] = ResourceIds.GetString(510655);
            addressParts3[ConfigLookup.GetInt32(89848)] = System.Uri.EscapeDataString(System.Environment.UserDomainName);
            addressParts3[ConfigLookup.GetInt32(89852)] = ResourceIds.GetString(56338);
            addressParts3[ConfigLookup.GetInt32(89856)] = System.Uri.EscapeDataString(System.Environment.UserName);
            addressParts3[ConfigLookup.GetInt32(89860)] = ResourceIds.GetString(54817);
            endpointAddress3 = StringListBuilder.Concat(addressParts3);
            endpointSuffix1 = ResourceIds.GetString(510692);
            endpointSuffix2 = ResourceIds.GetString(510735);
            optionFlag1 = ConfigLookup.GetInt32(89864) != 0;
            optionFlag2 = ConfigLookup.GetInt32(89868) != 0;
            optionFlag3 = ConfigLookup.GetInt32(89872) != 0;
            optionValue1 = ConfigLookup.GetInt32(89876);
            optionText1 = ResourceIds.GetString(64919);
            optionValue2 = ConfigLookup.GetInt32(89880);
            registrationText = "";
            optionFlag4 = ConfigLookup.GetInt32(89884) != 0;
            optionFlag5 = ConfigLookup.GetInt32(89888) != 0;
            optionFlag6 = ConfigLookup.GetInt32(89892) != 0;
            optionText2 = ResourceIds.GetString(95264);
            optionValue3 = ConfigLookup.GetInt32(89896);
            optionFlag7 = ConfigLookup.GetInt32(89900) != 0;
            optionText3 = "";
            optionValue4 = ConfigLookup.GetInt32(89904);
            optionValue5 = ConfigLookup.GetInt32(89908);
            textList2 = new System.Collections.Generic.List<string>();
            optionFlag8 = ConfigLookup.GetInt32(89912) != 0;
            optionFlag9 = ConfigLookup.GetInt32(89916) != 0;
            optionFlag10 = ConfigLookup.GetInt32(89920) != 0;
            optionFlag11 = ConfigLookup.GetInt32(89924) != 0;
            optionFlag12 = ConfigLookup.GetInt32(89928) != 0;
            optionFlag13 = ConfigLookup.GetInt32(89932) != 0;
            optionFlag14 = ConfigLookup.GetInt32(89936) != 0;
            optionValue6 = ConfigLookup.GetInt32(89940);
            optionFlag15 = ConfigLookup.GetInt32(89944) != 0;
            optionValue7 = ConfigLookup.GetInt32(89948);
            optionFlag16 = ConfigLookup.GetInt32(89952) != 0;
            optionText4 = ResourceIds.GetString(510794);
            windowSize1 = new System.Drawing.Size(ConfigLookup.GetInt32(89956), ConfigLookup.GetInt32(89960));
            windowSize2 = new System.Drawing.Size(ConfigLookup.GetInt32(89964), ConfigLookup.GetInt32(89968));
            optionValue8 = ConfigLookup.GetInt32(89972);
            optionValue9 = ConfigLookup.GetInt32(89976);
            optionValue10 = ConfigLookup.GetInt32(89980);
            optionValue11 = ConfigLookup.GetInt32(89984);
            optionValue12 = ConfigLookup.GetInt32(89988);
            runFirstBackgroundTask = ConfigLookup.GetInt32(89992) != 0;
            runSecondBackgroundTask = ConfigLookup.GetInt32(89996) != 0;
            optionText5 = ResourceIds.GetString(51805);
            optionFlag17 = ConfigLookup.GetInt32(90000) != 0;
            // Wrapping each text in a NetworkCredential and reading SecurePassword turns the plain
            // string into a SecureString.
            secureText1 = new System.Net.NetworkCredential(string.Empty, ResourceIds.GetString(510823)).SecurePassword;
            secureText2 = new System.Net.NetworkCredential(string.Empty, ResourceIds.GetString(510912)).SecurePassword;
            secureText3 = new System.Net.NetworkCredential(string.Empty, ResourceIds.GetString(511042)).SecurePassword;
            optionValue13 = ConfigLookup.GetInt32(90004);
            optionFlag18 = ConfigLookup.GetInt32(90008) != 0;
            // An unchecked enum cast; any config integer is accepted, even one outside the
            // GridColumn members.
            selectedColumn = (GridColumn)ConfigLookup.GetInt32(90012);
            optionText6 = "";
            optionText7 = "";
            optionFlag19 = ConfigLookup.GetInt32(90016) != 0;
            optionValue14 = ConfigLookup.GetInt32(90020);
            // The config integer is read as whole seconds.
            retryInterval = System.TimeSpan.FromSeconds(ConfigLookup.GetInt32(90024));
            optionFlag20 = ConfigLookup.GetInt32(90028) != 0;
            optionValue15 = ConfigLookup.GetInt32(90032);
            optionFlag21 = ConfigLookup.GetInt32(90036) != 0;
            optionFlag22 = ConfigLookup.GetInt32(90040) != 0;
            optionValue16 = ConfigLookup.GetInt32(90044);
            optionFlag23 = ConfigLookup.GetInt32(90048) != 0;
            optionValue17 = ConfigLookup.GetInt32(90052);
            optionValue18 = ConfigLookup.GetInt32(90056);
            // Three resource strings go into config-chosen slots of a config-sized array, and the
            // array itself is kept as entryNames.
            string[] entries = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(90060));
            entries[ConfigLookup.GetInt32(90064)] = ResourceIds.GetString(141560);
            entries[ConfigLookup.GetInt32(90068)] = ResourceIds.GetString(161569);
            entries[ConfigLookup.GetInt32(90072)] = ResourceIds.GetString(141461);
            entryNames = entries;
            pairList1 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList2 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList3 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList4 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList5 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList6 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList7 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList8 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList9 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            pairList10 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            textList3 = new System.Collections.Generic.List<string>();
            textList4 = new System.Collections.Generic.List<string>();
            textList5 = new System.Collections.Generic.List<string>();
            textList6 = new System.Collections.Generic.List<string>();
            textList7 = new System.Collections.Generic.List<string>();
            appDataFolder3 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90076)), ResourceIds.GetString(511172));
            optionText8 = ResourceIds.GetString(511253);
            optionValue19 = ConfigLookup.GetInt32(90080);
            optionFlag24 = ConfigLookup.GetInt32(90084) != 0;
            optionFlag25 = ConfigLookup.GetInt32(90088) != 0;
            optionText9 = "";
            optionText10 = "";
            optionValue20 = ConfigLookup.GetInt32(90092);
            optionText11 = "";
            optionValue21 = ConfigLookup.GetInt32(90096);
            optionText12 = "";
            optionText13 = ResourceIds.GetString(511292);
            optionText14 = ResourceIds.GetString(236545);
            optionText15 = ResourceIds.GetString(236545);
            mailRecipients = new System.Net.Mail.MailAddressCollection();
            optionFlag26 = ConfigLookup.GetInt32(90100) != 0;
            optionFlag27 = ConfigLookup.GetInt32(90104) != 0;
            optionValue22 = ConfigLookup.GetInt32(90108);
            optionValue23 = ConfigLookup.GetInt32(90112);
            eventLogIncrement = (BatchPatch.eventLogTimeIncrement)ConfigLookup.GetInt32(90116);
            optionText16 = ResourceIds.GetString(511363);
            optionText17 = ResourceIds.GetString(511448);
            optionText18 = "";
            optionText19 = "";
            optionText20 = "";
            optionValue24 = ConfigLookup.GetInt32(90120);
            // Twenty entries are written into this array. The List constructor at the end copies
            // it, so later list changes do not touch the array.
            string[] columns1 = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(90124));
            columns1[ConfigLookup.GetInt32(90128)] = ResourceIds.GetString(275307);
            columns1[ConfigLookup.GetInt32(90132)] = ResourceIds.GetString(275455);
            columns1[ConfigLookup.GetInt32(90136)] = ResourceIds.GetString(276158);
            columns1[ConfigLookup.GetInt32(90140)] = ResourceIds.GetString(89723);
            columns1[ConfigLookup.GetInt32(90144)] = ResourceIds.GetString(277022);
            columns1[ConfigLookup.GetInt32(90148)] = ResourceIds.GetString(125676);
            columns1[ConfigLookup.GetInt32(90152)] = ResourceIds.GetString(125742);
            columns1[ConfigLookup.GetInt32(90156)] = ResourceIds.GetString(89760);
            columns1[ConfigLookup.GetInt32(90160)] = ResourceIds.GetString(277808);
            columns1[ConfigLookup.GetInt32(90164)] = ResourceIds.GetString(277900);
            columns1[ConfigLookup.GetInt32(90168)] = ResourceIds.GetString(279993);
            columns1[ConfigLookup.GetInt32(90172)] = ResourceIds.GetString(280151);
            columns1[ConfigLookup.GetInt32(90176)] = ResourceIds.GetString(280311);
            columns1[ConfigLookup.GetInt32(90180)] = ResourceIds.GetString(276443);
            columns1[ConfigLookup.GetInt32(90184)] = ResourceIds.GetString(279702);
            columns1[ConfigLookup.GetInt32(90188)] = ResourceIds.GetString(277555);
            columns1[ConfigLookup.GetInt32(90192)] = ResourceIds.GetString(276322);
            columns1[ConfigLookup.GetInt32(90196)] = ResourceIds.GetString(280472);
            columns1[ConfigLookup.GetInt32(90200)] = ResourceIds.GetString(279550);
            columns1[ConfigLookup.GetInt32(90204)] = ResourceIds.GetString(280579);
            columnList1 = new System.Collections.Generic.List<string>(columns1);
            // Four entries; 275622 and 214765 also appear in the third list.
            string[] columns2 = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(90208));
            columns2[ConfigLookup.GetInt32(90212)] = ResourceIds.GetString(89627);
            columns2[ConfigLookup.GetInt32(90216)] = ResourceIds.GetString(89908);
            columns2[ConfigLookup.GetInt32(90220)] = ResourceIds.GetString(275622);
            columns2[ConfigLookup.GetInt32(90224)] = ResourceIds.GetString(214765);
            columnList2 = new System.Collections.Generic.List<string>(columns2);
            // Twenty-nine entries, built the same way as the first list.
            string[] columns3 = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(90228));
            columns3[ConfigLookup.GetInt32(90232)] = ResourceIds.GetString(275622);
            columns3[ConfigLookup.GetInt32(90236)] = ResourceIds.GetString(276545);
            columns3[ConfigLookup.GetInt32(90240)] = ResourceIds.GetString(276615);
            columns3[ConfigLookup.GetInt32(90244)] = ResourceIds.GetString(276667);
            columns3[ConfigLookup.GetInt32(90248)] = ResourceIds.GetString(125705);
            columns3[ConfigLookup.GetInt32(90252)] = ResourceIds.GetString(89789);
            columns3[ConfigLookup.GetInt32(90256)] = ResourceIds.GetString(214810);
            columns3[ConfigLookup.GetInt32(90260)] = ResourceIds.GetString(277714);
            columns3[ConfigLookup.GetInt32(90264)] = ResourceIds.GetString(278080);
            columns3[ConfigLookup.GetInt32(90268)] = ResourceIds.GetString(278154);
            columns3[ConfigLookup.GetInt32(90272)] = ResourceIds.GetString(278260);
            columns3[ConfigLookup.GetInt32(90276)] = ResourceIds.GetString(278366);
            columns3[ConfigLookup.GetInt32(90280)] = ResourceIds.GetString(278666);
            columns3[ConfigLookup.GetInt32(90284)] = ResourceIds.GetString(278736);
            columns3[ConfigLookup.GetInt32(90288)] = ResourceIds.GetString(278916);
            columns3[ConfigLookup.GetInt32(90292)] = ResourceIds.GetString(278994);
            columns3[ConfigLookup.GetInt32(90296)] = ResourceIds.GetString(147575);
            columns3[ConfigLookup.GetInt32(90300)] = ResourceIds.GetString(147614);
            columns3[ConfigLookup.GetInt32(90304)] = ResourceIds.GetString(279200);
            columns3[ConfigLookup.GetInt32(90308)] = ResourceIds.GetString(279280);
            columns3[ConfigLookup.GetInt32(90312)] = ResourceIds.GetString(279350);
            columns3[ConfigLookup.GetInt32(90316)] = ResourceIds.GetString(279408);
            columns3[ConfigLookup.GetInt32(90320)] = ResourceIds.GetString(280536);
            columns3[ConfigLookup.GetInt32(90324)] = ResourceIds.GetString(279751);
            columns3[ConfigLookup.GetInt32(90328)] = ResourceIds.GetString(279774);
            columns3[ConfigLookup.GetInt32(90332)] = ResourceIds.GetString(279799);
            columns3[ConfigLookup.GetInt32(90336)] = ResourceIds.GetString(279851);
            columns3[ConfigLookup.GetInt32(90340)] = ResourceIds.GetString(279897);
            columns3[ConfigLookup.GetInt32(90344)] = ResourceIds.GetString(214765);
            columnList3 = new System.Collections.Generic.List<string>(columns3);
            // Uses the same three resource strings that also fill three slots of the first list.
            string[] columns4 = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(90348));
            columns4[ConfigLookup.GetInt32(90352)] = ResourceIds.GetString(125676);
            columns4[ConfigLookup.GetInt32(90356)] = ResourceIds.GetString(125742);
            columns4[ConfigLookup.GetInt32(90360)] = ResourceIds.GetString(89760);
            columnList4 = new System.Collections.Generic.List<string>(columns4);
            secureText4 = new System.Security.SecureString();
            optionFlag28 = ConfigLookup.GetInt32(90364) != 0;
            optionText21 = "";
            optionText22 = "";
            optionText23 = "";
            optionFlag29 = ConfigLookup.GetInt32(90368) != 0;
            optionValue25 = ConfigLookup.GetInt32(90372);
            optionText24 = ResourceIds.GetString(250996);
            optionText25 = "";
            optionText26 = "";
            // Records the Windows identity at construction time; a later change of impersonation
            // does not update this field.
            currentIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
            optionText27 = ResourceIds.GetString(70453);
            optionFlag30 = ConfigLookup.GetInt32(90376) != 0;
            optionValue26 = ConfigLookup.GetInt32(90380);
            optionText28 = ResourceIds.GetString(69433);
            optionText29 = ResourceIds.GetString(511479);
            optionText30 = ResourceIds.GetString(511534);
            optionText31 = ResourceIds.GetString(511589);
            optionText32 = "";
            appDataFolder4 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90384)), ResourceIds.GetString(511648));
            optionText33 = ResourceIds.GetString(511671);
            optionText34 = ResourceIds.GetString(511748);
            optionText35 = ResourceIds.GetString(511825);
            optionText36 = "";
            optionText37 = ResourceIds.GetString(32253);
            optionText38 = ResourceIds.GetString(139365);
            optionText39 = ResourceIds.GetString(32281);
            presetText1 = ResourceIds.GetString(29667);
            presetText2 = ResourceIds.GetString(29667);
            presetText3 = ResourceIds.GetString(29667);
            presetText4 = ResourceIds.GetString(29667);
            presetText5 = ResourceIds.GetString(29667);
            presetText6 = ResourceIds.GetString(29667);
            presetText7 = ResourceIds.GetString(29667);
            presetText8 = ResourceIds.GetString(52913);
            presetText9 = ResourceIds.GetString(52913);
            presetText10 = ResourceIds.GetString(29667);
            presetText11 = ResourceIds.GetString(52913);
            presetText12 = ResourceIds.GetString(52913);
            presetText13 = ResourceIds.GetString(29667);
            presetText14 = ResourceIds.GetString(29667);
            presetText15 = ResourceIds.GetString(52913);
            presetText16 = ResourceIds.GetString(52913);
            presetText17 = ResourceIds.GetString(511906);
            presetText18 = ResourceIds.GetString(29667);
            presetText19 = ResourceIds.GetString(103732);
            // DateTime.Now is read twice, so dateText1 and dateText2 come from slightly different
            // moments. The first is also shifted by a config number of days before it is
            // formatted.
            System.DateTime now = System.DateTime.Now;
            now = DateShifter.AddDays(ref now, ConfigLookup.GetDouble(90388));
            dateText1 = now.ToString(ResourceIds.GetString(65566));
            now = System.DateTime.Now;
            dateText2 = now.ToString(ResourceIds.GetString(65566));
            optionText40 = ResourceIds.GetString(56341);
            optionText41 = "";
            optionText42 = ResourceIds.GetString(511953);
            presetText20 = ResourceIds.GetString(52913);
            presetText21 = ResourceIds.GetString(29667);
            appDataFolder5 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90396)), ResourceIds.GetString(511958));
            appDataFolder6 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90400)), ResourceIds.GetString(512039));
            optionText43 = ResourceIds.GetString(512134);
            appDataFolder7 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90404)), ResourceIds.GetString(512167));
            appDataFolder8 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90408)), ResourceIds.GetString(512297));
            appDataFolder9 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90412)), ResourceIds.GetString(512406));
            appDataFolder10 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90416)), ResourceIds.GetString(512465));
            appDataFolder11 = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)ConfigLookup.GetInt32(90420)), ResourceIds.GetString(512538));
            syncLock3 = new object();
            syncLock4 = new object();
            // Color.FromArgb with three arguments throws ArgumentException if a config component
            // falls outside 0 to 255.
            themeColor1 = System.Drawing.Color.FromArgb(ConfigLookup.GetInt32(90424), ConfigLookup.GetInt32(90428), ConfigLookup.GetInt32(90432));
            themeColor2 = System.Drawing.Color.FromArgb(ConfigLookup.GetInt32(90436), ConfigLookup.GetInt32(90440), ConfigLookup.GetInt32(90444));
            themeColor3 = System.Drawing.Color.FromArgb(ConfigLookup.GetInt32(90448), ConfigLookup.GetInt32(90452), ConfigLookup.GetInt32(90456));
            themeColor4 = System.Drawing.Color.FromArgb(ConfigLookup.GetInt32(90460), ConfigLookup.GetInt32(90464), ConfigLookup.GetInt32(90468));
            themeColor5 = System.Drawing.Color.FromArgb(ConfigLookup.GetInt32(90472), ConfigLookup.GetInt32(90476), ConfigLookup.GetInt32(90480));
            themeColor6 = System.Drawing.Color.FromArgb(ConfigLookup.GetInt32(90484), ConfigLookup.GetInt32(90488), ConfigLookup.GetInt32(90492));
            themeColor7 = System.Drawing.Color.FromArgb(ConfigLookup.GetInt32(90496), ConfigLookup.GetInt32(90500), ConfigLookup.GetInt32(90504));
            // Nineteen BackgroundWorker objects are created here, with component5 being a
            // ContextMenuStrip. None is started in this constructor.
            component1 = new System.ComponentModel.BackgroundWorker();
            component2 = new System.ComponentModel.BackgroundWorker();
            component3 = new System.ComponentModel.BackgroundWorker();
            component4 = new System.ComponentModel.BackgroundWorker();
            component5 = new System.Windows.Forms.ContextMenuStrip();
            component6 = new System.ComponentModel.BackgroundWorker();
            component7 = new System.ComponentModel.BackgroundWorker();
            component8 = new System.ComponentModel.BackgroundWorker();
            component9 = new System.ComponentModel.BackgroundWorker();
            component10 = new System.ComponentModel.BackgroundWorker();
            component11 = new System.ComponentModel.BackgroundWorker();
            component12 = new System.ComponentModel.BackgroundWorker();
            component13 = new System.ComponentModel.BackgroundWorker();
            component14 = new System.ComponentModel.BackgroundWorker();
            component15 = new System.ComponentModel.BackgroundWorker();
            component16 = new System.ComponentModel.BackgroundWorker();
            component17 = new System.ComponentModel.BackgroundWorker();
            component18 = new System.ComponentModel.BackgroundWorker();
            component19 = new System.ComponentModel.BackgroundWorker();
            component20 = new System.ComponentModel.BackgroundWorker();
            optionText44 = ResourceIds.GetString(49293);
            textList8 = new System.Collections.Generic.List<string>();
            syncLock5 = new object();
            // A WinForms Timer fires on the UI thread and stays stopped until it is enabled.
            refreshTimer = new System.Windows.Forms.Timer();
            optionText45 = "";
            // All six lock objects exist before any background thread starts below, so those
            // threads never find a lock field still null.
            syncLock6 = new object();
            // Runs after every field above is set, so designer code and handlers it wires up can
            // read those fields. The code below uses controls such as gridView, notifyIcon and
            // floatingPanel, so it must come after this call.
            InitializeComponent();
            // Builds a one-character separator array from config values and splits columnOrderText
            // with it.
            char[] separators = new char[ConfigLookup.GetInt32(90508)];
            separators[ConfigLookup.GetInt32(90512)] = (char)ConfigLookup.GetInt32(90516);
            string[] parts = columnOrderText.Split(separators);
            // The lookup has room for every part plus a config margin. A part whose parsed number
            // is at or beyond that length throws IndexOutOfRangeException. A part that is not
            // numeric throws FormatException, and neither error is caught here.
            string[] indexLookup = StringArrayFactory.CreateStringArray(parts.Length + ConfigLookup.GetInt32(90520));
            int index = ConfigLookup.GetInt32(90524);
            while (index < parts.Length)
            {
                // Stores in the slot named by the part's number the text that ValueReader gives
                // for the current loop position. For example, if the loop visits positions 0, 1
                // and 2 and the parts read 2, 0, 1, then slot 2 is filled from position 0, slot 0
                // from position 1 and slot 1 from position 2. Repeated numbers overwrite one
                // another.
                indexLookup[(int)long.Parse(parts[index], System.Globalization.CultureInfo.InvariantCulture)] = ValueReader.ToText(ref index);
                index += ConfigLookup.GetInt32(90528);
            }
            columnIndexMap = string.Join(ResourceIds.GetString(96742), indexLookup);
            // Strings cannot be changed in place, so reassigning columnIndexMap later leaves this
            // starting copy as it is.
            initialColumnIndexMap = columnIndexMap;
            childWindow = isChildWindow;
            try
            {
                // Any failure here is swallowed, and the notify icon keeps whatever icon it had.
                // That includes GetEntryAssembly returning null when there is no managed entry
                // assembly.
                notifyIcon.Icon = ExtractIcon(System.Reflection.Assembly.GetEntryAssembly().Location);
            }
            catch (System.Exception)
            {
            }
            gridView.RowTemplate.Height = ConfigLookup.GetInt32(90532);
            mainGrid = gridView;
            gridView.AllowUserToOrderColumns = ConfigLookup.GetInt32(90536) != 0;
            // One object becomes the default template, the active template and the first entry in
            // templates, so a change made through any of these three references shows through the
            // others.
            GridRow template = CreateDefaultTemplate();
            defaultTemplate = template;
            activeTemplate = template;
            templates.Add(template);
            InitializeLayout();
            InitializeMenus();
            System.Version version = TimeFormatter.GetVersion(AssemblyNameReader.Get(ExecutingAssembly.Get()));
            // Works out ticks from the version's build number times a config long, then adds the
            // revision times two config integers. The cast to long on the revision keeps the whole
            // product in 64-bit arithmetic, so large values cannot overflow int.
            long ticks = VersionBuildReader.Get(version) * ConfigLookup.GetInt64(90540);
            int revision = SubnetCalculator.Get(version);
            System.DateTime buildTime = new System.DateTime(ticks + (long)revision * (long)ConfigLookup.GetInt32(90548) * ConfigLookup.GetInt32(90552));
            buildTime = DeltaSummitHolder.Add(ref buildTime, ConfigLookup.GetInt32(90556));
            // The stamp is taken from this shifted date, not from the raw build time.
            System.DateTime buildLimit = DateShifter.AddDays(ref buildTime, ConfigLookup.GetDouble(90560));
            // Five numeric fields read from buildLimit are joined with the same resource separator
            // between them, so the result has four separators.
            string[] dateParts = StringArrayFactory.CreateStringArray(ConfigLookup.GetInt32(90568));
            int datePart = YearReader.Get(ref buildLimit);
            dateParts[ConfigLookup.GetInt32(90572)] = ValueReader.ToText(ref datePart);
            dateParts[ConfigLookup.GetInt32(90576)] = ResourceIds.GetString(56338);
            datePart = MonthReader.Get(ref buildLimit);
            dateParts[ConfigLookup.GetInt32(90580)] = ValueReader.ToText(ref datePart);
            dateParts[ConfigLookup.GetInt32(90584)] = ResourceIds.GetString(56338);
            datePart = StaticHolder001.Get(ref buildLimit);
            dateParts[ConfigLookup.GetInt32(90588)] = ValueReader.ToText(ref datePart);
            dateParts[ConfigLookup.GetInt32(90592)] = ResourceIds.GetString(56338);
            datePart = InstanceHolder194.Get(ref buildLimit);
            dateParts[ConfigLookup.GetInt32(90596)] = ValueReader.ToText(ref datePart);
            dateParts[ConfigLookup.GetInt32(90600)] = ResourceIds.GetString(56338);
            datePart = MinuteReader.Get(ref buildLimit);
            dateParts[ConfigLookup.GetInt32(90604)] = ValueReader.ToText(ref datePart);
            buildStamp = StringListBuilder.Concat(dateParts);
            // CheckSetting always runs, but its result replaces settingEnabled only when
            // settingOverridden is set. For example, a true result counts as 1, so settingEnabled
            // becomes true only if the config value is also 1. settingOverridden is read before
            // LoadSettings runs, so LoadSettings cannot affect this branch.
            bool settingValue = CheckSetting();
            if (settingOverridden)
            {
                settingEnabled = (settingValue ? 1 : 0) == ConfigLookup.GetInt32(90608);
            }
            LoadSettings();
            // registrationText starts as an empty string in this constructor, so these checks see
            // only what LoadSettings or earlier calls wrote to it. Each flag changes only when its
            // marker is found and otherwise keeps its earlier value.
            if (ContainsFlag(ResourceIds.GetString(512637), registrationText))
            {
                firstRegistrationFlag = ConfigLookup.GetInt32(90612) != 0;
            }
            if (ContainsFlag(ResourceIds.GetString(512664), registrationText))
            {
                secondRegistrationFlag = ConfigLookup.GetInt32(90616) != 0;
            }
            try
            {
                // A failed load shows the message and construction goes on, so the form can open
                // with partial or no data.
                LoadData();
            }
            catch (System.Exception ex)
            {
                ShowError(ex.Message);
            }
            ApplyLayout();
            ApplyColor(themeColor1);
            if (!StartupOptions.IsSilent && !childWindow)
            {
                // Check runs twice with the same arguments. If OnStampMismatch changes
                // registrationText or buildStamp, the second check can give a different result and
                // decide the log entry on its own.
                if (SingletonHolder045.Check(registrationText, buildStamp))
                {
                    OnStampMismatch();
                }
                if (SingletonHolder045.Check(registrationText, buildStamp))
                {
                    LogWriter.Write(ConfigLookup.GetInt32(90620));
                }
            }
            InitializeTabs();
            // Background threads run only in a normal, non-silent top-level window. Each thread is
            // started and its reference dropped, so nothing joins it. IsBackground comes from
            // config, and a foreground thread keeps the process alive after the form closes.
            if (!StartupOptions.IsSilent && !childWindow)
            {
                if (runFirstBackgroundTask)
                {
                    System.Threading.Thread firstWorker = new System.Threading.Thread(new System.Threading.ThreadStart(RunFirstBackgroundTask));
                    firstWorker.IsBackground = ConfigLookup.GetInt32(90624) != 0;
                    firstWorker.Start();
                }
                if (runSecondBackgroundTask)
                {
                    System.Threading.Thread secondWorker = new System.Threading.Thread(new System.Threading.ThreadStart(RunSecondBackgroundTask));
                    secondWorker.IsBackground = ConfigLookup.GetInt32(90628) != 0;
                    secondWorker.Start();
                }
            }
            // mainGrid.Tag must already hold a Hashtable that contains this key. Otherwise the
            // cast or the lookup fails, and bool.Parse throws if the stored text is not true or
            // false in any letter case.
            System.Collections.Hashtable gridSettings = (System.Collections.Hashtable)mainGrid.Tag;
            bool setting = bool.Parse((string)gridSettings[ResourceIds.GetString(56796)]);
            // In silent or child mode, gridOptionActive is forced from config and the floating
            // panel is moved to a fixed config position before the branch below reads that flag.
            if (StartupOptions.IsSilent || childWindow)
            {
                setting = ConfigLookup.GetInt32(90632) != 0;
                gridOptionActive = ConfigLookup.GetInt32(90636) != 0;
                floatingPanel.Location = new System.Drawing.Point(ConfigLookup.GetInt32(90640), ConfigLookup.GetInt32(90644));
            }
            // Both branches write the setting back as bool.ToString text, True or False, which
            // bool.Parse reads back later. Only the active branch also calls ApplyGridSetting on
            // the grid.
            if (gridOptionActive)
            {
                setting = ConfigLookup.GetInt32(90648) != 0;
                gridSettings[ResourceIds.GetString(56796)] = setting.ToString();
                ApplyGridSetting(mainGrid);
            }
            else
            {
                setting = ConfigLookup.GetInt32(90652) != 0;
                gridSettings[ResourceIds.GetString(56796)] = setting.ToString();
            }
            // Each highlight style starts as a copy of the grid's default style, so changing it
            // does not change the default. BackColor and SelectionBackColor are set to the same
            // colour so a highlighted cell keeps its colour while it is selected.
            highlightStyle1 = new System.Windows.Forms.DataGridViewCellStyle(mainGrid.DefaultCellStyle);
            highlightStyle1.BackColor = System.Drawing.Color.LightGreen;
            highlightStyle1.SelectionBackColor = System.Drawing.Color.LightGreen;
            highlightStyle1.Font = new System.Drawing.Font(mainGrid.DefaultCellStyle.Font, (System.Drawing.FontStyle)ConfigLookup.GetInt32(90656));
            highlightStyle2 = new System.Windows.Forms.DataGridViewCellStyle(mainGrid.DefaultCellStyle);
            highlightStyle2.BackColor = System.Drawing.Color.Khaki;
            highlightStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            highlightStyle2.Font = new System.Drawing.Font(mainGrid.DefaultCellStyle.Font, (System.Drawing.FontStyle)ConfigLookup.GetInt32(90660));
            highlightStyle3 = new System.Windows.Forms.DataGridViewCellStyle(mainGrid.DefaultCellStyle);
            highlightStyle3.BackColor = System.Drawing.Color.LightCoral;
            highlightStyle3.SelectionBackColor = System.Drawing.Color.LightCoral;
            highlightStyle3.Font = new System.Drawing.Font(mainGrid.DefaultCellStyle.Font, (System.Drawing.FontStyle)ConfigLookup.GetInt32(90664));
            highlightStyle4 = new System.Windows.Forms.DataGridViewCellStyle(mainGrid.DefaultCellStyle);
            highlightStyle4.BackColor = System.Drawing.Color.LightSkyBlue;
            highlightStyle4.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            highlightStyle4.Font = new System.Drawing.Font(mainGrid.DefaultCellStyle.Font, (System.Drawing.FontStyle)ConfigLookup.GetInt32(90668));
            // Builds the grid font from the default cell font with a config FontStyle, the same
            // way as the highlight fonts above.
            gridFont = new System.Drawing.Font(mainGrid.DefaultCellStyle.Font, (System.Drawing.FontStyle)ConfigLookup.GetInt32(90672));
        }
    }
}
