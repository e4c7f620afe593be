/*
 * Declares a COM shortcut interface whose members are bound by DispId and pass strings as BSTRs: a
 * caller sets Description and TargetPath and then calls Save.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
namespace IWshRuntimeLibrary
{
    [ComImport]
    [DefaultMember("FullName")]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [TypeIdentifier]
    public interface IWshShortcut
    {
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1001)]
            get;
            [param: In]
            [DispId(1001)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        string TargetPath
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1005)]
            get;
            [param: In]
            [DispId(1005)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Persists the shortcut with the values set so far, so both properties must be assigned
        /// before this call.
        /// </summary>
        [DispId(2001)]
        void Save();
    }
}
