/*
 * Writes a Windows shortcut file by creating the shell's ShellLink COM object, setting its target,
 * arguments, description and icon through IShellLinkW, and then saving it through the same
 * object's IPersistFile interface. Callers set the properties first, and Save reads them all in
 * one pass.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace SOLRITOR.Utils.ShellLink
{
    /// <summary>
    /// A shortcut (.lnk) file, written through the Windows shell's ShellLink COM object (IShellLink, IPersistFile).
    /// </summary>
    public class ShellLink
    {
        /// <summary>
        /// Path of the .lnk file to write.
        /// </summary>
        public string ShortCutFile { get; set; }
        /// <summary>
        /// The path the shortcut opens; Save hands it to SetPath.
        /// </summary>
        public string Target { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string IconPath { get; set; }
        /// <summary>
        /// Index of the icon within IconPath; it is passed together with IconPath to
        /// SetIconLocation.
        /// </summary>
        public int IconIndex { get; set; }

        public void Save()
        {
            // Casting the new CShellLink instance to IShellLinkW makes the runtime query the COM
            // object for that interface.
            IShellLinkW link = (IShellLinkW)new CShellLink();
            try
            {
                link.SetPath(Target);
                link.SetArguments(Arguments);
                link.SetDescription(Description);
                link.SetIconLocation(IconPath, IconIndex);
                ((IPersistFile)link).Save(ShortCutFile, true);
            }
            finally
            {
                // Runs in finally, so the COM object is released even when a setter or the file
                // save throws.
                Marshal.ReleaseComObject(link);
            }
        }

        /// <summary>
        /// The class GUID from which the runtime creates the shell's link object.
        /// </summary>
        [ComImport, Guid("00021401-0000-0000-C000-000000000046")]
        private class CShellLink
        {
        }

        /// <summary>
        /// The shell's IShellLinkW, every method in its vtable order.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F9-0000-0000-C000-000000000046")]
        private interface IShellLinkW
        {
            void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder _file, int _size, IntPtr _findData, uint _flags);
            void GetIDList(out IntPtr _idList);
            void SetIDList(IntPtr _idList);
            void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder _name, int _size);
            void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string _name);
            void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder _dir, int _size);
            void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string _dir);
            void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder _args, int _size);
            void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string _args);
            void GetHotkey(out short _hotkey);
            void SetHotkey(short _hotkey);
            void GetShowCmd(out int _showCmd);
            void SetShowCmd(int _showCmd);
            void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder _iconPath, int _size, out int _icon);
            void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string _iconPath, int _icon);
            void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string _pathRel, uint _reserved);
            void Resolve(IntPtr _hwnd, uint _flags);
            /// <summary>
            /// Calls go by vtable slot, not by name, so inserting, removing or reordering any
            /// member above shifts every later call to the wrong method.
            /// </summary>
            void SetPath([MarshalAs(UnmanagedType.LPWStr)] string _file);
        }
    }
}
