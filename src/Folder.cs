using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport, DefaultMember("Title"), TypeIdentifier, Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    public interface Folder
    {
        [DispId(0)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall)]
        [DebuggerStepThrough]
        [DispId(0)]
        [DebuggerNonUserCode]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        [MethodImpl(MethodImplOptions.InternalCall), DebuggerStepThrough, DebuggerNonUserCode, DispId(0x60020004)][return: MarshalAs(UnmanagedType.Interface)]
        FolderItems Items();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008), DebuggerStepThrough, DebuggerNonUserCode]
        void CopyHere([In, MarshalAs(UnmanagedType.Struct)] object vItem, [Optional, MarshalAs(UnmanagedType.Struct), In] object vOptions);
    }
}
