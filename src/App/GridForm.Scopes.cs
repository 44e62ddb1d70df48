/*
 * Declares the nested data carriers that GridForm uses to run grid, filter, file and menu
 * commands. Each scope object holds the values one command needs, such as the row, its key and
 * three text fields, and its Execute method passes the whole object to the static Handler of a
 * matching commands class. Most row scopes link to a small state object that pairs the owning form
 * with a DataGridView. ActionMenuScope instead holds everything itself and has one forwarding
 * method per menu command. Every field is public and starts unset, so a caller must fill the
 * fields it relies on before calling Execute or a menu method.
 */
using System.Windows.Forms;

namespace App
{
    public sealed partial class GridForm : Form
    {
        /// <summary>
        /// Values start at 1, so default(RowStatus), which is 0, matches none of the four named
        /// members.
        /// </summary>
        public enum RowStatus
        {
            Pending = 1,
            Active = 2,
            Closed = 3,
            Archived = 4
        }

        /// <summary>
        /// Pairs the form with a grid and is shared through the Parent link of EditRowScope.
        /// ViewState, ColumnState, SelectionState and SortState2 have the same two fields but are
        /// separate types, so each scope's Parent accepts only its own state type.
        /// </summary>
        private sealed class GridState
        {
            public GridForm Owner;

            public DataGridView Grid;
        }

        /// <summary>
        /// Holds one row and its key, title, description and notes for an edit command. The handler
        /// reads the form and grid through Parent, so Parent must be assigned before Execute runs.
        /// </summary>
        private sealed class EditRowScope
        {
            public string Key;

            public DataGridViewRow Row;

            public string Title;

            public string Description;

            public string Notes;

            public GridState Parent;

            /// <summary>
            /// Passes the scope itself rather than copies of its fields, so the handler sees the
            /// field values as they are at the moment of the call.
            /// </summary>
            internal void Execute()
            {
                EditCommands.Handler(this);
            }
        }

        private sealed class ViewState
        {
            public GridForm Owner;

            public DataGridView Grid;
        }

        /// <summary>
        /// Has the same fields as EditRowScope but links to a ViewState and goes to the validation
        /// handler.
        /// </summary>
        private sealed class ValidateRowScope
        {
            public string Key;

            public DataGridViewRow Row;

            public string Title;

            public string Description;

            public string Notes;

            public ViewState Parent;

            /// <summary>
            /// Forwards to ValidateCommands; the scope adds no checks of its own before the call.
            /// </summary>
            internal void Execute()
            {
                ValidateCommands.Handler(this);
            }
        }

        private sealed class ColumnState
        {
            public GridForm Owner;

            public DataGridView Grid;
        }

        /// <summary>
        /// Has the same shape as the edit and validate scopes, with a ColumnState parent and the
        /// apply handler.
        /// </summary>
        private sealed class ApplyRowScope
        {
            public string Key;

            public DataGridViewRow Row;

            public string Title;

            public string Description;

            public string Notes;

            public ColumnState Parent;

            internal void Execute()
            {
                ApplyCommands.Handler(this);
            }
        }

        /// <summary>
        /// Starts at 1 like RowStatus. The constructor in GridForm.cs casts a config integer to
        /// this type, and C# does not check that cast, so a value outside 1 to 8 is stored as it
        /// is.
        /// </summary>
        public enum GridColumn
        {
            Id = 1,
            Name = 2,
            Quantity = 3,
            Price = 4,
            Date = 5,
            Total = 6,
            Category = 7,
            Remarks = 8
        }

        private sealed class SelectionState
        {
            public GridForm Owner;

            public DataGridView Grid;
        }

        /// <summary>
        /// Adds an Index to the row fields. Row and Index are set separately, and nothing here
        /// makes them agree.
        /// </summary>
        private sealed class DeleteRowScope
        {
            public DataGridViewRow Row;

            public int Index;

            public string Key;

            public string Title;

            public string Description;

            public string Notes;

            public SelectionState Parent;

            internal void Execute()
            {
                DeleteCommands.Handler(this);
            }
        }

        private sealed class SortState2
        {
            public GridForm Owner;

            public DataGridView Grid;
        }

        /// <summary>
        /// Has the same fields as DeleteRowScope in a different order, with a SortState2 parent and
        /// the filter handler.
        /// </summary>
        private sealed class FilterRowScope
        {
            public DataGridViewRow Row;

            public string Key;

            public int Index;

            public string Title;

            public string Description;

            public string Notes;

            public SortState2 Parent;

            internal void Execute()
            {
                FilterCommands.Handler(this);
            }
        }

        /// <summary>
        /// Carries only the owning form and a label, with no row or grid. The status, date, total,
        /// export, print, report and import scopes below have the same two fields and differ only
        /// in the handler they call.
        /// </summary>
        private sealed class NameFilterScope
        {
            public GridForm Owner;

            public string Label;

            /// <summary>
            /// The handler must reach the grid through Owner, since this scope holds no grid of its
            /// own.
            /// </summary>
            internal void Execute()
            {
                NameFilterCommands.Handler(this);
            }
        }

        private sealed class StatusFilterScope
        {
            public GridForm Owner;

            public string Label;

            internal void Execute()
            {
                StatusFilterCommands.Handler(this);
            }
        }

