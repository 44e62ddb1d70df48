namespace App
{
    internal sealed partial class ObjectNameQuery
    {
        private static int _objectInfoClass;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        public ObjectNameQuery()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        public static string GetObjectName(
          Microsoft.Win32.SafeHandles.SafeWaitHandle handle)
        {
            return ObjectNameHandler.Instance.Invoke(handle);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        [System.Runtime.InteropServices.DllImport("ntdll.dll", EntryPoint = "NtQueryObject")]
        private static extern int NtQueryObject(
          System.IntPtr handle,
          int objectInformationClass,
          System.IntPtr objectInformation,
          int objectInformationLength,
          out int returnLength);

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct UnicodeString
        {
            public ushort Length;
            public ushort MaximumLength;
            public System.IntPtr Buffer;
        }
    }
}
