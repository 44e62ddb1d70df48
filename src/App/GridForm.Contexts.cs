namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.DirectoryServices;
    using System.DirectoryServices.ActiveDirectory;
    using System.IO;
    using System.Management;
    using System.Runtime.Serialization.Json;
    using System.Security;
    using System.Security.Principal;
    using System.Security.Cryptography;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Microsoft.Win32;
    public sealed partial class GridForm : Form
    {
        private sealed partial class RowFormatter
        {
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            internal string FormatRow(DataGridViewRow row)
            {
                return FormatRowProxy.Handler(this, row);
            }
        }
        private sealed class PageNameHandler
        {
            public GridForm Owner;

            public string PageName;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public PageNameHandler()
            {
            }
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            internal void Run()
            {
                PageNameHandlerProxy.Handler(this);
            }
        }
        private sealed class GridPageContext
        {
            public GridForm Owner;

            public DataGridView DataGrid;

            public string PageName;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public GridPageContext()
            {
            }
        }
        private sealed class RowEntryContext
        {
            public DataGridViewRow Row;

            public string Key;

            public string Label;

            public string Value;

            public string Caption;

            public int Index;

            public GridForm.GridPageContext Parent;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RowEntryContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowEntryProxy.Handler(this);
            }
        }
        private sealed class PageNameContext
        {
            public GridForm Owner;

            public string PageName;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageNameContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageNameProxy.Handler(this);
            }
        }
        private sealed class PageNameHintContext
        {
            public GridForm Owner;

            public string PageName;

            public string Hint;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageNameHintContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageNameHintProxy.Handler(this);
            }
        }
        private sealed class PageNameNotifier
        {
            public GridForm Owner;

            public string PageName;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public PageNameNotifier()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageNameNotifierProxy.Handler(this);
            }
        }
        private sealed class PageTitleContext
        {
            public GridForm Owner;

            public string Title;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageTitleContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageTitleProxy.Handler(this);
            }
        }
        private sealed class PageRangeContext
        {
            public GridForm Owner;

            public string FirstPage;

            public string LastPage;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageRangeContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageRangeProxy.Handler(this);
            }
        }
        private sealed class PageLinkContext
        {
            public GridForm Owner;

            public string Url;

            public string Text;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageLinkContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageLinkProxy.Handler(this);
            }
        }
        private sealed class PageSearchContext
        {
            public GridForm Owner;

            public string Query;

            public string Result;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public PageSearchContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageSearchProxy.Handler(this);
            }
        }
        private sealed class PageRefreshContext
        {
            public GridForm Owner;

            public string PageName;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageRefreshContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageRefreshProxy.Handler(this);
            }
        }
        private sealed class PageRowsContext
        {
            public GridForm Owner;

            public DataGridViewRow[] Rows;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public PageRowsContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageRowsProxy.Handler(this);
            }
        }
        private sealed class GridContext
        {
            public GridForm Owner;

            public DataGridView DataGrid;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public GridContext()
            {
            }
        }
        private sealed class RowDetailsContext
        {
            public DataGridViewRow Row;

            public string Id;

            public int Index;

            public string Name;

            public string Description;

            public string Category;

            public string Status;

            public string Location;

            public string Comment;

            public string Notes;

            public int Count;

            public bool IsEnabled;

            public string Email;

            public string Phone;

            public bool IsVisible;

            public bool IsLocked;

            public bool IsSelected;

            public GridForm.GridContext Parent;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public RowDetailsContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowDetailsProxy.Handler(this);
            }
        }
        private sealed class RowSummaryContext
        {
            public GridForm Owner;

            public DataGridView Grid;

            public DataGridViewRow Row;

            public string Code;

            public int Index;

            public string Name;

            public string Description;

            public string Category;

            public string Status;

            public string Notes;

            public int Count;

            public bool IsEnabled;

            public string Email;

            public string Contact;

            public bool IsVisible;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public RowSummaryContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowSummaryProxy.Handler(this);
            }
        }
        private sealed class RowAccountContext
        {
            public GridForm Owner;

            public DataGridView Grid;

            public DataGridViewRow Row;

            public string Id;

            public string UserName;

            public string Domain;

            public string Host;

            public string Path;

            public string Group;

            public string DisplayName;

            public string Comment;

            public int Port;

            public bool IsDefault;

            public string Title;

            public SecureString Password;

            public bool IsLocal;

            public bool IsRemote;

            public bool IsSelected;

            public bool IsSaved;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RowAccountContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowAccountProxy.Handler(this);
            }
        }
        private sealed class PageBindingContext
        {
            public GridForm Owner;

            public GridMode Binding;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageBindingContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                PageBindingProxy.Handler(this);
            }
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            internal void RunBinding()
            {
                BindingProxy.Handler(this);
            }
        }
        private sealed class BindingGridContext
        {
            public GridForm Owner;

            public DataGridView DataGrid;

            public GridMode Binding;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public BindingGridContext()
            {
            }
        }
        private sealed class RowItemContext
        {
            public DataGridViewRow Row;

            public string Key;

            public int Index;

            public string Title;

            public string Description;

            public string Notes;

            public GridForm.BindingGridContext Parent;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RowItemContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowItemProxy.Handler(this);
            }
        }
        private sealed class PageLoadContext
        {
            public GridForm Owner;

            public string PageName;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public PageLoadContext()
            {
            }
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            internal void Run()
            {
                PageLoadProxy.Handler(this);
            }
        }
        private sealed class GridLoadContext
        {
            public GridForm Owner;

            public DataGridView Grid;

            public string PageName;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public GridLoadContext()
            {
            }
        }
        private sealed class RowEditContext
        {
            public DataGridViewRow Row;

            public string Key;

            public string Label;

            public string Value;

            public string Caption;

            public int Index;

            public GridForm.GridLoadContext Parent;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RowEditContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowEditProxy.Handler(this);
            }
        }
        private sealed class RecordContext
        {
            public GridForm Owner;

            public EventLogSource LogSource;

            public int Version;

            public string Author;

            public DateTime Timestamp;

            public string Source;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RecordContext()
            {
            }
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            internal void Run()
            {
                RecordProxy.Handler(this);
            }
        }
        private sealed class RecordGridContext
        {
            public GridForm Owner;

            public DataGridView Grid;

            public EventLogSource LogSource;

            public int Version;

            public string Author;

            public DateTime Timestamp;

            public string Source;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RecordGridContext()
            {
            }
        }
        private sealed class RowRecordContext
        {
            public DataGridViewRow Row;

            public string Key;

            public string Label;

            public string Value;

            public string Caption;

            public int Index;

            public GridForm.RecordGridContext Parent;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public RowRecordContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowRecordProxy.Handler(this);
            }
        }
        private sealed class GridSelectionContext
        {
            public GridForm Owner;

            public DataGridView Grid;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public GridSelectionContext()
            {
            }
        }
        private sealed class RowSelectionContext
        {
            public DataGridViewRow Row;

            public string Key;

            public string Title;

            public string Description;

            public string Notes;

            public int Index;

            public GridForm.GridSelectionContext Parent;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RowSelectionContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                RowSelectionProxy.Handler(this);
            }
        }
        private sealed class GridRefreshContext
        {
            public GridForm Owner;

            public DataGridView Grid;
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            public GridRefreshContext()
            {
            }
        }
        private sealed class RowRefreshContext
        {
            public DataGridViewRow Row;

            public string Key;

            public string Title;

            public string Description;

            public string Notes;

            public GridForm.GridRefreshContext Parent;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public RowRefreshContext()
            {
            }
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            internal void Run()
            {
                RowRefreshProxy.Handler(this);
            }
        }
        private sealed class GridExportContext
        {
            public GridForm Owner;

            public DataGridView Grid;

            public DataGridViewRow Row;

            public string FileName;

            public List<List<ExportCell>> Sheets;
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public GridExportContext()
            {
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            internal void Run()
            {
                GridExportProxy.Handler(this);
            }
        }
    }
}
