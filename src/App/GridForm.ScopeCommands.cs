using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class GridForm
    {
        private static class EditCommands
        {
            internal static void Handler(EditRowScope scope)
            {
                DataGridView grid = scope.Parent.Grid;
                scope.Parent.Owner.RecordUndo(grid);
                DataGridViewRow row = scope.Row ?? grid.Rows[grid.Rows.Add()];
                row.Cells[0].Value = scope.Key;
                foreach (KeyValuePair<string, string> text in new Dictionary<string, string> { { "Title", scope.Title }, { "Description", scope.Description }, { "Notes", scope.Notes } })
                {
                    if (grid.Columns.Contains(text.Key))
                    {
                        row.Cells[text.Key].Value = text.Value;
                    }
                }
            }
        }

        private static class ValidateCommands
        {
            internal static void Handler(ValidateRowScope scope)
            {
                DataGridViewRow row = scope.Row;
                bool duplicate = scope.Parent.Grid.Rows.Cast<DataGridViewRow>().Any(other => other != row && !other.IsNewRow && string.Equals(CellText(other, 0), scope.Key, StringComparison.OrdinalIgnoreCase));
                row.ErrorText = string.IsNullOrWhiteSpace(scope.Key) ? "Empty host name" : duplicate ? "Duplicate host: " + scope.Key : "";
            }
        }

        private static class ApplyCommands
        {
            internal static void Handler(ApplyRowScope scope)
            {
                DataGridView grid = scope.Parent.Grid;
                int column = grid.CurrentCell == null ? 0 : grid.CurrentCell.ColumnIndex;
                scope.Parent.Owner.RecordUndo(grid);
                foreach (DataGridViewRow row in grid.SelectedCells.Cast<DataGridViewCell>().Select(cell => cell.OwningRow).Distinct())
                {
                    if (!row.IsNewRow)
                    {
                        row.Cells[column].Value = scope.Row.Cells[column].Value;
                    }
                }
            }
        }

        private static class DeleteCommands
        {
            internal static void Handler(DeleteRowScope scope)
            {
                DataGridView grid = scope.Parent.Grid;
                DataGridViewRow row = scope.Row ?? grid.Rows[scope.Index];
                if (!row.IsNewRow)
                {
                    scope.Parent.Owner.RecordUndo(grid);
                    grid.Rows.Remove(row);
                }
            }
        }

        private static class FilterCommands
        {
            internal static void Handler(FilterRowScope scope)
            {
                DataGridView grid = scope.Parent.Grid;
                DataGridViewRow row = scope.Row ?? grid.Rows[scope.Index];
                if (grid.CurrentRow == row)
                {
                    grid.CurrentCell = null;
                }
                row.Visible = row.IsNewRow || string.IsNullOrEmpty(scope.Key) || row.Cells.Cast<DataGridViewCell>().Any(cell => CellText(row, cell.ColumnIndex).IndexOf(scope.Key, StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        private static class NameFilterCommands
        {
            internal static void Handler(NameFilterScope scope)
            {
                FilterRows(scope.Owner, scope.Label, scope.Owner.CommandGrid().Columns[0].Name, text => text.IndexOf(scope.Label, StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        private static class StatusFilterCommands
        {
            internal static void Handler(StatusFilterScope scope)
            {
                FilterRows(scope.Owner, scope.Label, ResourceIds.GetString(277022), text => string.Equals(text, scope.Label, StringComparison.OrdinalIgnoreCase));
            }
        }

        private static class DateFilterCommands
        {
            internal static void Handler(DateFilterScope scope)
            {
                DateTime day;
                DateTime.TryParse(scope.Label, out day);
                FilterRows(scope.Owner, scope.Label, null, text => DateTime.TryParse(text, out DateTime date) && date.Date == day.Date);
            }
        }

        private static class TotalFilterCommands
        {
            internal static void Handler(TotalFilterScope scope)
            {
                double minimum;
                double.TryParse(scope.Label, NumberStyles.Any, CultureInfo.CurrentCulture, out minimum);
                FilterRows(scope.Owner, scope.Label, null, text => double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out double total) && total >= minimum);
            }
        }

        private static class ExportCommands
        {
            internal static void Handler(ExportScope2 scope)
            {
                CsvExporter2.ExportCsv(scope.Owner.CommandGrid(), scope.Label);
            }
        }

        private static class PrintCommands
        {
            internal static void Handler(PrintScope scope)
            {
                scope.Owner.PrintGrid(scope.Owner.CommandGrid(), scope.Label);
            }
        }

        private static class ReportCommands
        {
            internal static void Handler(ReportScope scope)
            {
                DataGridView grid = scope.Owner.CommandGrid();
                List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).ToList();
                scope.Owner.AppendLog(scope.Label + ": " + rows.Count(row => row.Visible) + " of " + rows.Count + " rows shown, " + grid.SelectedRows.Count + " selected.");
            }
        }

        private static class ImportCommands
        {
            internal static void Handler(ImportScope scope)
            {
                DataGridView grid = scope.Owner.CommandGrid();
                scope.Owner.RecordUndo(grid);
                ImportCsv(grid, scope.Label);
            }
        }

        private static class PagingCommands
        {
            internal static void Handler(PagingScope scope)
            {
                DataGridView grid = scope.Parent.Grid;
                List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().Where(row => row.Visible).ToList();
                if (rows.Count > 0)
                {
                    ShowRow(grid, rows[Math.Max(0, Math.Min(rows.Count - 1, rows.IndexOf(scope.Parent.Row ?? grid.CurrentRow) + scope.Count))]);
                }
            }
        }

        private static class SearchCommands
        {
            internal static void Handler(SearchScope scope)
            {
                DataGridView grid = scope.Outer.Grid;
                int start = scope.Outer.Row == null ? -1 : scope.Outer.Row.Index;
                List<DataGridViewRow> matches = grid.Rows.Cast<DataGridViewRow>().Where(row => row.Visible && !row.IsNewRow && row.Cells.Cast<DataGridViewCell>().Any(cell => CellText(row, cell.ColumnIndex).IndexOf(scope.Outer.Code, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                List<DataGridViewRow> ordered = matches.Where(row => row.Index > start).Concat(matches.Where(row => row.Index <= start)).ToList();
                if (ordered.Count > 0)
                {
                    ShowRow(grid, ordered[(Math.Max(1, scope.Count) - 1) % ordered.Count]);
                }
            }
        }

        private static class HeaderRowCommands
        {
            internal static void Handler(HeaderRowScope scope)
            {
                (scope.Row ?? scope.Parent.Owner.CommandGrid().Rows[scope.Index]).HeaderCell.Value = scope.Parent.Text;
            }
        }

        private static class ToolbarCommands
        {
            internal static void Handler(ToolbarScope scope)
            {
                scope.Parent.Owner.Text = scope.Parent.Text + " - " + (scope.Key ?? CellText(scope.Row, 0));
            }
        }

        private static class SaveCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                GridForm owner = scope.Owner;
                string path = owner.CommandFile(new SaveFileDialog(), ".bps");
                if (path != null)
                {
                    GridTable(scope.Grid).WriteXml(path, XmlWriteMode.WriteSchema);
                    owner.currentFilePath = path;
                }
            }
        }

        private static class LoadCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                GridForm owner = scope.Owner;
                string path = owner.CommandFile(new OpenFileDialog(), ".bps");
                if (path != null)
                {
                    DataTable table = new DataTable();
                    table.ReadXml(path);
                    owner.RecordUndo(scope.Grid);
                    FillGrid(scope.Grid, table);
                    owner.currentFilePath = path;
                }
            }
        }

        private static class ResetCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                scope.Grid.CurrentCell = null;
                foreach (DataGridViewRow row in scope.Grid.Rows)
                {
                    row.Visible = true;
                }
                foreach (DataGridViewColumn column in scope.Grid.Columns)
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                scope.Grid.ClearSelection();
            }
        }

        private static class RefreshCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                scope.Grid.EndEdit();
                scope.Grid.Refresh();
            }
        }

        private static class CloseCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                GridForm owner = scope.Owner;
                TabPage page = scope.Grid.Parent as TabPage;
                if (page != null && page != owner.mainTab && page != owner.historyTab)
                {
                    owner.tabControl.SelectedTab = owner.mainTab;
                    owner.tabControl.TabPages.Remove(page);
                    owner.tabColors.Remove(page);
                    page.Dispose();
                }
                else
                {
                    owner.RecordUndo(scope.Grid);
                    scope.Grid.Rows.Clear();
                    owner.currentFilePath = "";
                }
            }
        }

        private static class PrintMenuCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                TabPage page = scope.Grid.Parent as TabPage;
                scope.Owner.PrintGrid(scope.Grid, page == null ? scope.Owner.Text : page.Text);
            }
        }

        private static class ExportMenuCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                string path = scope.Owner.CommandFile(new SaveFileDialog(), ".csv");
                if (path != null)
                {
                    CsvExporter2.ExportCsv(scope.Grid, path);
                }
            }
        }

        private static class ImportMenuCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                string path = scope.Owner.CommandFile(new OpenFileDialog(), ".csv");
                if (path != null)
                {
                    scope.Owner.RecordUndo(scope.Grid);
                    ImportCsv(scope.Grid, path);
                }
            }
        }

        private static class SortCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                Comparison<string> compare = DynamicCallSites.CompareStringsSite ?? (DynamicCallSites.CompareStringsSite = DynamicCallSites.Instance.CompareStrings);
                scope.Owner.RecordUndo(scope.Grid);
                scope.Grid.Sort(Comparer<DataGridViewRow>.Create((left, right) => compare(CellText(left, scope.Index), CellText(right, scope.Index))));
                scope.Grid.Columns[scope.Index].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
        }

        private static class FilterMenuCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                scope.Grid.CurrentCell = null;
                foreach (DataGridViewRow row in scope.Grid.Rows)
                {
                    row.Visible = row.IsNewRow || CellText(row, scope.Index) == (scope.Key ?? "");
                }
            }
        }

        private static class SelectCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                scope.Grid.SelectAll();
            }
        }

        private static class CopyCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                scope.Grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                DataObject content = scope.Grid.GetClipboardContent();
                if (content != null)
                {
                    Clipboard.SetDataObject(content, true);
                }
            }
        }

        private static class PasteCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                DataGridView grid = scope.Grid;
                string text = Clipboard.GetText();
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                scope.Owner.RecordUndo(grid);
                int rowIndex = scope.Row == null ? grid.Rows.Count : scope.Row.Index;
                foreach (string line in text.TrimEnd('\r', '\n').Split('\n'))
                {
                    if (rowIndex >= grid.Rows.Count || grid.Rows[rowIndex].IsNewRow)
                    {
                        rowIndex = grid.Rows.Add();
                    }
                    string[] cells = line.TrimEnd('\r').Split('\t');
                    for (int i = 0; i < cells.Length && scope.Index + i < grid.ColumnCount; i++)
                    {
                        grid.Rows[rowIndex].Cells[scope.Index + i].Value = cells[i];
                    }
                    rowIndex++;
                }
            }
        }

        private static class UndoCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                SwapGridState(scope.Owner.undoStack, scope.Owner.redoStack);
            }
        }

        private static class RedoCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                SwapGridState(scope.Owner.redoStack, scope.Owner.undoStack);
            }
        }

        private static class ClearCommands
        {
            internal static void Handler(ActionMenuScope scope)
            {
                scope.Owner.RecordUndo(scope.Grid);
                scope.Grid.Rows.Clear();
            }
        }
    }
}
