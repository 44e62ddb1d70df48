namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    public sealed partial class GridForm
    {
        private sealed class ExportCell
        {
            internal readonly string Text;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal ExportCell(string text)
            {
                Text = text;
            }
        }
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private TabPage PageByName(string name)
        {
            return tabControl.TabPages.Cast<TabPage>().FirstOrDefault(page => page.Text == name);
        }
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private static DataGridView PageGrid(TabPage page)
        {
            return page == null ? null : page.Controls.OfType<DataGridView>().FirstOrDefault();
        }
        /// <summary>The row style of a mode: none is the plain style, the others the highlight styles.</summary>
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private DataGridViewCellStyle ModeStyle(GridMode mode)
        {
            switch (mode)
            {
                case GridMode.Primary:
                    return highlightStyle1;
                case GridMode.Secondary:
                    return highlightStyle2;
                case GridMode.Tertiary:
                    return highlightStyle3;
                default:
                    return new DataGridViewCellStyle();
            }
        }
        private static class FormatRowProxy
        {
            /// <summary>The row's visible cells as one tab-separated line.</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static string Handler(RowFormatter formatter, DataGridViewRow row)
            {
                return string.Join("\t", row.Cells.Cast<DataGridViewCell>().Where(cell => cell.OwningColumn.Visible).Select(cell => Convert.ToString(cell.Value)));
            }
        }
        private static class PageNameHandlerProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageNameHandler scope)
            {
                TabPage page = scope.Owner.PageByName(scope.PageName);
                if (page != null)
                {
                    scope.Owner.tabControl.SelectedTab = page;
                }
            }
        }
        private static class RowEntryProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowEntryContext scope)
            {
                scope.Row.Cells[scope.Key].Value = scope.Value;
                scope.Index = scope.Row.Index;
            }
        }
        private static class PageNameProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageNameContext scope)
            {
                scope.Owner.tabControl.SelectedTab.Text = scope.PageName;
            }
        }
        private static class PageNameHintProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageNameHintContext scope)
            {
                TabPage page = scope.Owner.PageByName(scope.PageName);
                if (page != null)
                {
                    page.ToolTipText = scope.Hint;
                    scope.Owner.tabControl.ShowToolTips = true;
                }
            }
        }
        private static class PageNameNotifierProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageNameNotifier scope)
            {
                scope.Owner.notifyIcon.ShowBalloonTip(5000, scope.Owner.Text, scope.PageName, ToolTipIcon.Info);
            }
        }
        private static class PageTitleProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageTitleContext scope)
            {
                scope.Owner.Text = scope.Title;
            }
        }
        private static class PageRangeProxy
        {
            /// <summary>Moves the tab FirstPage to the place of the tab LastPage.</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageRangeContext scope)
            {
                TabControl tabs = scope.Owner.tabControl;
                TabPage first = scope.Owner.PageByName(scope.FirstPage);
                TabPage last = scope.Owner.PageByName(scope.LastPage);
                if (first != null && last != null)
                {
                    int index = tabs.TabPages.IndexOf(last);
                    tabs.TabPages.Remove(first);
                    tabs.TabPages.Insert(index, first);
                    tabs.SelectedTab = first;
                }
            }
        }
        private static class PageLinkProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageLinkContext scope)
            {
                scope.Owner.AppendLog(string.Concat(scope.Text, " ", scope.Url));
                Process.Start(scope.Url);
            }
        }
        private static class PageSearchProxy
        {
            /// <summary>Selects the first tab whose grid has a cell containing Query (any case); Result is its name, or "".</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageSearchContext scope)
            {
                scope.Result = "";
                foreach (TabPage page in scope.Owner.tabControl.TabPages)
                {
                    DataGridView grid = PageGrid(page);
                    if (grid != null && grid.Rows.Cast<DataGridViewRow>().Any(row => row.Cells.Cast<DataGridViewCell>().Any(cell => Convert.ToString(cell.Value).IndexOf(scope.Query, StringComparison.OrdinalIgnoreCase) >= 0)))
                    {
                        scope.Owner.tabControl.SelectedTab = page;
                        scope.Result = page.Text;
                        return;
                    }
                }
            }
        }
        private static class PageRefreshProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageRefreshContext scope)
            {
                DataGridView grid = PageGrid(scope.Owner.PageByName(scope.PageName));
                if (grid != null)
                {
                    grid.Refresh();
                }
            }
        }
        private static class PageRowsProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageRowsContext scope)
            {
                scope.Owner.mainGrid.Rows.AddRange(scope.Rows);
            }
        }
        private static class RowDetailsProxy
        {
            /// <summary>Reads the row's cells and state into the context.</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowDetailsContext scope)
            {
                DataGridViewRow row = scope.Row;
                scope.Index = row.Index;
                scope.Id = row.GetTaskNumber();
                scope.Name = row.GetName();
                scope.Description = CellValue(row, ResourceIds.GetString(89723));
                scope.Category = CellValue(row, ResourceIds.GetString(277900));
                scope.Status = row.GetStatus();
                scope.Location = CellValue(row, ResourceIds.GetString(279702));
                scope.Comment = CellValue(row, ResourceIds.GetString(280311));
                scope.Notes = CellValue(row, ResourceIds.GetString(280579));
                scope.Count = row.Cells.Count;
                scope.IsVisible = row.Visible;
                scope.IsLocked = row.ReadOnly;
                scope.IsSelected = row.Selected;
            }
        }
        private static class RowSummaryProxy
        {
            /// <summary>The row's host, task and status, and how many rows of the grid hold that host.</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowSummaryContext scope)
            {
                scope.Index = scope.Row.Index;
                scope.Name = scope.Row.GetName();
                scope.Code = scope.Row.GetTaskNumber();
                scope.Status = scope.Row.GetStatus();
                scope.Count = scope.Grid.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow && string.Equals(row.GetName(), scope.Name, StringComparison.OrdinalIgnoreCase));
                scope.IsVisible = scope.Row.Visible;
            }
        }
        private static class RowAccountProxy
        {
            /// <summary>The row's host and domain, and whether the host is this computer.</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowAccountContext scope)
            {
                scope.Host = scope.Row.GetName();
                scope.Domain = CellValue(scope.Row, ResourceIds.GetString(276545));
                scope.IsLocal = scope.Host == "." || string.Equals(scope.Host, "localhost", StringComparison.OrdinalIgnoreCase) || string.Equals(scope.Host, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
                scope.IsRemote = !scope.IsLocal;
                scope.IsSelected = scope.Row.Selected;
            }
        }
        private static class PageBindingProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageBindingContext scope)
            {
                foreach (DataGridViewRow row in scope.Owner.mainGrid.SelectedRows)
                {
                    row.DefaultCellStyle = scope.Owner.ModeStyle(scope.Binding);
                }
            }
        }
        private static class BindingProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageBindingContext scope)
            {
                scope.Owner.mainGrid.RowsDefaultCellStyle = scope.Owner.ModeStyle(scope.Binding);
            }
        }
        private static class RowItemProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowItemContext scope)
            {
                scope.Row.DefaultCellStyle = scope.Parent.Owner.ModeStyle(scope.Parent.Binding);
                scope.Index = scope.Row.Index;
            }
        }
        private static class PageLoadProxy
        {
            /// <summary>Opens the grid file PageName.bps of the grids folder in a new tab of that name.</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(PageLoadContext scope)
            {
                GridForm owner = scope.Owner;
                DataTable table = new DataTable();
                table.ReadXml(Path.Combine(owner.appDataFolder6, scope.PageName + ".bps"));
                owner.AddGridTab(null);
                owner.tabControl.SelectedTab.Text = scope.PageName;
                FillGrid(owner.CommandGrid(), table);
            }
        }
        private static class RowEditProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowEditContext scope)
            {
                DataGridView grid = scope.Parent.Grid;
                grid.CurrentCell = scope.Row.Cells[scope.Key];
                scope.Index = scope.Row.Index;
                grid.BeginEdit(true);
            }
        }
        private static class RecordProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RecordContext scope)
            {
                scope.Owner.AddHistoryRow(scope.Timestamp, string.Format("{0}/{1} {2} {3}", scope.LogSource, scope.Source, scope.Version, scope.Author));
            }
        }
        private static class RowRecordProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowRecordContext scope)
            {
                scope.Row.Cells[scope.Key].Value = scope.Value;
                scope.Index = scope.Row.Index;
                scope.Parent.Owner.AddHistoryRow(scope.Parent.Timestamp, string.Concat(scope.Row.GetName(), " ", scope.Key, " = ", scope.Value));
            }
        }
        private static class RowSelectionProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowSelectionContext scope)
            {
                scope.Parent.Grid.CurrentCell = scope.Row.Cells.Cast<DataGridViewCell>().First(cell => cell.OwningColumn.Visible);
                scope.Row.Selected = true;
                scope.Index = scope.Row.Index;
            }
        }
        private static class RowRefreshProxy
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(RowRefreshContext scope)
            {
                scope.Parent.Grid.InvalidateRow(scope.Row.Index);
            }
        }
        private static class GridExportProxy
        {
            /// <summary>Writes the visible columns of the grid (or of Row only) to FileName: a header line, then one tab-separated line per row.</summary>
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal static void Handler(GridExportContext scope)
            {
                List<DataGridViewColumn> columns = scope.Grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).OrderBy(column => column.DisplayIndex).ToList();
                scope.Sheets = new List<List<ExportCell>> { columns.Select(column => new ExportCell(column.HeaderText)).ToList() };
                foreach (DataGridViewRow row in scope.Grid.Rows)
                {
                    if (!row.IsNewRow && (scope.Row == null || row == scope.Row))
                    {
                        scope.Sheets.Add(columns.Select(column => new ExportCell(CellValue(row, column.Name))).ToList());
                    }
                }
                File.WriteAllLines(scope.FileName, scope.Sheets.Select(cells => string.Join("\t", cells.Select(cell => cell.Text))));
            }
        }
    }
}
