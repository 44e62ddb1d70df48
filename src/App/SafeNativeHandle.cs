namespace App
{
    internal sealed class SafeNativeHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, EntryPoint = "CloseHandle", SetLastError = true)]
        internal static extern bool CloseHandle(
          System.IntPtr handle);

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private SafeNativeHandle()
          : base(ConfigLookup.GetInt32(92868) != 0)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        internal SafeNativeHandle(
          System.IntPtr handle)
          : base(ConfigLookup.GetInt32(92872) != 0) => this.SetHandle(handle);

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        protected override bool ReleaseHandle() => ReleaseHandleHandler.Instance.Invoke(this);
    }
}
