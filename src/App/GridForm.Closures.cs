/*
 * GridForm keeps two kinds of helpers here. The first is a holder class with one shared instance
 * whose small methods do four jobs: they split tab-separated lines, check how many fields a line
 * has, filter groupings of grid rows, and compare PatchEntry objects, key/value pairs or strings
 * for sorting. The second is a set of small classes that each hold the form plus a key or a grid
 * row, and whose Run method builds one message and passes it to the form's AppendLog. Values such
 * as database status or task number are read when Run executes, not when the holder is filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace App;

public sealed partial class GridForm : Form
{
	/// <summary>
	/// Holds one shared instance plus static delegate fields whose types match its instance methods
	/// one for one, such as SplitKeysSite for SplitKeys. Static delegate fields start as null and
	/// stay null until code assigns them.
	/// </summary>
	[Serializable]
	internal sealed class DynamicCallSites
	{
		/// <summary>
		/// Read-only, so every use of Instance refers to this one object, built by the empty
		/// constructor below.
		/// </summary>
		public readonly static GridForm.DynamicCallSites Instance = new GridForm.DynamicCallSites();

		public static Func<string, string[]> SplitKeysSite;

		public static Func<string[], bool> HasValuesSite;

		public static Func<string[], string> JoinValuesSite;

		public static Func<IGrouping<string, DataGridViewRow>, bool> GroupHasRowsSite;

		public static Func<IGrouping<string, DataGridViewRow>, IEnumerable<DataGridViewRow>> GroupRowsSite;

		public static Func<IGrouping<string, DataGridViewRow>, bool> GroupIsValidSite;

		public static Func<IGrouping<string, DataGridViewRow>, IEnumerable<DataGridViewRow>> GroupRowsAltSite;

		public static Comparison<PatchEntry> CompareRowsSite;

		public static Comparison<PatchEntry> CompareRowsAltSite;

		public static Comparison<KeyValuePair<string, string>> ComparePairsSite;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite1;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite2;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite3;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite4;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite5;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite6;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite7;

		public static Comparison<KeyValuePair<string, string>> ComparePairsAltSite8;

		public static Comparison<string> CompareStringsSite;

		public static Comparison<PatchEntry> CompareRowsAltSite2;

		public static Func<IGrouping<string, DataGridViewRow>, bool> GroupHasRowsAltSite;

		public static Func<IGrouping<string, DataGridViewRow>, IEnumerable<DataGridViewRow>> GroupRowsAltSite2;

		public DynamicCallSites()
		{
		}

		/// <summary>
		/// Splits only on tab characters. For example, "Host1\tA\tB" gives three parts, a line with
		/// no tab gives a one-element array, and an empty line gives one empty part.
		/// </summary>
		internal string[] SplitKeys(string line)
		{
			return line.Split(new char[] { '\t' });
		}

		/// <summary>
		/// True only when there are two or more parts, so a line that SplitKeys could not split
		/// (one part) fails this test.
		/// </summary>
		internal bool HasValues(string[] parts)
		{
			return parts.Length > 1;
		}

		/// <summary>
		/// Uses only the first field and lower-cases it with the current culture, so "Host1\tA"
		/// gives "host1". The other fields are ignored, and an empty array would throw here.
		/// </summary>
		internal string JoinValues(string[] parts)
		{
			return parts[0].ToLower();
		}

		/// <summary>
		/// Count() walks the group, so a group with one row fails and a key shared by two or more
		/// rows passes.
		/// </summary>
		internal bool GroupHasRows(IGrouping<string, DataGridViewRow> group)
		{
			return group.Count<DataGridViewRow>() > 1;
		}

		/// <summary>
		/// Returns the grouping itself, so its rows are enumerated in the order the grouping holds
		/// them.
		/// </summary>
		internal IEnumerable<DataGridViewRow> GroupRows(IGrouping<string, DataGridViewRow> group)
		{
			return group;
		}

		/// <summary>
		/// Same two-or-more test as GroupHasRows.
		/// </summary>
		internal bool GroupIsValid(IGrouping<string, DataGridViewRow> group)
		{
			return group.Count<DataGridViewRow>() > 1;
		}

		internal IEnumerable<DataGridViewRow> GroupRowsAlt(IGrouping<string, DataGridViewRow> group)
		{
			return group;
		}

		/// <summary>
		/// Culture-aware and case-sensitive by host name with the current culture. A null HostName
		/// sorts before any non-null one.
		/// </summary>
		internal int CompareRows(PatchEntry left, PatchEntry right)
		{
			return string.Compare(left.HostName, right.HostName, false);
		}

		internal int CompareRowsAlt(PatchEntry left, PatchEntry right)
		{
			// Compares task numbers as text, ignoring case, so "10" sorts before "9".
			return string.Compare(left.TaskNumber, right.TaskNumber, true);
		}

		internal int ComparePairs(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			// Ordinal by key with case ignored, so "abc" and "ABC" compare equal. ComparePairsAlt1
			// to ComparePairsAlt6 below do exactly the same.
			return string.Compare(left.Key, right.Key, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt1(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			return string.Compare(left.Key, right.Key, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt2(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			return string.Compare(left.Key, right.Key, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt3(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			return string.Compare(left.Key, right.Key, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt4(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			return string.Compare(left.Key, right.Key, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt5(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			return string.Compare(left.Key, right.Key, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt6(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			return string.Compare(left.Key, right.Key, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt7(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			// Unlike the key comparers above, this one orders by Value, ordinally and ignoring
			// case. ComparePairsAlt8 matches it.
			return string.Compare(left.Value, right.Value, StringComparison.OrdinalIgnoreCase);
		}

		internal int ComparePairsAlt8(KeyValuePair<string, string> left, KeyValuePair<string, string> right)
		{
			return string.Compare(left.Value, right.Value, StringComparison.OrdinalIgnoreCase);
		}

		internal int CompareStrings(string first, string second)
		{
			// Ignores case and uses Dutch culture rules whatever the current culture is. A new
			// CultureInfo is created on every call.
			return string.Compare(first, second, true, new CultureInfo("nl-NL"));
		}

		internal int CompareRowsAlt2(PatchEntry left, PatchEntry right)
		{
			// Orders by Description with case counted, using the current culture.
			return string.Compare(left.Description, right.Description, false);
		}

		internal bool GroupHasRowsAlt2(IGrouping<string, DataGridViewRow> group)
		{
			return group.Count<DataGridViewRow>() > 1;
		}

		internal IEnumerable<DataGridViewRow> GroupRowsAlt3(IGrouping<string, DataGridViewRow> group)
		{
			return group;
		}
	}

	/// <summary>
	/// Key is written into the message as given. GetDatabaseStatus is called only when Run runs, so
	/// the message shows the status at that moment.
	/// </summary>
	private sealed class LogDatabaseStatusClosure
	{
		public GridForm Form;

		public string Key;

		public LogDatabaseStatusClosure()
		{
		}

		internal void Run()
		{
			// With Key "srv01" and a status of S, the log line reads "srv01 status on database is
			// S.".
			this.Form.AppendLog(string.Concat(string.Concat(this.Key, " status on database is "), this.Form.GetDatabaseStatus(), "."));
		}
	}

	private sealed class LogStatusClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// The message ends after "status is " and gives no value.
			this.Form.AppendLog(string.Concat(this.Key, " status is "));
		}
	}

	private sealed class LogDatabaseDescriptionClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// Same pattern as the status message, but the value comes from GetDatabaseValue.
			this.Form.AppendLog(string.Concat(string.Concat(this.Key, " description on database is "), this.Form.GetDatabaseValue(), "."));
		}
	}

	private sealed class LogDescriptionClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			this.Form.AppendLog(string.Concat(this.Key, " description is "));
		}
	}

	private sealed class LogChangeSucceededClosure
	{
		public GridForm Form;

		public DataGridViewRow Row;

		internal void Run()
		{
			// Row.GetName() is called when Run executes, so the row must still be usable at that
			// point.
			this.Form.AppendLog(string.Concat(this.Row.GetName(), "...change succeeded. Update database with succesful change."));
		}
	}

	private sealed class LogHostGoneClosure
	{
		public GridForm Form;

		public DataGridViewRow Row;

		internal void Run()
		{
			this.Form.AppendLog(string.Concat(this.Row.GetName(), "doesn't exist anymore in sherlock or it is on ignore list. Remove it from database..."));
		}
	}

	private sealed class LogTaskStatusClosure
	{
		public GridForm Form;

		public DataGridViewRow Row;

		internal void Run()
		{
			// Three row lookups feed the text. Name "A", task "7" and status "X" give "A
			// tasknr=7is X.".
			this.Form.AppendLog(string.Concat(string.Concat(string.Concat(this.Row.GetName(), " tasknr="), this.Row.GetTaskNumber(), "is "), this.Row.GetStatus(), "."));
		}
	}

	private sealed class LogTaskChangedClosure
	{
		public GridForm Form;

		public DataGridViewRow Row;

		internal void Run()
		{
			// Same shape as the previous message, with " changed to " between the task number and
			// the status.
			this.Form.AppendLog(string.Concat(string.Concat(string.Concat(this.Row.GetName(), " tasknr="), this.Row.GetTaskNumber(), " changed to "), this.Row.GetStatus(), "."));
		}
	}

	private sealed class LogEmptyStatusClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// The fixed " ." stands where a status value would go, so no status appears.
			this.Form.AppendLog(string.Concat(string.Concat(this.Key, " status is "), " ."));
		}
	}

	private sealed class LogUpdatedClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			this.Form.AppendLog(string.Concat(this.Key, " updated with supplied changes ."));
		}
	}

	private sealed class LogTaskNotRegisteredClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// Key is the task number here. Key "42" gives a message starting " tasknr=42 is
			// currently not registered".
			this.Form.AppendLog(string.Concat(string.Concat(" tasknr=", this.Key), " is currently not registered in dropdown list Patch-ID by robot. Wait until robot gathers and injects this task and task description."));
		}
	}

	private sealed class LogEntryCountClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// Logs only the Count of the EntriesByName entry found under Key, as a bare number
			// with no label.
			this.Form.AppendLog(this.Form.EntriesByName[this.Key].Count.ToString());
		}
	}

	private sealed class LogFailedClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// Key "srv01" gives "srv01  failed." with two spaces, because both pieces add one.
			this.Form.AppendLog(string.Concat(string.Concat(this.Key, " "), " failed."));
		}
	}

	private sealed class LogElementStatusClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// The database value is filled in, but the message ends on its last label with nothing
			// after it.
			this.Form.AppendLog(string.Concat(string.Concat(this.Key, " element status on database is "), string.Concat(this.Form.GetDatabaseValue(), ". status on sherlock = ")));
		}
	}

	private sealed class LogDescriptionNotFilledClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// The database value follows " description is " with no space before the rest of the
			// text.
			this.Form.AppendLog(string.Concat(string.Concat(string.Concat(this.Key, " description is "), this.Form.GetDatabaseValue()), " but on sherlock it appears to be not filled in. Queue robot on fixing this? It can only fix text and product in next run ."));
		}
	}

	private sealed class LogTaskRetractedClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// Key comes before " tasknr=" and no task number follows, so the line reads like
			// "srv01 tasknr= changed to 0 - retracted by vendor".
			this.Form.AppendLog(string.Concat(string.Concat(this.Key, " tasknr="), " changed to 0 - retracted by vendor"));
		}
	}

	private sealed class LogEntryCountClosure2
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// Same as LogEntryCountClosure: it logs the entry count for Key as plain text.
			this.Form.AppendLog(this.Form.EntriesByName[this.Key].Count.ToString());
		}
	}

	private sealed class LogQueuedForPatchingClosure
	{
		public GridForm Form;

		public string Key;

		internal void Run()
		{
			// Joins eleven of the form's current field values with no separators between them,
			// then appends the fixed suffix. The values are read when Run executes.
			this.Form.AppendLog(string.Concat(string.Concat(this.Form.HostName, this.Form.TaskNumber, this.Form.Product, this.Form.Description, this.Form.Status, this.Form.PatchId, this.Form.Category, this.Form.Severity, this.Form.ReleaseDate, this.Form.Vendor, this.Form.Remarks), " queued for patching with these changes"));
		}
	}

	private sealed partial class ClickHandlerHost
	{
		public GridForm Form;

		public string Key;
	}
}
