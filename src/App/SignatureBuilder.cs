/*
 * Passes all six signature inputs, in order and unchanged, to a shared SignatureImpl handler and
 * returns its string; the empty constructor holds no state, as the static method needs no
 * instance.
 */
namespace App
{
    using System;
    using System.Diagnostics;
    
    internal sealed class SignatureBuilder
    {
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public SignatureBuilder()
        {
        }
        
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public static string ComputeSignature(string input, EventLogSource source, int eventId, string category, DateTime timestamp, string message)
        {
            return SignatureImpl.Instance.Invoke(input, source, eventId, category, timestamp, message);
        }
    }
}
