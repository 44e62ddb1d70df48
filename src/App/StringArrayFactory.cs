namespace App
{
    internal static class StringArrayFactory
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        internal static string[] CreateStringArray(int length) => new string[length];
    }
}
