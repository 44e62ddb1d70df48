/*
 * Declares the shell's FolderItems collection as an enumerable COM import.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport, Guid("744129E0-CBE5-11CE-8350-444553540000"), TypeIdentifier]
    public interface FolderItems : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the standard new-enumerator member, which is what lets foreach walk the
        /// collection's items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DebuggerStepThrough, DebuggerNonUserCode, DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
