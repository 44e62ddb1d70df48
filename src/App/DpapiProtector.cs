/*
 * Static entry points that protect or unprotect strings and byte arrays under a given
 * DataProtectionScope. Each method passes both arguments unchanged to a shared handler object and
 * returns its result, so handling of null, empty or failing input comes from the handlers.
 */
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
            return ProtectStringHandler.Instance.Invoke(plainText, scope);
        }
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static string Unprotect(string protectedText, DataProtectionScope scope)
        {
            // This handler is reached through Default, while the other three use Instance.
            return UnprotectStringHandler.Default.Invoke(protectedText, scope);
        }
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static byte[] Protect(byte[] plainData, DataProtectionScope scope)
        {
            return ProtectBytesHandler.Instance.Invoke(plainData, scope);
        }
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static byte[] Unprotect(byte[] protectedData, DataProtectionScope scope)
        {
            return UnprotectBytesHandler.Instance.Invoke(protectedData, scope);
        }
    }
}
