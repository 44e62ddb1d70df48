namespace App
{
    internal sealed partial class ConnectionDescriptor
    {
        private string _computerName;
        private string _userName;
        private string _password;
        private string _domain;
        private ConnectionOptions2 _options;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        public ConnectionDescriptor(
          string computerName,
          string userName,
          string password,
          string domain)
        {
            this._computerName = computerName;
            this._userName = userName;
            this._password = password;
            this._domain = domain;
            if (System.String.IsNullOrWhiteSpace(this._userName) || (System.String.IsNullOrWhiteSpace(this._password) || System.String.IsNullOrWhiteSpace(this._domain)))
            {
                this._userName = null;
                this._password = null;
                this._domain = null;
            }
            this._options = new ConnectionOptions2(this._computerName, this._userName, this._password, this._domain);
        }

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        public ResultFunc CreateView() => CreateViewHandler.Instance.Invoke(this);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        public ResultFunc CreateCache() => CreateCacheHandler.Instance.Invoke(this);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        public ResultFunc CreateSession() => CreateSessionHandler.Instance.Invoke(this);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        public ResultFunc CreateRequest() => CreateRequestHandler.Instance.Invoke(this);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        public ResultFunc CreateResponse() => CreateResponseHandler.Instance.Invoke(this);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        public ResultFunc CreateContext() => CreateContextHandler.Instance.Invoke(this);
    }
}
