namespace App
{
    public sealed partial class UserImpersonation : System.IDisposable
    {
        private System.Security.Principal.WindowsImpersonationContext _context;
        public static int LogonType;
        public static int LogonProvider;
        public static int LogonFlags;
        public static int TokenAccessRights;
        public static int TokenType;
        public static int ImpersonationLevel;
        public static int TokenQueryAccess;
        public static int TokenDuplicateAccess;
        public static int TokenAssignAccess;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        [System.Runtime.InteropServices.DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "LogonUser", SetLastError = true, ThrowOnUnmappableChar = true)]
        private static extern bool LogonUser(
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string userName,
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string domain,
          [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string password,
          int logonType,
          int logonProvider,
          out System.IntPtr token);

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "ImpersonateLoggedOnUser", SetLastError = true)]
        private static extern bool ImpersonateLoggedOnUser(int token);

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        [System.Runtime.InteropServices.DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, EntryPoint = "DuplicateToken", SetLastError = true)]
        private static extern bool DuplicateToken(System.IntPtr existingToken, int impersonationLevel, ref System.IntPtr duplicateToken);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(System.IntPtr handle);

        private System.IntPtr _token = System.IntPtr.Zero;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        public UserImpersonation(
          string userName,
          string domain,
          string password,
          int logonType = 3)
        {
            System.IntPtr token = System.IntPtr.Zero;
            System.IntPtr duplicate = System.IntPtr.Zero;
            bool succeeded = false;
            if (domain == null)
                domain = System.String.Empty;
            if (System.String.Equals(domain, ResourceIds.GetString(520428)))
                succeeded = LogonUser(userName, domain, password, ConfigLookup.GetInt32(92828), ConfigLookup.GetInt32(92832), out token);
            else
                succeeded = LogonUser(userName, domain, password, logonType, ConfigLookup.GetInt32(92836), out token);
            System.Security.Principal.WindowsImpersonationContext impersonationContext = null;
            if (!succeeded)
                throw new System.ComponentModel.Win32Exception();
            try
            {
                if (!DuplicateToken(token, ConfigLookup.GetInt32(92840), ref duplicate))
                    throw new System.ComponentModel.Win32Exception();
                impersonationContext = new System.Security.Principal.WindowsIdentity(duplicate).Impersonate();
            }
            finally
            {
                if (duplicate != System.IntPtr.Zero)
                {
                    CloseHandle(duplicate);
                    duplicate = System.IntPtr.Zero;
                }
                if (token != System.IntPtr.Zero)
                {
                    CloseHandle(token);
                    token = System.IntPtr.Zero;
                }
            }
            if (this._context == null)
                this._context = impersonationContext;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        public void Dispose() => UndoImpersonationHandler.Instance.Invoke(this);
    }
}
