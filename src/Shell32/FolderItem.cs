/*
 * Declares the shell's FolderItem automation interface as a COM import, exposing the item's name.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport, TypeIdentifier, DefaultMember("Name"), Guid("FAC32C80-CBE4-11CE-8350-444553540000")]
    public interface FolderItem
    {
        /// <summary>
        /// DispId 0 makes Name the default member, and its setter writes a new name back through
        /// the same dispatch id.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall), DebuggerStepThrough, DebuggerNonUserCode][return: MarshalAs(UnmanagedType.BStr)]
        get; [MethodImpl(MethodImplOptions.InternalCall), DebuggerNonUserCode, DispId(0), DebuggerStepThrough][param: In, MarshalAs(UnmanagedType.BStr)]
        set; }
    }
}
