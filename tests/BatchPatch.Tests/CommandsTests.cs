using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class CommandsTests
    {
        static GridForm NewForm(params string[][] rows)
        {
            GridForm form = new GridForm();
            form.currentFilePath = Path.Combine(Path.GetTempPath(), "cmd-" + Guid.NewGuid().ToString("N") + ".bps");
            foreach (string[] values in rows)
            {
                DataGridViewRow row = form.mainGrid.Rows[form.mainGrid.Rows.Add()];
                for (int i = 0; i < values.Length; i++) row.Cells[Col(form, i)].Value = values[i];
            }
            return form;
        }

        static int Col(GridForm form, int n) => form.mainGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ElementAt(n).Index;

        static string Cell(GridForm form, int row, int n) => Convert.ToString(form.mainGrid.Rows[row].Cells[Col(form, n)].Value);

        static int Rows(GridForm form) => form.mainGrid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);

        static void Menu(GridForm form, string text)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Text == text).PerformClick();
        }

        static void Run(GridForm form, string scopeName, string method, params (string, object)[] fields)
        {
            Type type = typeof(GridForm).GetNestedType(scopeName, BindingFlags.NonPublic);
            object scope = Activator.CreateInstance(type);
            foreach ((string name, object value) in fields)
            {
                FieldInfo field = type.GetField(name);
                if (field.FieldType.IsInstanceOfType(value) || value == null) field.SetValue(scope, value);
                else
                {
                    object parent = Activator.CreateInstance(field.FieldType);
                    field.FieldType.GetField("Owner")?.SetValue(parent, form);
                    field.FieldType.GetField("Grid")?.SetValue(parent, form.mainGrid);
                    foreach ((string n, object v) in ((string, object)[])value) field.FieldType.GetField(n).SetValue(parent, v);
                    field.SetValue(scope, parent);
                }
            }
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scope, null);
        }

        // Runs the menu command in the shown window; its file dialog, once up, is read (folder, file name) and answered with `name`.
        static string[] ChooseFile(GridForm form, string command, string name)
        {
            string[] shown = null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    ComboBox folder = dialog.Controls.OfType<ComboBox>().Single(b => b.GetType().Name == "DirComboBox");
                    ComboBox file = dialog.Controls.OfType<ComboBox>().Single(b => b.GetType() == typeof(ComboBox) && b.DropDownStyle == ComboBoxStyle.DropDown);
                    shown = new[] { folder.Text, file.Text };
                    file.Text = name;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                Menu(form, command);
            }
            return shown;
        }

        [Fact]
        public void SaveAndLoadAskForTheFileStartingAtTheCurrentOneThenUndoRedoAndClear()
        {
            GridForm form = NewForm(new[] { "web01", "a" }, new[] { "db,02", "b" });
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bps-" + Guid.NewGuid().ToString("N"))).FullName;
            form.currentFilePath = Path.Combine(folder, "hosts.bps");
            form.Show();
            Assert.Equal(new[] { Path.GetFileName(folder), "hosts.bps" }, ChooseFile(form, "&Save", "other.bps"));
            Assert.Equal(Path.Combine(folder, "other.bps"), form.currentFilePath);
            Assert.False(File.Exists(Path.Combine(folder, "hosts.bps")));
            DataTable table = new DataTable();
            table.ReadXml(form.currentFilePath);
            Assert.Equal("Grid", table.TableName);
            Assert.Equal("db,02", table.Rows[1][form.mainGrid.Columns[Col(form, 0)].Name]);

            Menu(form, "C&lear");
            Assert.Equal(0, Rows(form));
            Menu(form, "&Undo");
            Assert.Equal(2, Rows(form));
            Menu(form, "&Redo");
            Assert.Equal(0, Rows(form));
            Assert.Equal(new[] { Path.GetFileName(folder), "other.bps" }, ChooseFile(form, "&Load", "other.bps"));
            Assert.Equal(new[] { "web01", "db,02" }, new[] { Cell(form, 0, 0), Cell(form, 1, 0) });
            Menu(form, "&Undo");
            Assert.Equal(0, Rows(form));
            form.Close();
        }

        [Fact]
        public void ExportWritesRowsAsWrittenAndImportReadsThemBack()
        {
            string lines = "one" + Environment.NewLine + "two";
            GridForm form = NewForm(new[] { "web01", "say \"hi\"" }, new[] { "db,02", "b" }, new[] { "app03", lines });
            Menu(form, "&Export to CSV...");
            string csv = File.ReadAllText(Path.ChangeExtension(form.currentFilePath, ".csv"));
            Assert.StartsWith("app03,\"" + lines + "\",", csv);
            Assert.Contains(Environment.NewLine + "\"db,02\",b", csv);
            Assert.Contains("web01,\"say \"\"hi\"\"\"", csv);
            Assert.Equal(csv, CsvExportTable.ExportCsvToString(form.mainGrid));

            Menu(form, "C&lear");
            Menu(form, "&Import CSV...");
            Assert.Equal(new[] { "web01", "say \"hi\"", "db,02", "b", "app03", lines }, new[] { Cell(form, 0, 0), Cell(form, 0, 1), Cell(form, 1, 0), Cell(form, 1, 1), Cell(form, 2, 0), Cell(form, 2, 1) });
        }

        [Fact]
        public void SortFilterAndResetActOnTheCurrentColumn()
        {
            GridForm form = NewForm(new[] { "web02" }, new[] { "Db01" }, new[] { "web02" }, new[] { "app03" });
            form.mainGrid.CurrentCell = form.mainGrid.Rows[0].Cells[Col(form, 0)];
            Menu(form, "&Sort by Column");
            Assert.Equal(new[] { "app03", "Db01", "web02", "web02" }, Enumerable.Range(0, 4).Select(r => Cell(form, r, 0)));

            form.mainGrid.CurrentCell = form.mainGrid.Rows[2].Cells[Col(form, 0)];
            Menu(form, "&Filter by Cell");
            Assert.Equal(2, form.mainGrid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible && !r.IsNewRow));
            Menu(form, "R&eset View");
            Assert.Equal(4, form.mainGrid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible && !r.IsNewRow));
        }

        [Fact]
        public void CopyThenPasteIntoTheNewRowAppendsTheRow()
        {
            GridForm form = NewForm(new[] { "web01", "x,y" });
            form.mainGrid.ClearSelection();
            form.mainGrid.Rows[0].Selected = true;
            Menu(form, "&Copy");
            form.mainGrid.CurrentCell = form.mainGrid.Rows[form.mainGrid.NewRowIndex].Cells[Col(form, 0)];
            Menu(form, "&Paste");
            Assert.Equal(new[] { "web01", "x,y" }, new[] { Cell(form, 1, 0), Cell(form, 1, 1) });
            Menu(form, "&Undo");
            Assert.Equal(1, Rows(form));
        }

        [Fact]
        public void TabItemsActOnTheirTab()
        {
            GridForm form = NewForm(new[] { "web01" });
            int tabs = form.tabControl.TabCount, counter = form.tabCounter;
            form.tabMenuItem3.PerformClick();
            Assert.Equal(tabs + 1, form.tabControl.TabCount);
            Assert.Equal(counter + 1, form.tabCounter);
            DataGridView copy = form.tabControl.SelectedTab.Controls.OfType<DataGridView>().Single();
            Assert.Equal("web01", copy.Rows[0].Cells[Col(form, 0)].Value);

            form.tabMenuItem7.PerformClick();
            Assert.Equal(tabs, form.tabControl.TabCount);

            form.tabMenuItem1.PerformClick();
            form.tabMenuItem1.PerformClick();
            Assert.Equal("Grid " + (counter + 3), form.tabControl.SelectedTab.Text);
            form.tabControl.SelectedTab = form.mainTab;
            form.tabMenuItem6.PerformClick();
            Assert.Equal(tabs, form.tabControl.TabCount);
            form.tabMenuItem7.PerformClick();
            Assert.Equal(0, Rows(form));
            Assert.Equal("", form.currentFilePath);
        }

        [Fact]
        public void ClosingNewAndDuplicateTabsLeavesTheHostGridDrawingAndSorting()
        {
            GridForm form = NewForm(new[] { "web02" }, new[] { "db01" });
            form.Show();
            form.tabMenuItem1.PerformClick();
            DataGridView grid = form.tabControl.SelectedTab.Controls.OfType<DataGridView>().Single();
            DataGridViewColumn copy = grid.Columns[Col(form, 0)];
            Assert.Equal(new object[] { form.mainGrid.Columns[Col(form, 0)].Name, "Host", true }, new object[] { copy.Name, copy.HeaderText, copy.Visible });
            Assert.Equal("yyyy-MM-dd HH:mm", grid.Columns[form.columnList4[0]].DefaultCellStyle.Format);
            grid.Select(); // the focus is inside the tab that Close removes
            form.tabMenuItem7.PerformClick();
            Assert.Same(form.mainTab, form.tabControl.SelectedTab);
            form.tabMenuItem3.PerformClick();
            form.tabControl.SelectedTab = form.mainTab;
            form.tabMenuItem6.PerformClick();

            form.mainGrid.CurrentCell = form.mainGrid.Rows[0].Cells[Col(form, 0)];
            Menu(form, "&Sort by Column");
            Assert.Equal(new[] { "db01", "web02" }, new[] { Cell(form, 0, 0), Cell(form, 1, 0) });
            form.mainGrid.DrawToBitmap(new System.Drawing.Bitmap(form.mainGrid.Width, form.mainGrid.Height), form.mainGrid.ClientRectangle);
            Assert.All(form.mainGrid.Columns.Cast<DataGridViewColumn>(), column => Assert.Same(form.mainGrid, column.HeaderCell.DataGridView));
            form.Close();
        }

        [Fact]
        public void RowScopesEditValidateDeleteAndHeader()
        {
            GridForm form = NewForm(new[] { "web01" }, new[] { "web01" });
            DataGridViewRow first = form.mainGrid.Rows[0], second = form.mainGrid.Rows[1];
            Run(form, "ValidateRowScope", "Execute", ("Row", second), ("Key", "WEB01"), ("Parent", new (string, object)[0]));
            Assert.Contains("Duplicate", second.ErrorText);
            Run(form, "EditRowScope", "Execute", ("Row", second), ("Key", "db02"), ("Description", "d"), ("Notes", "n"), ("Parent", new (string, object)[0]));
            Assert.Equal(new object[] { "db02", "d", "n" }, new[] { second.Cells[0].Value, second.Cells["Description"].Value, second.Cells["Notes"].Value });
            Run(form, "ValidateRowScope", "Execute", ("Row", second), ("Key", "db02"), ("Parent", new (string, object)[0]));
            Assert.Equal("", second.ErrorText);
            Run(form, "HeaderRowScope", "Execute", ("Row", first), ("Parent", new (string, object)[] { ("Text", "1") }));
            Assert.Equal("1", first.HeaderCell.Value);
            Run(form, "DeleteRowScope", "Execute", ("Index", 0), ("Parent", new (string, object)[0]));
            Assert.Equal("db02", Cell(form, 0, 0));
            Menu(form, "&Undo");
            Assert.Equal(2, Rows(form));
        }

        [Fact]
        public void LabelFiltersAndSearchSelectMatchingRows()
        {
            GridForm form = NewForm(new[] { "web01" }, new[] { "db02" }, new[] { "web03" });
            string[] status = { "Online", "Offline", "online" };
            for (int r = 0; r < 3; r++) form.mainGrid.Rows[r].Cells["Status"].Value = status[r];
            Run(form, "NameFilterScope", "Execute", ("Owner", form), ("Label", "WEB"));
            Assert.False(form.mainGrid.Rows[1].Visible);
            Run(form, "StatusFilterScope", "Execute", ("Owner", form), ("Label", "offline"));
            Assert.Equal(new[] { false, true, false }, Enumerable.Range(0, 3).Select(r => form.mainGrid.Rows[r].Visible));
            Run(form, "StatusFilterScope", "Execute", ("Owner", form), ("Label", ""));
            Assert.True(form.mainGrid.Rows.Cast<DataGridViewRow>().All(r => r.Visible));

            Run(form, "SearchScope", "Execute", ("Count", 2), ("Outer", new (string, object)[] { ("Row", form.mainGrid.Rows[0]), ("Code", "ONLINE") }));
            Assert.Equal(0, form.mainGrid.CurrentCell.RowIndex);
        }
    }
}
