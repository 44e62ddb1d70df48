namespace App
{
    using System;
    using System.Diagnostics;
    using System.Security.Cryptography;
    using System.Text;
    
    internal sealed class Holder55
    {
        internal static readonly Holder55 Instance = new Holder55();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal string Invoke(string plainText, DataProtectionScope scope)
        {
            return Convert.ToBase64String(DpapiProtector.Protect(Encoding.UTF8.GetBytes(plainText), scope));
        }
    }
    
    internal sealed class ViewSettings
    {
        internal static readonly ViewSettings Default = new ViewSettings();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal string Invoke(string protectedText, DataProtectionScope scope)
        {
            return Encoding.UTF8.GetString(DpapiProtector.Unprotect(Convert.FromBase64String(protectedText), scope));
        }
    }
    
    internal sealed class ServiceHolder103
    {
        internal static readonly ServiceHolder103 Instance = new ServiceHolder103();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal byte[] Invoke(byte[] plainData, DataProtectionScope scope)
        {
            return ProtectedData.Protect(plainData, null, scope);
        }
    }
    
    internal sealed class SingletonHolder012
    {
        internal static readonly SingletonHolder012 Instance = new SingletonHolder012();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal byte[] Invoke(byte[] protectedData, DataProtectionScope scope)
        {
            return ProtectedData.Unprotect(protectedData, null, scope);
        }
    }
}