        private sealed class DateFilterScope
        {
            public GridForm Owner;

            public string Label;

            internal void Execute()
            {
                DateFilterCommands.Handler(this);
            }
        }

        private sealed class TotalFilterScope
        {
            public GridForm Owner;

            public string Label;

            internal void Execute()
            {
                TotalFilterCommands.Handler(this);
            }
        }

        private sealed class ExportScope2
        {
            public GridForm Owner;

            public string Label;

            internal void Execute()
            {
                ExportCommands.Handler(this);
            }
        }

        private sealed class PrintScope
        {
            public GridForm Owner;

            public string Label;

            internal void Execute()
            {
                PrintCommands.Handler(this);
            }
        }

        private sealed class ReportScope
        {
            public GridForm Owner;

            public string Label;

            internal void Execute()
            {
                ReportCommands.Handler(this);
            }
        }

        private sealed class ImportScope
        {
            public GridForm Owner;

            public string Label;

            internal void Execute()
            {
                ImportCommands.Handler(this);
            }
        }

        /// <summary>
        /// Starts at 1, so 0 is not a valid format.
        /// </summary>
        public enum ExportFormat
        {
            Csv = 1,
            Excel = 2
        }

        /// <summary>
        /// Holds the form, grid, row and its texts in one object, with a Code field in place of a
        /// key. PagingScope and SearchScope both point to it.
        /// </summary>
        private sealed class RowDataState
        {
            public GridForm Owner;

            public DataGridView Grid;

            public DataGridViewRow Row;

            public string Code;

            public string Title;

            public string Description;

            public string Notes;
        }

        /// <summary>
        /// Pairs a count with a RowDataState reached through Parent.
        /// </summary>
        private sealed class PagingScope
        {
            public int Count;

            public RowDataState Parent;

            internal void Execute()
            {
                PagingCommands.Handler(this);
            }
        }

        /// <summary>
        /// Has the same data as PagingScope, but the link is named Outer instead of Parent, so code
        /// written for one cannot read the other's link by name.
        /// </summary>
        private sealed class SearchScope
        {
            public int Count;

            public RowDataState Outer;

            internal void Execute()
            {
                SearchCommands.Handler(this);
            }
        }

        /// <summary>
        /// Holds the form and a text value; HeaderRowScope reaches both through Parent.
        /// ToolbarState below has the same two fields.
        /// </summary>
        private sealed class HeaderState
        {
            public GridForm Owner;

            public string Text;
        }

        /// <summary>
        /// Carries a row, key, index and the three text fields for the header handler, with form
        /// data reached through its HeaderState parent.
        /// </summary>
        private sealed class HeaderRowScope
        {
            public DataGridViewRow Row;

            public string Key;

            public int Index;

            public string Title;

            public string Description;

            public string Notes;

            public HeaderState Parent;

            internal void Execute()
            {
                HeaderRowCommands.Handler(this);
            }
        }

        private sealed class ToolbarState
        {
            public GridForm Owner;

            public string Text;
        }

        /// <summary>
        /// Has the same fields as HeaderRowScope but links to a ToolbarState and calls the toolbar
        /// handler.
        /// </summary>
        private sealed class ToolbarScope
        {
            public DataGridViewRow Row;

            public string Key;

            public int Index;

            public string Title;

            public string Description;

            public string Notes;

            public ToolbarState Parent;

            internal void Execute()
            {
                ToolbarCommands.Handler(this);
            }
        }

        /// <summary>
        /// Holds the form, grid, row, key, index and texts directly, with no parent link. Its
        /// sixteen methods each forward the same object to a different handler, so one filled-in
        /// instance can serve several menu commands in turn.
        /// </summary>
        private sealed class ActionMenuScope
        {
            public GridForm Owner;

            public DataGridView Grid;

            public DataGridViewRow Row;

            public string Key;

            public int Index;

            public string Title;

            public string Description;

            public string Notes;

            /// <summary>
            /// Each method here only forwards the call; any check, ordering or undo tracking has to
            /// happen inside the handler.
            /// </summary>
            internal void Save()
            {
                SaveCommands.Handler(this);
            }

            internal void Load()
            {
                LoadCommands.Handler(this);
            }

            internal void Reset()
            {
                ResetCommands.Handler(this);
            }

            internal void Refresh()
            {
                RefreshCommands.Handler(this);
            }

            internal void Close()
            {
                CloseCommands.Handler(this);
            }

            internal void Print()
            {
                PrintMenuCommands.Handler(this);
            }

            internal void Export()
            {
                ExportMenuCommands.Handler(this);
            }

            internal void Import()
            {
                ImportMenuCommands.Handler(this);
            }

            internal void Sort()
            {
                SortCommands.Handler(this);
            }

            internal void Filter()
            {
                FilterMenuCommands.Handler(this);
            }

            internal void Select()
            {
                SelectCommands.Handler(this);
            }

            internal void Copy()
            {
                CopyCommands.Handler(this);
            }

            internal void Paste()
            {
                PasteCommands.Handler(this);
            }

            internal void Undo()
            {
                UndoCommands.Handler(this);
            }

            internal void Redo()
            {
                RedoCommands.Handler(this);
            }

            internal void Clear()
            {
                ClearCommands.Handler(this);
            }
        }
    }
}
