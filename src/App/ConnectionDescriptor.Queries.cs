namespace App
{
    public delegate System.Management.ManagementObjectCollection ResultFunc();

    internal sealed class ConnectionOptions2
    {
        private string _path;
        private string _userName;
        private string _password;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        public ConnectionOptions2(string computerName, string userName, string password, string domain)
        {
            this._path = @"\\" + computerName + @"\root\cimv2";
            this._userName = domain == null ? userName : domain + @"\" + userName;
            this._password = password;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        internal System.Management.ManagementScope CreateScope()
        {
            System.Management.ConnectionOptions options = new System.Management.ConnectionOptions();
            options.Username = this._userName;
            options.Password = this._password;
            options.Impersonation = System.Management.ImpersonationLevel.Impersonate;
            options.Authentication = System.Management.AuthenticationLevel.PacketPrivacy;
            options.EnablePrivileges = true;
            return new System.Management.ManagementScope(this._path, options);
        }
    }

    internal sealed partial class ConnectionDescriptor
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        internal ResultFunc Query(string wql)
        {
            ConnectionOptions2 options = this._options;
            return () => new System.Management.ManagementObjectSearcher(options.CreateScope(), new System.Management.ObjectQuery(wql)).Get();
        }
    }

    internal sealed class CreateViewHandler
    {
        internal static readonly CreateViewHandler Instance = new CreateViewHandler();
        internal ResultFunc Invoke(ConnectionDescriptor descriptor) => descriptor.Query("SELECT * FROM Win32_OperatingSystem");
    }

    internal sealed class CreateCacheHandler
    {
        internal static readonly CreateCacheHandler Instance = new CreateCacheHandler();
        internal ResultFunc Invoke(ConnectionDescriptor descriptor) => descriptor.Query("SELECT * FROM Win32_QuickFixEngineering");
    }

    internal sealed class CreateRequestHandler
    {
        internal static readonly CreateRequestHandler Instance = new CreateRequestHandler();
        internal ResultFunc Invoke(ConnectionDescriptor descriptor) => descriptor.Query("SELECT * FROM Win32_Process");
    }

    internal sealed class CreateResponseHandler
    {
        internal static readonly CreateResponseHandler Instance = new CreateResponseHandler();
        internal ResultFunc Invoke(ConnectionDescriptor descriptor) => descriptor.Query("SELECT * FROM Win32_Service");
    }

    internal sealed class CreateContextHandler
    {
        internal static readonly CreateContextHandler Instance = new CreateContextHandler();
        internal ResultFunc Invoke(ConnectionDescriptor descriptor) => descriptor.Query("SELECT * FROM Win32_ComputerSystem");
    }
}
