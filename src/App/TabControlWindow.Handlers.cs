namespace App
{
    internal sealed partial class TabControlWindow
    {
        private sealed class TabWndProcHandler
        {
            internal static readonly TabWndProcHandler Instance = new TabWndProcHandler();
            private const int WM_PAINT = 0x000F;
            private const int WM_MOUSEMOVE = 0x0200;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerStepThrough]
            internal void Invoke(TabControlWindow window, ref System.Windows.Forms.Message m)
            {
                window.DefWndProc(ref m);
                if (m.Msg == WM_PAINT || m.Msg == WM_MOUSEMOVE)
                    window.ProcessTabs();
            }
        }

        private sealed class ProcessTabsHandler
        {
            internal static readonly ProcessTabsHandler Default = new ProcessTabsHandler();

            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerStepThrough]
            internal void Invoke(TabControlWindow window)
            {
                for (int i = 0; i < window.TabCount; i++)
                {
                    System.Windows.Forms.TabPage page = window._tabControl.TabPages[i];
                    if (page.ToolTipText != page.Text)
                        page.ToolTipText = page.Text;
                }
            }
        }

        private sealed class TabCountHandler
        {
            internal static readonly TabCountHandler Instance = new TabCountHandler();

            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerStepThrough]
            internal int Invoke(TabControlWindow window) => window._tabControl.TabCount;
        }
    }
}
