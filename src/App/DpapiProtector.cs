namespace App
{
    using System.Diagnostics;
    using System.Security;
    using System.Security.Cryptography;
    
    public static class DpapiProtector
    {
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static string Protect(string plainText, DataProtectionScope scope)
        {
            return Holder55.Instance.Invoke(plainText, scope);
        }
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static string Unprotect(string protectedText, DataProtectionScope scope)
        {
            return ViewSettings.Default.Invoke(protectedText, scope);
        }
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static byte[] Protect(byte[] plainData, DataProtectionScope scope)
        {
            return ServiceHolder103.Instance.Invoke(plainData, scope);
        }
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static byte[] Unprotect(byte[] protectedData, DataProtectionScope scope)
        {
            return SingletonHolder012.Instance.Invoke(protectedData, scope);
        }
    }
}
