namespace App
{
    using System;
    using System.Diagnostics;
    using System.Security.Cryptography;
    using System.Text;
    
    internal sealed class ProtectStringHandler
    {
        internal static readonly ProtectStringHandler Instance = new ProtectStringHandler();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal string Invoke(string plainText, DataProtectionScope scope)
        {
            return Convert.ToBase64String(DpapiProtector.Protect(Encoding.UTF8.GetBytes(plainText), scope));
        }
    }
    
    internal sealed class UnprotectStringHandler
    {
        internal static readonly UnprotectStringHandler Default = new UnprotectStringHandler();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal string Invoke(string protectedText, DataProtectionScope scope)
        {
            return Encoding.UTF8.GetString(DpapiProtector.Unprotect(Convert.FromBase64String(protectedText), scope));
        }
    }
    
    internal sealed class ProtectBytesHandler
    {
        internal static readonly ProtectBytesHandler Instance = new ProtectBytesHandler();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal byte[] Invoke(byte[] plainData, DataProtectionScope scope)
        {
            return ProtectedData.Protect(plainData, null, scope);
        }
    }
    
    internal sealed class UnprotectBytesHandler
    {
        internal static readonly UnprotectBytesHandler Instance = new UnprotectBytesHandler();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal byte[] Invoke(byte[] protectedData, DataProtectionScope scope)
        {
            return ProtectedData.Unprotect(protectedData, null, scope);
        }
    }
}
