namespace App
{
    internal sealed partial class ObjectNameQuery
    {
        private sealed class ObjectNameHandler
        {
            internal static readonly ObjectNameHandler Instance = new ObjectNameHandler();
            private const int ObjectNameInformation = 1;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerStepThrough]
            internal string Invoke(Microsoft.Win32.SafeHandles.SafeWaitHandle handle)
            {
                int length;
                NtQueryObject(handle.DangerousGetHandle(), ObjectNameInformation, System.IntPtr.Zero, 0, out length);
                System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(length);
                try
                {
                    if (NtQueryObject(handle.DangerousGetHandle(), ObjectNameInformation, buffer, length, out length) != 0)
                        return null;
                    UnicodeString name = (UnicodeString)System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, typeof(UnicodeString));
                    return name.Length == 0 ? System.String.Empty : System.Runtime.InteropServices.Marshal.PtrToStringUni(name.Buffer, name.Length / 2);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                }
            }
        }
    }
}
