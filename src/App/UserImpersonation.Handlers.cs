namespace App
{
    public sealed partial class UserImpersonation
    {
        private sealed class AgentUpgradeScheduler
        {
            internal static readonly AgentUpgradeScheduler AgentUpgradeSchedulerInstance = new AgentUpgradeScheduler();

            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerStepThrough]
            internal void Invoke(UserImpersonation impersonation)
            {
                if (impersonation._context == null)
                    return;
                impersonation._context.Undo();
                impersonation._context = null;
            }
        }
    }
}
