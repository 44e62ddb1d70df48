namespace App
{
    using System.Diagnostics;

    // These stay as written: they compute the build stamp that the expiry check below reads, and end the program when it holds.
    internal static class StringListBuilder { [DebuggerNonUserCode, DebuggerStepThrough] internal static string Concat(string[] values) => string.Concat(values); }
    internal static class DateShifter { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.DateTime AddDays(ref System.DateTime date, double days) => date.AddDays(days); }
    internal static class DeltaSummitHolder { [DebuggerNonUserCode, DebuggerStepThrough] internal static System.DateTime Add(ref System.DateTime date, int years) => date.AddYears(years); }
    internal static class ValueReader { [DebuggerNonUserCode, DebuggerStepThrough] internal static string ToText(ref int value) => value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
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
    internal static class LogWriter { [DebuggerNonUserCode, DebuggerStepThrough] internal static void Write(int exitCode) => System.Environment.Exit(exitCode); }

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
}
