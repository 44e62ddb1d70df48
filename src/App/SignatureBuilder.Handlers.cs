namespace App
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    
    internal sealed class SignatureImpl
    {
        internal static readonly SignatureImpl Instance = new SignatureImpl();
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        internal string Invoke(string input, EventLogSource source, int eventId, string category, DateTime timestamp, string message)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
            using (SHA256 sha = SHA256.Create())
            {
                writer.Write(input ?? "");
                writer.Write((int)source);
                writer.Write(eventId);
                writer.Write(category ?? "");
                writer.Write(timestamp.Ticks);
                writer.Write(message ?? "");
                writer.Flush();
                return BitConverter.ToString(sha.ComputeHash(stream.ToArray())).Replace("-", "");
            }
        }
    }
}
