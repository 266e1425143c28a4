using System;
using System.Runtime.InteropServices;
using System.Text;

unsafe partial class Module
{
    [DllImport("testdll.dll", EntryPoint="Square", CharSet=CharSet.Auto)]
    public static extern int Square(Int16 nVal);

    /// <summary>
    /// Only LoadLibrary sets SetLastError, so Marshal.GetLastWin32Error is meaningful after it but
    /// not after FormatMessage.
    /// FormatMessage writes into buff; size should not exceed its capacity, or native code writes
    /// past the buffer.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint="FormatMessage", CharSet=CharSet.Auto)]
    public static extern int FormatMessage(int flags, void* source, int messageId, int langId, StringBuilder buff, int size, void* args);
    
    /// <summary>
    /// CharSet.Auto picks LoadLibraryW or LoadLibraryA by platform, matching the LPTStr string
    /// marshalling.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint="LoadLibrary", CharSet=CharSet.Auto, SetLastError=true)]
    public static extern void* LoadLibrary([MarshalAs(UnmanagedType.LPTStr)] String pLibName);
}
