using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace App.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartHasTheHostGridItsColumnsAndBothTabs()
        {
            using (GridForm form = new GridForm())
            {
                Assert.Same(form.gridView, form.mainGrid);
                Assert.Equal(new[] { form.mainTab, form.historyTab }, form.tabControl.TabPages.Cast<TabPage>());
                Assert.Same(form.mainTab, form.gridView.Parent);
                Assert.Same(form.historyTab, form.historyGrid.Parent);

                string[] visible = form.gridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray();
                Assert.Equal(form.columnList1.ToArray(), visible);
                Assert.Equal(new[] { "Host", "Task", "Product", "Description", "Status" }, visible.Take(5));
                Assert.Equal(form.columnList1.Count + form.columnList3.Count, form.gridView.Columns.Count);
                Assert.Equal(form.columnList2, form.historyGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.All(form.columnList4, name => Assert.Equal("yyyy-MM-dd HH:mm", form.gridView.Columns[name].DefaultCellStyle.Format));

                Assert.Equal(7, form.tabContextMenu.Items.Count);
                Assert.Same(form.tabContextMenu, form.tabControl.ContextMenuStrip);
                Assert.Equal("False", ((Hashtable)form.gridView.Tag)["AutoSizeColumns"]);
                Assert.Same(form.defaultTemplate, form.templates.Single());
                Assert.True(form.notifyIcon.Visible);
            }
        }

        [Fact]
        public void BuildStampIsTheBuildDatePlusTheTrialAndTheCheckHoldsPastIt()
        {
            using (GridForm form = new GridForm())
            {
                // 1.0.9776.23327: 9776 days and 23327 * 2 s after 0001-01-01, moved 1999 years, plus 90 days.
                Assert.Equal("2027-1-6-12-57", form.buildStamp);
            }
            string past = "2001-1-1-0-0", future = DateTime.Now.AddYears(1).ToString("yyyy-M-d-H-m");
            Assert.True(SingletonHolder045.Check("", past));
            Assert.False(SingletonHolder045.Check("", future));
            // The registration flags alone are no registration: the registration server confirms none here.
            Assert.True(SingletonHolder045.Check("Standard Enterprise", past));
        }

        [Fact]
        public void ApplyLayoutOrdersColumnsByTheMapAndFallsBackWhenItDoesNotFit()
        {
            using (GridForm form = new GridForm())
            {
                int count = form.gridView.Columns.Count;
                string first = form.columnList1[0], last = form.columnList3[form.columnList3.Count - 1];
                form.columnIndexMap = string.Join(",", Enumerable.Range(0, count).Reverse());
                form.ApplyLayout();
                var made = form.columnList1.Concat(form.columnList3).ToList();
                Assert.All(form.gridView.Columns.Cast<DataGridViewColumn>(), c => Assert.Equal(count - 1 - made.IndexOf(c.Name), c.DisplayIndex));

                form.columnIndexMap = "1,0";
                form.ApplyLayout();
                Assert.Equal(0, form.gridView.Columns[first].DisplayIndex);
                Assert.Equal(count - 1, form.gridView.Columns[last].DisplayIndex);
            }
        }

        [Fact]
        public void LoadSettingsReadsTheUserKey()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GridForm.SettingsKey))
            using (GridForm form = new GridForm())
            {
                string[] names = { "UpdateServerUrl", "ServicePort", "AutoSizeColumns" };
                object[] saved = names.Select(n => key.GetValue(n)).ToArray();
                try
                {
                    key.SetValue("UpdateServerUrl", "http://localhost:8080/");
                    key.SetValue("ServicePort", 8733, RegistryValueKind.DWord);
                    key.SetValue("AutoSizeColumns", 1, RegistryValueKind.DWord);
                    form.LoadSettings();
                    Assert.Equal("http://localhost:8080/", form.updateServerUrl);
                    Assert.Equal(8733, form.servicePort);
                    Assert.True(form.gridOptionActive);
                }
                finally
                {
                    for (int i = 0; i < names.Length; i++)
                    {
                        if (saved[i] == null) key.DeleteValue(names[i], false); else key.SetValue(names[i], saved[i]);
                    }
                }
            }
        }

        [Fact]
        public void SilentStartShowsNoTrayIcon()
        {
            StartupOptions.IsSilent = true;
            try
            {
                using (GridForm form = new GridForm())
                {
                    Assert.False(form.notifyIcon.Visible);
                }
            }
            finally
            {
                StartupOptions.IsSilent = false;
            }
        }
    }
}
