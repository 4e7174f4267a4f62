/*
 * Declares late-bound COM interfaces for the Windows Installer automation objects, routed by
 * dispatch IDs. An Installer opens a package database, the Database opens a View from an SQL
 * query, and Execute runs the view. Fetch then returns result rows as Records, and each Record
 * exposes field strings by index. TypeIdentifier with ComImport makes each interface equivalent,
 * by its GUID, to the matching interop type.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WindowsInstaller
{

    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000C1090-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Installer
    {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database OpenDatabase([In][MarshalAs(UnmanagedType.BStr)] string DatabasePath, [In][MarshalAs(UnmanagedType.Struct)] object OpenMode);

    }

    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000C109D-0000-0000-C000-000000000046")]
    public interface Database
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        View OpenView([In][MarshalAs(UnmanagedType.BStr)] string Sql);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000C109C-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface View
    {

        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(1)]
        void Execute([In][MarshalAs(UnmanagedType.Interface)] Record Params = null);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Record Fetch();

    }

    [TypeIdentifier]
    [ComImport]
    [Guid("000C1093-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Record
    {

        /// <summary>
        /// Exposed to COM as the StringData property. Fields of a fetched row are numbered from 1.
        /// </summary>
        [IndexerName("StringData")]
        [DispId(1)]
        string this[[In] int Field]
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

    }

}
