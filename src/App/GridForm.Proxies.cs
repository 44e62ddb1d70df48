namespace App
{
    using System.Diagnostics;

    internal static class ByteArrayFactory { [DebuggerNonUserCode, DebuggerStepThrough] internal static byte[] CreateByteArray(int length) => new byte[length]; }
    internal static class CharArrayFactory { [DebuggerNonUserCode, DebuggerStepThrough] internal static char[] CreateCharArray(int length) => new char[length]; }
    internal static class InstanceCreator { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Collections.Hashtable Create() => new System.Collections.Hashtable(); }
    internal static class FolderPaths { [DebuggerNonUserCode, DebuggerStepThrough] internal static string GetFolderPath(System.Environment.SpecialFolder folder) => System.Environment.GetFolderPath(folder); }
    internal static class TypeResolver { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Type FromHandle(System.RuntimeTypeHandle handle) => System.Type.GetTypeFromHandle(handle); }
    internal static class TypeHandleProviderOfUsedTypeL { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(App.WCFServiceInstance).TypeHandle; }
    internal static class IdFormatter { [DebuggerNonUserCode, DebuggerStepThrough] internal static string ToText(string id) => System.Uri.EscapeDataString(id); }
    internal static class FirstIdSource { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Get() => System.Environment.UserDomainName; }
    internal static class SecondIdSource { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Get() => System.Environment.UserName; }
    internal static class StringListBuilder { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Concat(string[] values) => string.Concat(values); }
    internal static class SecureStringExtensions { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Security.SecureString ToSecureString(string text) => new System.Net.NetworkCredential(string.Empty, text).SecurePassword; }
    internal static class IntervalFactory { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.TimeSpan Create(int seconds) => System.TimeSpan.FromSeconds(seconds); }
    internal static class SelfHolder013 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Security.Principal.WindowsIdentity Get() => System.Security.Principal.WindowsIdentity.GetCurrent(); }
    internal static class AmberTundraHolder { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.DateTime Now() => System.DateTime.Now; }
    internal static class DateShifter { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.DateTime AddDays(ref System.DateTime date, double days) => date.AddDays(days); }
    internal static class DeltaSummitHolder { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.DateTime Add(ref System.DateTime date, int years) => date.AddYears(years); }
    internal static class DateFormatter { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Format(ref System.DateTime date, string format) => date.ToString(format); }
    internal static class ColorFactory { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Drawing.Color FromRgb(int red, int green, int blue) => System.Drawing.Color.FromArgb(red, green, blue); }
    internal static class UnknownCategoryHolder { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory2 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory3 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory4 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class MenuFactory { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Windows.Forms.ContextMenuStrip Create() => new System.Windows.Forms.ContextMenuStrip(); }
    internal static class ComponentFactory6 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class StaticHolder76 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory8 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory9 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory10 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory11 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory12 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory13 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory14 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class GridLimitHolder { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory16 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory17 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class DebugToken { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class ComponentFactory19 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class StaticHolder007 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.ComponentModel.BackgroundWorker Create() => new System.ComponentModel.BackgroundWorker(); }
    internal static class StringSplitter { [DebuggerNonUserCode, DebuggerStepThrough] internal static string[] Split(string text, char[] separators) => text.Split(separators); }
    internal static class ArrayLength { [DebuggerNonUserCode, DebuggerStepThrough] internal static long Of(System.Array array) => array.LongLength; }
    internal static class NumberParser { [DebuggerNonUserCode, DebuggerStepThrough] internal static long Parse(string text) => long.Parse(text, System.Globalization.CultureInfo.InvariantCulture); }
    internal static class ValueReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static string ToText(ref int value) => value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    internal static class ConfigReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Read(string separator, string[] values) => string.Join(separator, values); }
    internal static class LanternPebbleHolder { [DebuggerNonUserCode, DebuggerStepThrough] internal static void SetIcon(System.Windows.Forms.NotifyIcon notifyIcon, System.Drawing.Icon icon) => notifyIcon.Icon = icon; }
    internal static class AssemblyLocation { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Get(System.Reflection.Assembly assembly) => assembly.Location; }
    internal static class AssemblySource { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Reflection.Assembly Get() => System.Reflection.Assembly.GetEntryAssembly(); }
    internal static class ExecutingAssembly { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Reflection.Assembly Get() => System.Reflection.Assembly.GetExecutingAssembly(); }
    internal static class AssemblyNameReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Reflection.AssemblyName Get(System.Reflection.Assembly assembly) => assembly.GetName(); }
    internal static class TimeFormatter { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Version GetVersion(System.Reflection.AssemblyName name) => name.Version; }
    internal static class VersionBuildReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static int Get(System.Version version) => version.Build; }
    internal static class SubnetCalculator { [DebuggerNonUserCode, DebuggerStepThrough] internal static int Get(System.Version version) => version.Revision; }
    internal static class YearReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static int Get(ref System.DateTime date) => date.Year; }
    internal static class MonthReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static int Get(ref System.DateTime date) => date.Month; }
    internal static class StaticHolder001 { [DebuggerNonUserCode, DebuggerStepThrough] internal static int Get(ref System.DateTime date) => date.Day; }
    internal static class InstanceHolder194 { [DebuggerNonUserCode, DebuggerStepThrough] internal static int Get(ref System.DateTime date) => date.Hour; }
    internal static class MinuteReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static int Get(ref System.DateTime date) => date.Minute; }
    internal static class InstanceHolder155 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Windows.Forms.DataGridViewRow Get(System.Windows.Forms.DataGridView grid) => grid.RowTemplate; }
    internal static class InstanceHolder505 { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Set(System.Windows.Forms.DataGridViewRow row, int height) => row.Height = height; }
    internal static class GridFlagSetter { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Set(System.Windows.Forms.DataGridView grid, bool value) => grid.AllowUserToOrderColumns = value; }
    internal static class PaletteToken { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Collections.Generic.List<GridRow> Get(GridForm form) => form.templates; }
    internal static class InstanceHolder263 { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Add(System.Collections.Generic.List<GridRow> list, GridRow item) => list.Add(item); }
    internal static class ErrorMessage { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Get(System.Exception exception) => exception.Message; }
    internal static class LogWriter { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Write(int exitCode) => System.Environment.Exit(exitCode); }
    internal static class ThreadFactory { [DebuggerNonUserCode, DebuggerStepThrough] internal static void SetBackground(System.Threading.Thread thread, bool value) => thread.IsBackground = value; }
    internal static class TagReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static object Get(System.Windows.Forms.Control control) => control.Tag; }
    internal static class HashtableCaster { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Collections.Hashtable CastToHashtable(object value) => (System.Collections.Hashtable)value; }
    internal static class StringCaster { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Cast(object value) => (string)value; }
    internal static class StaticHolder048 { [DebuggerNonUserCode, DebuggerStepThrough] internal static object Get(System.Collections.Hashtable table, object key) => table[key]; }
    internal static class BoolParser { [DebuggerNonUserCode, DebuggerStepThrough] internal static bool Parse(string text) => bool.Parse(text); }
    internal static class HashtableWriter { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Set(System.Collections.Hashtable table, object key, object value) => table[key] = value; }
    internal static class SelfHolder059 { [DebuggerNonUserCode, DebuggerStepThrough] internal static string ToText(ref bool value) => value.ToString(); }
    internal static class WindowLocation { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Set(System.Windows.Forms.Control control, System.Drawing.Point location) => control.Location = location; }
    internal static class GridColumnSource { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Windows.Forms.DataGridViewCellStyle GetDefaultCellStyle(System.Windows.Forms.DataGridView grid) => grid.DefaultCellStyle; }
    internal static class RowStyleCache { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Drawing.Font GetFont(System.Windows.Forms.DataGridViewCellStyle style) => style.Font; }
    internal static class SessionTracker { [DebuggerNonUserCode, DebuggerStepThrough] internal static void SetBackColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color) => style.BackColor = color; }
    internal static class SelectionColorSetter { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Set(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color) => style.SelectionBackColor = color; }
    internal static class FontSetter { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Set(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Font font) => style.Font = font; }
    internal static class StyleColorSource { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Drawing.Color Get() => System.Drawing.Color.LightGreen; }
    internal static class LayoutManager2 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Drawing.Color Get() => System.Drawing.Color.Khaki; }
    internal static class SelfHolder106 { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Drawing.Color Get() => System.Drawing.Color.LightCoral; }
    internal static class CredentialHolder { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.Drawing.Color Get() => System.Drawing.Color.LightSkyBlue; }

    /// <summary>The expiry check: true when the text holds no registration that the registration server confirms and now is past the stamp.</summary>
    internal static class SingletonHolder045
    {
        internal static bool Check(string registrationText, string buildStamp)
        {
            string format = string.Join(ResourceIds.GetString(56338), "yyyy", "M", "d", "H", "m");
            System.DateTime limit = System.DateTime.ParseExact(buildStamp, format, System.Globalization.CultureInfo.InvariantCulture);
            bool registered = !string.IsNullOrEmpty(registrationText) && Stubs.RegistrationServer.Confirms(registrationText);
            return !registered && System.DateTime.Now > limit;
        }
    }

    /// <summary>A row template: the values a new grid row starts with, by column name.</summary>
    internal sealed class GridRow
    {
        internal string Name = "";

        internal readonly System.Collections.Generic.Dictionary<string, string> Values = new System.Collections.Generic.Dictionary<string, string>();

        internal void Apply(System.Windows.Forms.DataGridViewRow row)
        {
            foreach (System.Collections.Generic.KeyValuePair<string, string> value in Values)
            {
                if (row.DataGridView.Columns.Contains(value.Key))
                {
                    row.Cells[value.Key].Value = value.Value;
                }
            }
        }
    }
}
