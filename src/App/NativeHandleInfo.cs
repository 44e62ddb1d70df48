/*
 * Holds a native handle together with a set of unsigned flag bits.
 */
using System;

namespace App
{
    internal struct NativeHandleInfo
    {
        /// <summary>
        /// IntPtr matches the process pointer width, 32 or 64 bits.
        /// </summary>
        public IntPtr Handle;
        public uint Flags;
    }
}
