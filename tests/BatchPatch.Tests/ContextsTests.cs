using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class ContextsTests
    {
        static GridForm NewForm()
        {
            GridForm form = new GridForm();
            form.appDataFolder3 = Path.Combine(Path.GetTempPath(), "ctx-" + Guid.NewGuid().ToString("N"));
            form.historyGrid.Rows.Clear();
            return form;
        }

        static DataGridViewRow AddHost(GridForm form, string host, string task, string status, string description)
        {
            DataGridViewRow row = form.mainGrid.Rows[form.mainGrid.Rows.Add()];
            row.Cells["Host"].Value = host;
            row.Cells["Task"].Value = task;
            row.Cells["Status"].Value = status;
            row.Cells["Description"].Value = description;
            return row;
        }

        static string[] HistoryRow(GridForm form, int index)
        {
            return form.historyGrid.Rows[index].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void AppendLogAddsATimedHistoryRowThatTheNextStartReadsBack()
        {
            using (GridForm form = NewForm())
            {
                DateTime before = DateTime.Now.AddMinutes(-1);
                form.AppendLog("srv01 status is Pending.");
                string[] cells = HistoryRow(form, 0);
                Assert.Equal("srv01 status is Pending.", cells[form.historyGrid.Columns["Result"].Index]);
                DateTime time = DateTime.ParseExact(cells[form.historyGrid.Columns["Time"].Index], "yyyy-MM-dd HH:mm", null);
                Assert.InRange(time, before, DateTime.Now);

                using (GridForm next = new GridForm())
                {
                    next.historyGrid.Rows.Clear();
                    next.appDataFolder3 = form.appDataFolder3;
                    next.LoadData();
                    Assert.Equal(cells, HistoryRow(next, 0));
                }
                Directory.Delete(form.appDataFolder3, true);
            }
        }

        [Fact]
        public void AppendLogFromAnotherThreadRunsOnTheWindowsThread()
        {
            using (GridForm form = NewForm())
            {
                IntPtr handle = form.Handle;
                int windowThread = Environment.CurrentManagedThreadId, logThread = 0;
                form.historyGrid.RowsAdded += (sender, e) => logThread = Environment.CurrentManagedThreadId;
                Task task = Task.Run(() => form.AppendLog("from a worker"));
                while (!task.IsCompleted)
                {
                    Application.DoEvents();
                }
                Assert.Null(task.Exception);
                Assert.Equal(windowThread, logThread);
                Assert.Contains("from a worker", HistoryRow(form, 0));
                Directory.Delete(form.appDataFolder3, true);
            }
        }

        [Fact]
        public void EntriesByNameGroupsHostRowsInAnyCaseAndSortsWithTheProgramsComparers()
        {
            using (GridForm form = NewForm())
            {
                AddHost(form, "SRV01", "T-2", "Queued", "b");
                AddHost(form, "srv02", "T-9", "Queued", "c");
                AddHost(form, "srv01", "t-1", "Queued", "a");
                Dictionary<string, List<PatchEntry>> entries = form.EntriesByName;

                Assert.Equal(2, entries.Count);
                List<PatchEntry> srv01 = entries["Srv01"];
                Assert.Equal(2, srv01.Count);
                srv01.Sort(GridForm.DynamicCallSites.Instance.CompareRowsAlt);
                Assert.Equal(new[] { "t-1", "T-2" }, srv01.Select(e => e.TaskNumber));
                srv01.Sort(GridForm.DynamicCallSites.Instance.CompareRowsAlt2);
                Assert.Equal(new[] { "a", "b" }, srv01.Select(e => e.Description));
            }
        }
    }
}
