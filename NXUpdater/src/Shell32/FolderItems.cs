/*
 * Declares the COM interfaces of the Windows Shell folder objects that the updater's Unzip casts
 * its NameSpace results to. Folder exposes the folder title, Items and CopyHere. FolderItems is
 * enumerable, so foreach can walk its FolderItem entries, and each entry exposes a Name.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport, TypeIdentifier, DefaultMember("Title"), Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    public interface Folder
    {
        [DispId(0)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Each DispId fixes the dispatch member that the call binds to, so these values must match
        /// the Shell object's members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderItems Items();
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyHere([MarshalAs(UnmanagedType.Struct), In] object vItem, [MarshalAs(UnmanagedType.Struct), In, Optional] object vOptions);
    }

    [ComImport, DefaultMember("Name"), TypeIdentifier, Guid("FAC32C80-CBE4-11CE-8350-444553540000")]
    public interface FolderItem
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }
    }

    [Guid("744129E0-CBE5-11CE-8350-444553540000"), TypeIdentifier, ComImport]
    public interface FolderItems : IEnumerable
    {
        /// <summary>
        /// The custom marshaler wraps the COM enumerator as a .NET IEnumerator, so foreach works
        /// over the items. DispId -4 is the standard enumerator member.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();
    }
}
