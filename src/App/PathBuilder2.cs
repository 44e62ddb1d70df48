namespace App
{
    internal static class PathBuilder2
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        internal static string Combine(string path1, string path2) => System.IO.Path.Combine(path1, path2);
    }
}
