namespace App
{
    internal sealed partial class TabControlWindow : System.Windows.Forms.NativeWindow
    {
        private static int _message1;
        private static int _message2;
        private static int _message3;
        private static int _message4;
        private static int _message5;
        private System.Windows.Forms.TabControl _tabControl;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern System.IntPtr SendMessage(
          System.IntPtr windowHandle,
          int message,
          System.IntPtr wParam,
          System.IntPtr lParam);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        public TabControlWindow(System.Windows.Forms.TabControl tabControl)
        {
            this._tabControl = tabControl;
            this.AssignHandle(tabControl.Handle);
        }

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void WndProc(ref System.Windows.Forms.Message m) => TabWndProcHandler.Instance.Invoke(this, ref m);

        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        private void ProcessTabs() => ProcessTabsHandler.Default.Invoke(this);

        internal int TabCount { [System.Diagnostics.DebuggerNonUserCode] [System.Diagnostics.DebuggerStepThrough] get => TabCountHandler.Instance.Invoke(this); }
    }
}
