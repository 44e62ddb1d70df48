namespace App
{
    internal sealed class GridSingleton50
    {
        internal static readonly GridSingleton50 Instance = new GridSingleton50();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        internal bool Invoke(SafeNativeHandle handle) => SafeNativeHandle.CloseHandle(handle.DangerousGetHandle());
    }
}
