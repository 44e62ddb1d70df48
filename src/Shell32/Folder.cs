/*
 * Declares the shell's Folder automation interface as a COM import. Items returns a FolderItems
 * collection whose enumeration yields the folder's entries, each exposing a read-write Name.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    /// <summary>
    /// The Guid must match the shell's interface id for the cast from the COM object to succeed,
    /// and TypeIdentifier marks the type as embedded.
    /// </summary>
    [ComImport, DefaultMember("Title"), TypeIdentifier, Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    public interface Folder
    {
        /// <summary>
        /// DispId 0 is the default member, so a late-bound read of the folder object itself yields
        /// Title.
        /// </summary>
        [DispId(0)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall)]
        [DebuggerStepThrough]
        [DispId(0)]
        [DebuggerNonUserCode]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        // The dual interface's slots between Title, Items and CopyHere: declared so that each call binds to its own slot.
        [DispId(0x60020001)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020003)]
        Folder ParentFolder { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Takes no arguments and returns the collection that can be enumerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DebuggerStepThrough, DebuggerNonUserCode, DispId(0x60020004)][return: MarshalAs(UnmanagedType.Interface)]
        FolderItems Items();
        [DispId(0x60020005)][return: MarshalAs(UnmanagedType.Interface)]
        FolderItem ParseName([In, MarshalAs(UnmanagedType.BStr)] string bName);
        [DispId(0x60020006)]
        void NewFolder([In, MarshalAs(UnmanagedType.BStr)] string bName, [Optional, MarshalAs(UnmanagedType.Struct), In] object vOptions);
        [DispId(0x60020007)]
        void MoveHere([In, MarshalAs(UnmanagedType.Struct)] object vItem, [Optional, MarshalAs(UnmanagedType.Struct), In] object vOptions);
        /// <summary>
        /// Struct marshals each object argument as a VARIANT, so vItem keeps its runtime type
        /// across the call, and Optional lets a caller omit vOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008), DebuggerStepThrough, DebuggerNonUserCode]
        void CopyHere([In, MarshalAs(UnmanagedType.Struct)] object vItem, [Optional, MarshalAs(UnmanagedType.Struct), In] object vOptions);
    }
}
