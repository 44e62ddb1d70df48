namespace App
{
    internal sealed class ReleaseHandleHandler
    {
        internal static readonly ReleaseHandleHandler Instance = new ReleaseHandleHandler();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        internal bool Invoke(SafeNativeHandle handle) => SafeNativeHandle.CloseHandle(handle.DangerousGetHandle());
    }
}
