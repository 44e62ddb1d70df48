namespace App
{
    public sealed partial class UserImpersonation
    {
        private sealed class UndoImpersonationHandler
        {
            internal static readonly UndoImpersonationHandler Instance = new UndoImpersonationHandler();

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
