using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public sealed partial class GridForm
    {
        private readonly Stack redoStack = new Stack();

        private void InitializeMenus()
        {
            tabContextMenu.Items.AddRange(new ToolStripItem[] { tabMenuItem1, tabMenuItem2, tabMenuItem3, tabMenuItem4, tabMenuItem5, tabMenuItem6, tabMenuItem7 });
            tabControl.ContextMenuStrip = tabContextMenu;
            tabControl.MouseDown += (sender, e) =>
            {
                for (int i = 0; e.Button == MouseButtons.Right && i < tabControl.TabCount; i++)
                {
                    if (tabControl.GetTabRect(i).Contains(e.Location))
                    {
                        tabControl.SelectedIndex = i;
                    }
                }
            };
            tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl.DrawItem += (sender, e) =>
            {
                TabPage page = tabControl.TabPages[e.Index];
                using (Brush brush = new SolidBrush(tabColors.ContainsKey(page) ? tabColors[page] : SystemColors.Control))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                TextRenderer.DrawText(e.Graphics, page.Text, e.Font, e.Bounds, SystemColors.ControlText);
            };
            tabMenuItem1.Click += (sender, e) => AddGridTab(null);
            tabMenuItem2.Click += (sender, e) =>
            {
                TextBox box = new TextBox { Text = tabControl.SelectedTab.Text, Dock = DockStyle.Fill };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Form prompt = new Form { Text = tabMenuItem2.Text, ClientSize = new Size(300, ok.PreferredSize.Height), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, AcceptButton = ok, MinimizeBox = false, MaximizeBox = false };
                prompt.Controls.AddRange(new Control[] { box, ok });
                if (prompt.ShowDialog(this) == DialogResult.OK && box.Text.Trim().Length > 0)
                {
                    tabControl.SelectedTab.Text = box.Text.Trim();
                }
                prompt.Dispose();
            };
            tabMenuItem3.Click += (sender, e) => AddGridTab(CommandGrid());
            tabMenuItem4.Click += (sender, e) =>
            {
                ColorDialog dialog = new ColorDialog();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    tabColors[tabControl.SelectedTab] = dialog.Color;
                    tabControl.Invalidate();
                }
            };
            tabMenuItem5.Click += (sender, e) =>
            {
                tabColors.Remove(tabControl.SelectedTab);
                tabControl.Invalidate();
            };
            tabMenuItem6.Click += (sender, e) =>
            {
                foreach (TabPage page in tabControl.TabPages.Cast<TabPage>().ToList())
                {
                    if (page != tabControl.SelectedTab && page != mainTab && page != historyTab)
                    {
                        tabControl.TabPages.Remove(page);
                        tabColors.Remove(page);
                    }
                }
            };
            tabMenuItem7.Click += (sender, e) => new ActionMenuScope { Owner = this, Grid = CommandGrid() }.Close();
            TrackChanges(mainGrid);
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            ToolStripMenuItem edit = new ToolStripMenuItem("&Edit");
            ToolStripMenuItem view = new ToolStripMenuItem("&View");
            AddCommand(file, "&Save", scope => scope.Save());
            AddCommand(file, "&Load", scope => scope.Load());
            AddCommand(file, "&Import CSV...", scope => scope.Import());
            AddCommand(file, "&Export to CSV...", scope => scope.Export());
            AddCommand(file, "&Print...", scope => scope.Print());
            AddCommand(file, "&Close", scope => scope.Close());
            AddCommand(edit, "&Undo", scope => scope.Undo());
            AddCommand(edit, "&Redo", scope => scope.Redo());
            AddCommand(edit, "&Copy", scope => scope.Copy());
            AddCommand(edit, "&Paste", scope => scope.Paste());
            AddCommand(edit, "Select &All", scope => scope.Select());
            AddCommand(edit, "C&lear", scope => scope.Clear());
            AddCommand(view, "&Sort by Column", scope => scope.Sort());
            AddCommand(view, "&Filter by Cell", scope => scope.Filter());
            AddCommand(view, "R&eset View", scope => scope.Reset());
            AddCommand(view, "&Refresh", scope => scope.Refresh());
            MenuStrip menu = new MenuStrip();
            menu.Items.AddRange(new ToolStripItem[] { file, edit, view });
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        private void AddCommand(ToolStripMenuItem menu, string text, Action<ActionMenuScope> command)
        {
            menu.DropDownItems.Add(text, null, (sender, e) =>
            {
                DataGridView grid = CommandGrid();
                grid.EndEdit();
                DataGridViewCell cell = grid.CurrentCell;
                command(new ActionMenuScope { Owner = this, Grid = grid, Row = grid.CurrentRow, Index = cell == null ? 0 : cell.ColumnIndex, Key = cell == null ? null : Convert.ToString(cell.Value) });
            });
        }

        private DataGridView CommandGrid()
        {
            TabPage page = tabControl.SelectedTab;
            return (page == null ? null : page.Controls.OfType<DataGridView>().FirstOrDefault()) ?? mainGrid;
        }

        private void AddGridTab(DataGridView source)
        {
            tabCounter++;
            TabPage page = new TabPage("Grid " + tabCounter);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
            // Columns of its own: under Mono a clone shares the Hosts column's header cell, style and cell template.
            foreach (DataGridViewColumn column in mainGrid.Columns)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = column.Name, HeaderText = column.HeaderText, Visible = column.Visible, Width = column.Width, DefaultCellStyle = new DataGridViewCellStyle(column.DefaultCellStyle) });
            }
            if (source != null)
            {
                FillGrid(grid, GridTable(source));
            }
            TrackChanges(grid);
            page.Controls.Add(grid);
            tabControl.TabPages.Add(page);
            tabControl.SelectedTab = page;
        }

        private void TrackChanges(DataGridView grid)
        {
            grid.CellBeginEdit += (sender, e) => RecordUndo(grid);
            grid.UserDeletingRow += (sender, e) => RecordUndo(grid);
        }

        private void RecordUndo(DataGridView grid)
        {
            undoStack.Push(new KeyValuePair<DataGridView, DataTable>(grid, GridTable(grid)));
            redoStack.Clear();
        }

        private static void SwapGridState(Stack from, Stack to)
        {
            if (from.Count > 0)
            {
                KeyValuePair<DataGridView, DataTable> state = (KeyValuePair<DataGridView, DataTable>)from.Pop();
                to.Push(new KeyValuePair<DataGridView, DataTable>(state.Key, GridTable(state.Key)));
                FillGrid(state.Key, state.Value);
            }
        }

        private static void FilterRows(GridForm owner, string label, string column, Func<string, bool> keepCell)
        {
            DataGridView grid = owner.CommandGrid();
            grid.CurrentCell = null;
            foreach (DataGridViewRow row in grid.Rows)
            {
                IEnumerable<DataGridViewCell> cells = column != null && grid.Columns.Contains(column) ? new[] { row.Cells[column] } : row.Cells.Cast<DataGridViewCell>();
                row.Visible = row.IsNewRow || string.IsNullOrEmpty(label) || cells.Any(cell => keepCell(CellText(row, cell.ColumnIndex)));
            }
        }

        private static void ShowRow(DataGridView grid, DataGridViewRow row)
        {
            grid.CurrentCell = row.Cells[grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).OrderBy(column => column.DisplayIndex).First().Index];
        }

        private static string CellText(DataGridViewRow row, int column)
        {
            return column >= 0 && column < row.Cells.Count ? Convert.ToString(row.Cells[column].Value) : "";
        }

        private static DataTable GridTable(DataGridView grid)
        {
            DataTable table = new DataTable("Grid");
            foreach (DataGridViewColumn column in grid.Columns)
            {
                table.Columns.Add(column.Name, typeof(string));
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (!row.IsNewRow)
                {
                    table.Rows.Add(row.Cells.Cast<DataGridViewCell>().Select(cell => (object)CellText(row, cell.ColumnIndex)).ToArray());
                }
            }
            return table;
        }

        private static void FillGrid(DataGridView grid, DataTable table)
        {
            grid.Rows.Clear();
            foreach (DataRow source in table.Rows)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                foreach (DataColumn column in table.Columns)
                {
                    if (grid.Columns.Contains(column.ColumnName))
                    {
                        row.Cells[column.ColumnName].Value = source[column] as string;
                    }
                }
            }
        }

        private string CommandFile(FileDialog dialog, string extension)
        {
            string path = string.IsNullOrEmpty(currentFilePath) ? "" : Path.ChangeExtension(currentFilePath, extension);
            if (Visible)
            {
                dialog.Filter = "*" + extension + "|*" + extension;
                dialog.InitialDirectory = path == "" ? "" : Path.GetDirectoryName(path);
                dialog.FileName = Path.GetFileName(path);
                path = dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : "";
            }
            return path == "" ? null : path;
        }

        private static void ImportCsv(DataGridView grid, string path)
        {
            string separator = ",";
            int start = grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0);
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).ToList();
            string[] lines = File.ReadAllLines(path);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n];
                while (line.Count(c => c == '"') % 2 == 1 && n + 1 < lines.Length)
                {
                    line += Environment.NewLine + lines[++n]; // a quoted cell goes on over its line break
                }
                if (line.StartsWith("sep="))
                {
                    separator = line.Substring(4);
                    continue;
                }
                List<string> cells = new List<string>();
                StringBuilder cell = new StringBuilder();
                bool quoted = false;
                for (int i = 0; i < line.Length; i++)
                {
                    if (line[i] == '"')
                    {
                        if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                        {
                            cell.Append(line[++i]);
                        }
                        else
                        {
                            quoted = !quoted;
                        }
                    }
                    else if (!quoted && string.CompareOrdinal(line, i, separator, 0, separator.Length) == 0)
                    {
                        cells.Add(cell.ToString());
                        cell.Clear();
                        i += separator.Length - 1;
                    }
                    else
                    {
                        cell.Append(line[i]);
                    }
                }
                cells.Add(cell.ToString());
                grid.Rows.Insert(start, 1);
                for (int i = 0; i < cells.Count && i < columns.Count; i++)
                {
                    grid.Rows[start].Cells[columns[i].Index].Value = cells[i];
                }
            }
        }

        private void PrintGrid(DataGridView grid, string title)
        {
            List<string> lines = new List<string> { string.Join("\t", grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).Select(column => column.HeaderText)) };
            lines.AddRange(grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow && row.Visible).Select(row => string.Join("\t", grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).Select(column => CellText(row, column.Index)))));
            PrintDocument document = new PrintDocument { DocumentName = title };
            int next = 0;
            document.BeginPrint += (sender, e) => next = 0;
            document.PrintPage += (sender, e) =>
            {
                float y = e.MarginBounds.Top;
                float height = grid.Font.GetHeight(e.Graphics);
                while (next < lines.Count && y + height <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next++], grid.Font, Brushes.Black, e.MarginBounds.Left, y);
                    y += height;
                }
                e.HasMorePages = next < lines.Count;
            };
            if (Visible)
            {
                new PrintPreviewDialog { Document = document }.ShowDialog(this);
            }
            else
            {
                document.Print();
            }
        }

        /// <summary>Adds the text with the time to the history tab (and its log); from any thread.</summary>
        internal void AppendLog(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<string>(AppendLog), text);
                return;
            }
            AddHistoryRow(System.DateTime.Now, text);
        }

        /// <summary>A history row (Time, Result) and its tab-separated line in the log that LoadData reads back.</summary>
        private void AddHistoryRow(System.DateTime time, string text)
        {
            string[] cells = new string[historyGrid.ColumnCount];
            cells[historyGrid.Columns[ResourceIds.GetString(89627)].Index] = time.ToString(ResourceIds.GetString(65566));
            cells[historyGrid.Columns[ResourceIds.GetString(214765)].Index] = text;
            historyGrid.Rows.Add(cells);
            System.IO.Directory.CreateDirectory(appDataFolder3);
            System.IO.File.AppendAllText(System.IO.Path.Combine(appDataFolder3, "history.log"), string.Join("\t", cells) + System.Environment.NewLine);
        }

        /// <summary>The text of a row's cell in the named column; "" when there is no row or no such column.</summary>
        internal static string CellValue(DataGridViewRow row, string column)
        {
            return row == null || !row.DataGridView.Columns.Contains(column) ? "" : System.Convert.ToString(row.Cells[column].Value);
        }

        private string ActiveCell(int columnId)
        {
            return CellValue(mainGrid.CurrentRow, ResourceIds.GetString(columnId));
        }

        internal string HostName => ActiveCell(275307);

        internal string TaskNumber => ActiveCell(275455);

        internal string Product => ActiveCell(276158);

        internal string Description => ActiveCell(89723);

        internal string Status => ActiveCell(277022);

        internal string PatchId => ActiveCell(277808);

        internal string Category => ActiveCell(277900);

        internal string Severity => ActiveCell(279993);

        internal string ReleaseDate => ActiveCell(125676);

        internal string Vendor => ActiveCell(280151);

        internal string Remarks => ActiveCell(280311);

        /// <summary>The status stored in the host grid for the active row.</summary>
        internal string GetDatabaseStatus()
        {
            return Status;
        }

        /// <summary>The value stored in the host grid's current cell.</summary>
        internal string GetDatabaseValue()
        {
            return mainGrid.CurrentCell == null ? "" : System.Convert.ToString(mainGrid.CurrentCell.Value);
        }

        /// <summary>The host grid's rows as entries, grouped by host name (any case).</summary>
        internal Dictionary<string, List<PatchEntry>> EntriesByName
        {
            get
            {
                Dictionary<string, List<PatchEntry>> entries = new Dictionary<string, List<PatchEntry>>(System.StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow row in mainGrid.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    PatchEntry entry = new PatchEntry(row.GetName(), row.GetTaskNumber(), CellValue(row, ResourceIds.GetString(89723)));
                    List<PatchEntry> list;
                    if (!entries.TryGetValue(entry.HostName, out list))
                    {
                        list = new List<PatchEntry>();
                        entries.Add(entry.HostName, list);
                    }
                    list.Add(entry);
                }
                return entries;
            }
        }
    }
}
